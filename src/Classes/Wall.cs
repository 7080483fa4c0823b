/*
 * Holds one fixed rectangle starting at (4, 79), 228 wide and 308 high, set in the constructor.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace TheKanaContrAPPtion_ComputerV1.Classes
{
    class Wall
    {

        public Rectangle wallBoundaries;

        public Wall()
        {
            wallBoundaries = new Rectangle(4, 79, 228, 308);
        }
    }
}
