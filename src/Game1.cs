using Microsoft.Xna.Framework;

namespace theWiseMan2
{
    /// <summary>
    /// The game: the default 800 x 480 back buffer the scenes are laid out for, and the ScreenManager.
    /// </summary>
    public class Game1 : Game
    {
        GraphicsDeviceManager graphics;

        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";
            // The menu and the credits are clicked.
            IsMouseVisible = true;
            Components.Add(new ScreenManager(this));
        }
    }
}
