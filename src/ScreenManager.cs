/*
 * Keeps one scene at a time. LoadContent opens the menu, and SetScreen unloads the old scene
 * before loading the new one. Each frame, Update stores the GameTime and then runs the scene's
 * input before its logic, while Draw wraps the scene's drawing in a single SpriteBatch Begin/End
 * pair.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace theWiseMan2
{
    /// <summary>
    /// Holds the current scene: loads it, feeds it each frame and draws it inside one SpriteBatch.
    /// </summary>
    public class ScreenManager : DrawableGameComponent
    {
        private GameScene currentScene;
        public ContentManager Content { get { return Game.Content; } }
        public SpriteBatch SpriteBatch { get; private set; }
        public GameTime GameTime { get; private set; }

        public ScreenManager(Game game) : base(game)
        {
        }
        protected override void LoadContent()
        {
            SpriteBatch = new SpriteBatch(GraphicsDevice);
            SetScreen(new MenuScene(this));
        }
        public void SetScreen(GameScene scene)
        {
            // The first call, from LoadContent, has no scene yet, so there is nothing to unload.
            if (currentScene != null)
            {
                currentScene.UnloadContent();
            }
            currentScene = scene;
            currentScene.LoadContent();
        }
        public override void Update(GameTime gameTime)
        {
            // Stored so scenes can read the frame time from the manager.
            GameTime = gameTime;
            currentScene.HandleInput();
            currentScene.Update();
        }
        public override void Draw(GameTime gameTime)
        {
            SpriteBatch.Begin();
            currentScene.Draw();
            SpriteBatch.End();
        }
    }
}
