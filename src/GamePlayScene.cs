/*
 * Runs the first story scene, with the greedy man and the wise man as MainChar walkers beside a
 * girl character whose Update receives the player and the value 1. Each frame the girl is updated
 * before the two walkers. Her choice field then picks the next scene: 1 moves on to
 * GamePlayScene2, 2 restarts this scene with fresh characters, and any other value stays here.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
namespace theWiseMan2
{
    class GamePlayScene : GameScene
    {
        private Texture2D Background;
        float DeltaTime;
        MainChar player;
        MainChar wiseman;
        person firstGirl;
        SpriteFont font;

        public GamePlayScene(ScreenManager screenManager) : base(screenManager)
        {
            // Both walkers use frames 125 pixels wide, and their start positions put the wise man
            // to the left of and slightly below the greedy man.
            player = new MainChar(new Vector2(110, 270), "Greedy man", 125);
            wiseman = new MainChar(new Vector2(20, 300), "wiseman",125);
            firstGirl = new person(new Vector2(460, 335), 0.6f , "Girl");
        }
        public override void LoadContent()
        {
            font = ScreenManager.Content.Load<SpriteFont>("Font");
            Background = ScreenManager.Content.Load<Texture2D>("bg1");
            player.LoadContent(ScreenManager.Content);
            wiseman.LoadContent(ScreenManager.Content);
            firstGirl.LoadContent(ScreenManager.Content);
            base.LoadContent();
        }
        public override void Update()
        {
            DeltaTime = (float)ScreenManager.GameTime.ElapsedGameTime.TotalSeconds;
            firstGirl.Update(DeltaTime, ScreenManager.GraphicsDevice.Viewport.Width,player,1);
            player.Update(DeltaTime, ScreenManager.GraphicsDevice.Viewport.Width);
            wiseman.Update(DeltaTime, ScreenManager.GraphicsDevice.Viewport.Width);

            if (firstGirl.choice == 1)
            {
                ScreenManager.SetScreen(new GamePlayScene2(ScreenManager));
            }
            else if (firstGirl.choice == 2)
            {
                ScreenManager.SetScreen(new GamePlayScene(ScreenManager));
            }
            base.Update();
        }
        public override void Draw()
        {
            ScreenManager.SpriteBatch.Draw(Background, new Rectangle(0, 0,
               ScreenManager.GraphicsDevice.Viewport.Width, ScreenManager.GraphicsDevice.Viewport.Height),
               Color.White);
            // The girl is drawn first, so the walkers appear over her; she is also passed the wise
            // man.
            firstGirl.Draw(ScreenManager.SpriteBatch, wiseman);
            player.Draw(ScreenManager.SpriteBatch);
            wiseman.Draw(ScreenManager.SpriteBatch);
            base.Draw();
        }
    }
}
