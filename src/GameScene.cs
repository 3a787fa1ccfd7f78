/*
 * Defines the base that every scene derives from. It keeps the screen manager it was built with,
 * and each lifecycle method is an empty virtual hook, so a scene overrides only what it needs and
 * calling base does nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
namespace theWiseMan2
{
    public class GameScene
    {
        public ScreenManager ScreenManager { get; internal set; }
        public GameScene(ScreenManager screenManager)
        {
            ScreenManager = screenManager;
        }
        public virtual void LoadContent()
        {
        }
        public virtual void UnloadContent()
        {
        }
        public virtual void Update()
        {
        }
        public virtual void HandleInput()
        {
        }
        public virtual void Draw()
        {
        }

    }
}
