using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace theWiseMan2
{
    /// <summary>
    /// Someone the greedy man meets: while he stands by, they talk, the wise man advises, and the
    /// keys 1 or 2 answer.
    /// </summary>
    class person
    {
        // For each scene: the person's line, the wise man's advice, the two answers.
        private static readonly string[][] lines =
        {
            new string[] { "Can you help me?\nI lost my way.", "Help her. Giving\nnever made anyone\npoorer.", "1 - Help her\n2 - Walk away" },
            new string[] { "Spare a coin, sir?", "Give him one.\nYou will see.", "1 - Give a coin\n2 - Walk away" }
        };

        // 0 until the player answers, then 1 or 2.
        public int choice;
        private Vector2 pos;
        private float scale;
        private string name;
        private Texture2D texture;
        private Texture2D bubble;
        private SpriteFont font;
        private Rectangle rect;
        private bool talking;
        private int scene;

        public person(Vector2 pos, float scale, string name)
        {
            this.pos = pos;
            this.scale = scale;
            this.name = name;
        }
        public void LoadContent(ContentManager Content)
        {
            texture = Content.Load<Texture2D>(name);
            bubble = Content.Load<Texture2D>("2");
            font = Content.Load<SpriteFont>("Font");
            rect = new Rectangle((int)pos.X, (int)pos.Y, (int)(texture.Width * scale), (int)(texture.Height * scale));
        }
        public void Update(float deltaTime, float viewPortWidth, MainChar player, int scene)
        {
            this.scene = scene;
            talking = player.CharRect.Intersects(rect);
            if (talking)
            {
                KeyboardState keyboardState = Keyboard.GetState();
                if (keyboardState.IsKeyDown(Keys.D1))
                {
                    choice = 1;
                }
                else if (keyboardState.IsKeyDown(Keys.D2))
                {
                    choice = 2;
                }
            }
        }
        public void Draw(SpriteBatch spriteBatch, MainChar wiseman)
        {
            spriteBatch.Draw(texture, pos, null, Color.White, 0, Vector2.Zero, scale, SpriteEffects.None, 0);
            if (talking)
            {
                string[] said = lines[scene - 1];
                // The line and the answers in a bubble above the person.
                Vector2 linePos = new Vector2(pos.X, pos.Y - 110);
                spriteBatch.Draw(bubble, linePos, null, Color.White, 0, Vector2.Zero, 0.6f, SpriteEffects.None, 0);
                spriteBatch.DrawString(font, said[0] + "\n" + said[2], linePos + new Vector2(15, 10), Color.Black);
                // The advice follows the wise man, up and to his left, kept inside the window.
                float adviceX = MathHelper.Clamp(wiseman.CharPos.X - 150, 0,
                    spriteBatch.GraphicsDevice.Viewport.Width - bubble.Width * 0.6f);
                Vector2 advicePos = new Vector2(adviceX, wiseman.CharPos.Y - 110);
                spriteBatch.Draw(bubble, advicePos, null, Color.White, 0, Vector2.Zero, 0.6f, SpriteEffects.FlipHorizontally, 0);
                spriteBatch.DrawString(font, said[1], advicePos + new Vector2(15, 10), Color.Black);
            }
        }
    }
}
