/*
 * Moves a keyboard-controlled character and animates it from a horizontal sprite strip. Update
 * rebuilds the hit rectangle, then moves and animates using the state left by the previous frame,
 * and only then reads the arrow keys to set direction and switch between Idle and Walking, so a
 * key press changes movement one frame later. Every instance reads the same keyboard, so both
 * walkers in a scene move together. LoadContent must run first, because Update, Draw, Idle and
 * Walk all use the loaded texture or the stored content manager.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace theWiseMan2
{
    class MainChar
    {
        /// <summary>
        /// Idle is 0, so a new character starts Idle and the first Idle call changes nothing.
        /// </summary>
        private enum charState { Idle=0 , Walking}
        private charState CharState;
        public Texture2D charcter;
        private int nuOfFrames;
        private int frameSize;
        private int frameCount;
        private ContentManager Content;
        private bool direction = true;

        private float timer = 0.1f;

        private Vector2 charPos;
        private Rectangle charRect;
        public Vector2 CharPos { get { return charPos; } set { charPos = value; } }
        public Rectangle CharRect { get { return charRect; } set { charRect = value; } }

        private string spriteName;
        public MainChar(Vector2 pos, string type,int framesz)
        {
            charPos = pos;
            spriteName = type;
            frameSize = framesz;
        }
        public void LoadContent(ContentManager Content)
        {
            this.Content = Content;
            charcter = Content.Load<Texture2D>(spriteName);
            // The hit width is 60% of one frame; with the 125-pixel frames the scenes pass,
            // (int)(125 * 0.6f) is 75.
            charRect = new Rectangle((int)charPos.X, (int)charPos.Y,(int) ( frameSize*0.6f), charcter.Height );

        }
        public void Update(float deltaTime , float viewPortWidth)
        {
            charRect = new Rectangle((int)charPos.X, (int)charPos.Y, (int)(frameSize*0.6f), charcter.Height);

            stateManager(deltaTime,viewPortWidth);

            KeyboardState keyboardState = Keyboard.GetState();
            if (keyboardState.IsKeyDown(Keys.Right))
            {
                direction = true;
                Walk();
            }
            else if (Keyboard.GetState().IsKeyDown(Keys.Left))
            {
                direction = false;
                Walk();
            }
            else
            {
                Idle();
            }
        }

        public void stateManager(float deltaTime, float viewPortWidth)
        {

            if (CharState == charState.Walking)
            {
                if (direction == true)
                {
                    // Movement is 2 pixels per update, not scaled by deltaTime. With an 800-wide
                    // viewport the bound is 675, and a character at 674 steps to 676.
                    if (charPos.X < viewPortWidth - frameSize)
                    {
                        charPos.X += 2;
                    }
                    
                }
                else
                {
                    if (charPos.X > 0)
                    {
                        charPos.X -= 2;
                    }
                }
            }
            
            Animate(deltaTime);
        }
        public void Animate(float deltaTime)
        {
            timer -= deltaTime;
            if (timer < 0)
            {
                frameCount++;
                // With nuOfFrames at 5, the counter runs from 0 to 5, six frames, each held about
                // 0.1 seconds; Idle sets the count to 0, so only frame 0 shows.
                if (frameCount > nuOfFrames)
                {
                    frameCount = 0;
                }
                timer = 0.1f;
            }

        }
        public void Idle()
        {
            if (CharState != charState.Idle)
            {
                charcter = Content.Load<Texture2D>(spriteName);
                frameCount = 0;
                nuOfFrames = 0;
                CharState = charState.Idle;
            }
        }
        public void Walk()
        {
            if (CharState != charState.Walking)
            {
                charcter = Content.Load<Texture2D>(spriteName);
                frameCount = 0;
                nuOfFrames = 5;
                CharState = charState.Walking;
            }
        }
        public void Draw(SpriteBatch spriteBatch)
        {
            // The source rectangle selects frame frameCount from the strip, frameSize pixels wide.
            // The sprite is scaled to 0.55 and mirrored when facing left.
            spriteBatch.Draw(charcter, charPos
                , new Rectangle(frameCount * frameSize, 0, frameSize, charcter.Height),
                     Color.White, 0, Vector2.Zero, 0.55f, direction ? SpriteEffects.None : SpriteEffects.FlipHorizontally, 0);

        }


    }
}
