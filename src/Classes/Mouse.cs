using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace TheKanaContrAPPtion_ComputerV1.Classes
{
    /// <summary>
    /// Polls the real mouse once a frame for the menu and the board.
    /// </summary>
    public class Mouse
    {
        public Rectangle mouseRectangle;
        public bool newLeftClick;
        MouseState oldState;

        public void UpdateMouse()
        {
            MouseState newState = Microsoft.Xna.Framework.Input.Mouse.GetState();
            // A click counts only in the frame in which the left button goes down.
            newLeftClick = newState.LeftButton == ButtonState.Pressed && oldState.LeftButton == ButtonState.Released;
            mouseRectangle = new Rectangle(newState.X, newState.Y, 1, 1);
            oldState = newState;
        }
    }
}
