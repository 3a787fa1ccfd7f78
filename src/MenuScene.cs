/*
 * Shows the title menu: a full-viewport background with three fixed 230 by 72 click regions
 * stacked at x 305, and it starts the background song when content loads. In Update, a left button
 * held down inside the first region starts GamePlayScene, inside the second opens the credits
 * scene, and inside the third exits the game.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace theWiseMan2
{
    class MenuScene : GameScene
    {

        private Texture2D Background;
        Vector2 posStart;
        Rectangle rectStart;
        Vector2 posGameCredit;
        Rectangle rectGameCredit;
        Vector2 posQuitGame;
        Rectangle rectQuitGame;

        private string start = "story";
        private string gameCredit = "credits";
        private string quitGame = "New Game";

        SpriteFont font;
        private Song music;

        public MenuScene(ScreenManager screenManager) : base(screenManager)
        {
        }

        public override void LoadContent()
        {
            font = ScreenManager.Content.Load<SpriteFont>("Font");
            Background = ScreenManager.Content.Load<Texture2D>("nortaria");
            // The regions' tops are 188, 266 and 354; the first ends at 260, 6 pixels above the
            // second, and the second ends at 338, 16 pixels above the third.
            posStart = new Vector2(305, 188);
            rectStart = new Rectangle((int)posStart.X, (int)posStart.Y,
                230,72);
            posGameCredit = new Vector2(305, 266);
            rectGameCredit = new Rectangle((int)posGameCredit.X, (int)posGameCredit.Y,
                230, 72);
            posQuitGame = new Vector2(305, 354);
            rectQuitGame = new Rectangle((int)posQuitGame.X, (int)posQuitGame.Y,
                230, 72);
            base.LoadContent();

            music = ScreenManager.Content.Load<Song>("music");
            // MediaPlayer.Play starts the song from its beginning each time this runs.
            MediaPlayer.Play(music);

        }

        public override void Update()
        {
            
            MouseState mouseState = Mouse.GetState();
            if (mouseState.LeftButton == ButtonState.Pressed)
            {
                // The region tests run from top to bottom and exclude each other, so a press
                // triggers at most one action. The button state is polled rather than
                // edge-detected, so the test is true on every update while the button stays down.
                if (rectStart.Contains(new Point(Mouse.GetState().X, Mouse.GetState().Y)))
                {
                    ScreenManager.SetScreen(new GamePlayScene(ScreenManager));
                }
                else if (rectGameCredit.Contains(new Point(Mouse.GetState().X, Mouse.GetState().Y)))
                {
                    ScreenManager.SetScreen(new GameCredetScene(ScreenManager));
                }
                else if (rectQuitGame.Contains(new Point(Mouse.GetState().X, Mouse.GetState().Y)))
                {
                    ScreenManager.Game.Exit();
                }
            }
            base.Update();
        }
        public override void Draw()
        {
            ScreenManager.SpriteBatch.Draw(Background, new Rectangle(0, 0,
                ScreenManager.GraphicsDevice.Viewport.Width, ScreenManager.GraphicsDevice.Viewport.Height),
                Color.White);
            base.Draw();
        }
    }
}
