/*
 * Runs the second story scene, built like the first but with a homeless man character whose Update
 * receives the value 2, and with four pairs of eyes drawn over the background. Update derives a
 * blink flag from the whole seconds of total game time, and Draw uses it to show or hide two of
 * the eyes while the other two always show. After the homeless man updates, his choice field picks
 * the next scene: 1 goes on to GamePlayScene3, and 2 restarts this scene.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
namespace theWiseMan2
{
    class GamePlayScene2 : GameScene
    {
        private Texture2D Background;
        float DeltaTime;
        MainChar player;
        MainChar wiseman;
        Texture2D eyes;
        Vector2 eyesPos1;
        Vector2 eyesPos2;
        Vector2 eyesPos3;
        Vector2 eyesPos4;
        bool blinking = true;
        person homelessMan;
        SpriteFont font;

        public GamePlayScene2(ScreenManager screenManager) : base(screenManager)
        {
            player = new MainChar(new Vector2(110, 270), "Greedy man",125);
            wiseman = new MainChar(new Vector2(20, 300), "wiseman",125);
            homelessMan = new person(new Vector2(460, 300), 0.7f , "homeless");
        }
        public override void LoadContent()
        {
            font = ScreenManager.Content.Load<SpriteFont>("Font");
            Background = ScreenManager.Content.Load<Texture2D>("bg2");
            eyes = ScreenManager.Content.Load<Texture2D>("eyes");
            // The four eye positions are fixed pixel coordinates, two at the left and two at the
            // right. Unlike the stretched background, they do not follow the viewport size.
            eyesPos1 = new Vector2(50, 275 );
            eyesPos2 = new Vector2(110, 320);
            eyesPos3 = new Vector2(575, 290);
            eyesPos4 = new Vector2(630, 320);
            player.LoadContent(ScreenManager.Content);
            wiseman.LoadContent(ScreenManager.Content);
            homelessMan.LoadContent(ScreenManager.Content);

            base.LoadContent();
        }
        public override void Update()
        {
            DeltaTime = (float)ScreenManager.GameTime.ElapsedGameTime.TotalSeconds;

            // The first two eyes show one second in five of the time the game has run.
            if( ((int)ScreenManager.GameTime.TotalGameTime.TotalSeconds % 5 )== 0)
            {
                // For example, at 10.7 seconds the whole seconds are 10 and 10 % 5 is 0, so the
                // flag is true; from 11.0 up to 14.99 it is false.
                blinking = true;
            }
            else
            {
                blinking = false;
            }

            homelessMan.Update(DeltaTime, ScreenManager.GraphicsDevice.Viewport.Width,player,2);
            player.Update(DeltaTime, ScreenManager.GraphicsDevice.Viewport.Width);
            wiseman.Update(DeltaTime, ScreenManager.GraphicsDevice.Viewport.Width);

            if (homelessMan.choice == 1)
            {
                ScreenManager.SetScreen(new GamePlayScene3(ScreenManager));
            }
            else if (homelessMan.choice == 2)
            {
                ScreenManager.SetScreen(new GamePlayScene2(ScreenManager));
            }

            base.Update();
        }
        public override void Draw()
        {
            ScreenManager.SpriteBatch.Draw(Background, new Rectangle(0, 0,
               ScreenManager.GraphicsDevice.Viewport.Width, ScreenManager.GraphicsDevice.Viewport.Height),
               Color.White);
            if (blinking)
            {
                // The source rectangle covers the whole texture, and the 0.4 scale draws each eye
                // at two fifths of its texture size, anchored at its top-left corner.
                ScreenManager.SpriteBatch.Draw(eyes, eyesPos1
                , new Rectangle(0, 0, eyes.Width, eyes.Height), Color.White, 0, Vector2.Zero,
                     0.4f, SpriteEffects.None, 0);
                ScreenManager.SpriteBatch.Draw(eyes, eyesPos2
                , new Rectangle(0, 0, eyes.Width, eyes.Height), Color.White, 0, Vector2.Zero,
                     0.4f, SpriteEffects.None, 0);
            }
            ScreenManager.SpriteBatch.Draw(eyes, eyesPos3
               , new Rectangle(0, 0, eyes.Width, eyes.Height), Color.White, 0, Vector2.Zero,
                    0.4f, SpriteEffects.None, 0);
            ScreenManager.SpriteBatch.Draw(eyes, eyesPos4
                   , new Rectangle(0, 0, eyes.Width, eyes.Height), Color.White, 0, Vector2.Zero,
                        0.4f, SpriteEffects.None, 0);

            // Drawn after the eyes and before the walkers, so the walkers overlap the homeless man
            // and the eyes lie beneath both.
            homelessMan.Draw(ScreenManager.SpriteBatch, wiseman);

            player.Draw(ScreenManager.SpriteBatch);
            wiseman.Draw(ScreenManager.SpriteBatch);
            base.Draw();
        }
    }
}
