/*
 * Places a square sprite cell on a grid inside a wall rectangle and draws it. The cell size is the
 * texture height. The screen rectangle comes from a column index and a row index, and the source
 * rectangle picks one frame from a horizontal sprite strip. Drop and MoveUp shift only the screen
 * rectangle by one cell. UpdateBlock rebuilds the position from the grid indices, so it undoes
 * those shifts.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;

namespace TheKanaContrAPPtion_ComputerV1.Classes
{
    public class Block
    {
        public Rectangle blockRectangle;
        public Rectangle sourceRectangle;
        private Rectangle wallBounds;
        public Texture2D blockSprite;
        /// <summary>
        /// Set from the texture height, so the strip's frames are assumed square.
        /// </summary>
        public int blockSize;
        public int jiIndex;
        public int positionIndX;
        public int positionY;
        public bool selected;
        public bool clicked;
        public bool dead;
        

        public Block(Texture2D blockSpr, Rectangle wall, int posX, int posY, int jiIndX)
        {
            blockSprite = blockSpr;
            blockSize = blockSprite.Height;
            wallBounds = wall;
            selected = false;
            clicked = false;
            dead = false;
            positionIndX = posX;
            positionY = posY;
            jiIndex = jiIndX;

            GenerateBlock(blockSprite, blockSize, wallBounds);
        }


        public void GenerateBlock(Texture2D blockSpr, int blockSize, Rectangle wall)
        {
            // Row 0 sits one cell below the wall's top. For example, Left 100, Top 50, size 32,
            // column 2 and row 3 give X = 164 and Y = 96 + 82 = 178.
            blockRectangle = new Rectangle(wall.Left + positionIndX * blockSize, positionY * blockSize + (wall.Top + blockSize), blockSize, blockSize);
            // Frame offset along the strip: jiIndex 2 with size 32 starts at x = 64.
            sourceRectangle = new Rectangle(jiIndex * blockSize, 0, blockSize, blockSize);
        }

        public void UpdateBlock()
        {
            blockRectangle.X = wallBounds.Left + positionIndX * blockSize;
            blockRectangle.Y = positionY * blockSize + (wallBounds.Top + blockSize);
        }

        public void DrawBlock(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(blockSprite, blockRectangle, sourceRectangle, Color.White);
        }

        public void Drop()
        {
            // Changes only the pixel Y, not positionY, so the next UpdateBlock restores the grid
            // row.
            blockRectangle.Y += blockSize;
        }

        public void MoveUp()
        {
            blockRectangle.Y -= blockSize;
        }
    }
}
