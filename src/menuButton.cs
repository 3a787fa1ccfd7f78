/*
 * Stores a menu button's text, position and hit rectangle, each taken unchanged from the
 * constructor arguments.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace theWiseMan2
{
    class menuButton
    {
        string text;
        Vector2 pos;
        Rectangle rect;
        public menuButton(string text ,Vector2 pos , Rectangle rect)
        {
            this.text = text;
            this.pos = pos;
            this.rect = rect;
        }
        
        
    }
}
