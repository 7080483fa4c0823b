/*
 * Tests whether two blocks' rectangles overlap, and whether a block has reached the bottom edge of
 * a wall. Each call overwrites the shared collided field and returns it.
 */
namespace TheKanaContrAPPtion_ComputerV1.Classes
{
    class Collision
    {
        private Block block1;
        private Block block2;
        private Wall wall;
        private bool collided;

        public bool CollisionCheck(Block blockInp1, Block blockInp2)
        {
            block1 = blockInp1;
            block2 = blockInp2;
            if (block1.blockRectangle.Intersects(block2.blockRectangle) || block2.blockRectangle.Intersects(block1.blockRectangle))
            {
                collided = true;
            }
            else
            {
                collided = false;
            }

            return collided;
        }


        public bool CollisionCheck(Block block, Wall boundingWall)
        {
            // Uses >= so a block exactly touching the wall's bottom edge counts as collided.
            if (block.blockRectangle.Bottom >= boundingWall.wallBoundaries.Bottom)
            {
                collided = true;
            }
            else
            {
                collided = false;
            }

            return collided;
        }
    }
}
