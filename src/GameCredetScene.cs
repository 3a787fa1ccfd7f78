/*
 * Shows a credits image stretched over the whole viewport, with a button drawn at (510, 10). A
 * left-button press inside that button's rectangle replaces this scene with a new MenuScene
 * through the screen manager. The rectangle is built in LoadContent from the loaded texture's
 * size, so Update depends on LoadContent having run first.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;
using System.Linq;

namespace theWiseMan2
{
    class GameCredetScene : GameScene
    {
        private Texture2D Background;
        Texture2D backButton;
        Vector2 backPos;
        Rectangle backRect;
        public GameCredetScene(ScreenManager screenManager) : base(screenManager)
        {
        }
        public override void LoadContent()
        {
             Background = ScreenManager.Content.Load<Texture2D>("credits");
            backButton = ScreenManager.Content.Load<Texture2D>("next");
            backPos = new Vector2(510, 10);
            // The hit rectangle matches the drawn button exactly because both use backPos and the
            // texture's unscaled width and height.
            backRect = new Rectangle((int)backPos.X, (int)backPos.Y,
                backButton.Width, backButton.Height);
        }
        public override void Update()
        {
            MouseState mouseState = Mouse.GetState();
            if (mouseState.LeftButton == ButtonState.Pressed)
            {
                if (backRect.Contains(new Point(Mouse.GetState().X, Mouse.GetState().Y)))
                {
                    ScreenManager.SetScreen(new MenuScene(ScreenManager));
                }
            }
            base.Update();
        }
        public override void Draw()
        {
            ScreenManager.SpriteBatch.Draw(Background, new Rectangle(0, 0,
                ScreenManager.GraphicsDevice.Viewport.Width, ScreenManager.GraphicsDevice.Viewport.Height),
                Color.White);
            ScreenManager.SpriteBatch.Draw(backButton, backPos, Color.White);
            base.Draw();
        }

    }
}
