/*
 * Shows a scene with the two walkers in new positions and a speech bubble, with no other
 * character; Update only moves the walkers and calls the base. Draw recomputes the bubble position
 * from the wise man's current position every frame, so the bubble and its text follow him as he
 * walks.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
namespace theWiseMan2
{
    class GamePlayScene3 : GameScene
    {
        private Texture2D Background;
        float DeltaTime;
        MainChar player;
        MainChar wiseman;
        SpriteFont font;
        Texture2D conv;
        Vector2 convPos;
        public GamePlayScene3(ScreenManager screenManager) : base(screenManager)
        {
            player = new MainChar(new Vector2(300, 220), "Greedy man",125);
            wiseman = new MainChar(new Vector2(210, 250), "wiseman",125);
        }
        public override void LoadContent()
        {
            font = ScreenManager.Content.Load<SpriteFont>("Font");
            Background = ScreenManager.Content.Load<Texture2D>("bg3");
            conv = ScreenManager.Content.Load<Texture2D>("2");

            player.LoadContent(ScreenManager.Content);
            wiseman.LoadContent(ScreenManager.Content);

            base.LoadContent();
        }
        public override void Update()
        {
            DeltaTime = (float)ScreenManager.GameTime.ElapsedGameTime.TotalSeconds;

            player.Update(DeltaTime, ScreenManager.GraphicsDevice.Viewport.Width);
            wiseman.Update(DeltaTime, ScreenManager.GraphicsDevice.Viewport.Width);
            base.Update();
        }
        public override void Draw()
        {
            ScreenManager.SpriteBatch.Draw(Background, new Rectangle(0, 0,
               ScreenManager.GraphicsDevice.Viewport.Width, ScreenManager.GraphicsDevice.Viewport.Height),
               Color.White);

            // The bubble sits 150 pixels left of and 80 pixels above the wise man's top-left
            // corner; with him at his start (210, 250), it is at (60, 170).
            convPos = new Vector2(wiseman.CharPos.X - 150, wiseman.CharPos.Y - 80);
            // FlipHorizontally mirrors the bubble image, and the 0.6 scale draws it at three
            // fifths of its size.
            ScreenManager.SpriteBatch.Draw(conv, convPos
                , new Rectangle(0, 0, conv.Width, conv.Height), Color.White, 0, Vector2.Zero,
                      0.6f, SpriteEffects.FlipHorizontally, 0);
            // The text starts 25 pixels right and 10 pixels down inside the bubble, and the line
            // breaks split it over three lines; the casts drop the fractional part of the
            // position.
            ScreenManager.SpriteBatch.DrawString(font, "Did you \nbelieve me \nnow !?", new Vector2( (int)(convPos.X + 25), (int)(convPos.Y + 10)), Color.Black);
            player.Draw(ScreenManager.SpriteBatch);
            wiseman.Draw(ScreenManager.SpriteBatch);
            base.Draw();
        }
    }
}
