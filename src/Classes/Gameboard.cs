using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace TheKanaContrAPPtion_ComputerV1.Classes
{
    /// <summary>
    /// The play screen of all four modes: kana blocks fall into the wall and the player clicks
    /// the one whose romaji the board asks for.
    /// </summary>
    class Gameboard
    {
        public GameProgress gameProgress;
        Texture2D hiraganaSheet, katakanaSheet, blockSheet, animationSheet, block;
        SpriteFont boardFont;
        Wall wall;
        Collision collision;
        Animation animation;
        internal List<Block> blocks = new List<Block>();
        Random random = new Random();
        Rectangle pauseRectangle = new Rectangle(155, 20, 73, 35);
        int score;
        internal int prompt;
        float spawnTimer, fallTimer;
        const float spawnInterval = 1500f;
        const float fallInterval = 500f;
        const int pointsPerHit = 500;

        // Tile n of both sheets is the n-th kana in gojuon order.
        static readonly string[] romaji = { "a", "i", "u", "e", "o", "ka", "ki", "ku", "ke", "ko", "sa", "shi", "su", "se", "so",
            "ta", "chi", "tsu", "te", "to", "na", "ni", "nu", "ne", "no", "ha", "hi", "fu", "he", "ho", "ma", "mi", "mu", "me", "mo",
            "ya", "yu", "yo", "ra", "ri", "ru", "re", "ro", "wa", "wo", "n" };

        public void LoadDatGame(ContentManager Content)
        {
            hiraganaSheet = Content.Load<Texture2D>("sprites//hiragana");
            katakanaSheet = Content.Load<Texture2D>("sprites//katakana");
            animationSheet = Content.Load<Texture2D>("sprites//animation");
            block = Content.Load<Texture2D>("sprites//Block");
            boardFont = Content.Load<SpriteFont>("Hiranglona_textured");
        }

        public void InitializePostcontent()
        {
            wall = new Wall();
            collision = new Collision();
            // The sheet holds six frames side by side in one row.
            animation = new Animation(animationSheet, animationSheet.Width / 6, animationSheet.Height, new Vector2(30, 40));
            gameProgress = GameProgress.starting;
        }

        //mode 1 = Hiragana, 2 = Katakana, 3 = hard Hiragana, 4 = hard Katakana
        public void UpdateDatGame(GameTime gameTime, Mouse mouse, int mode)
        {
            if (gameProgress == GameProgress.starting)
            {
                blocks.Clear();
                score = 0;
                prompt = -1;
                spawnTimer = 0;
                fallTimer = 0;
                blockSheet = (mode == 1 || mode == 3) ? hiraganaSheet : katakanaSheet;
                gameProgress = GameProgress.continuing;
            }
            if (gameProgress != GameProgress.continuing)
            {
                return;
            }

            animation.AnimateSprite(gameTime);
            // The hard modes spawn and fall twice as fast.
            float speed = mode >= 3 ? 2f : 1f;
            float elapsed = (float)gameTime.ElapsedGameTime.TotalMilliseconds * speed;

            spawnTimer += elapsed;
            if (spawnTimer >= spawnInterval)
            {
                spawnTimer = 0;
                SpawnBlock();
            }
            fallTimer += elapsed;
            if (fallTimer >= fallInterval)
            {
                fallTimer = 0;
                DropBlocks();
            }

            foreach (Block b in blocks)
            {
                b.selected = mouse.mouseRectangle.Intersects(b.blockRectangle);
                if (b.selected && mouse.newLeftClick)
                {
                    b.clicked = true;
                    if (b.jiIndex == prompt)
                    {
                        b.dead = true;
                        score += pointsPerHit;
                        prompt = -1;
                    }
                }
            }
            blocks.RemoveAll(b => b.dead);

            if (!blocks.Exists(b => b.jiIndex == prompt) && blocks.Count > 0)
            {
                prompt = blocks[random.Next(blocks.Count)].jiIndex;
            }

            if (mouse.newLeftClick && mouse.mouseRectangle.Intersects(pauseRectangle))
            {
                gameProgress = GameProgress.pausing;
            }
        }

        //**********
        //a new block at row 0 of a random column; the round ends when row 0 of that column is taken
        //**********
        void SpawnBlock()
        {
            int columns = wall.wallBoundaries.Width / blockSheet.Height;
            Block newBlock = new Block(blockSheet, wall.wallBoundaries, random.Next(columns), 0, random.Next(romaji.Length));
            foreach (Block b in blocks)
            {
                if (collision.CollisionCheck(newBlock, b))
                {
                    gameProgress = GameProgress.ending;
                    return;
                }
            }
            blocks.Add(newBlock);
        }

        //**********
        //each block falls one row unless it rests on the wall's floor or on another block
        //**********
        internal void DropBlocks()
        {
            // Lowest blocks first, so a stack falls on together once a block under it is gone.
            blocks.Sort((a, b) => b.positionY.CompareTo(a.positionY));
            foreach (Block b in blocks)
            {
                b.Drop();
                bool resting = collision.CollisionCheck(b, wall);
                foreach (Block other in blocks)
                {
                    if (other != b && collision.CollisionCheck(b, other))
                    {
                        resting = true;
                    }
                }
                b.MoveUp();
                if (!resting)
                {
                    b.positionY++;
                    b.UpdateBlock();
                }
            }
        }

        public void DrawDatGame(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(block, wall.wallBoundaries, Color.Black * 0.3f);
            foreach (Block b in blocks)
            {
                b.DrawBlock(spriteBatch);
                if (b.clicked)
                {
                    spriteBatch.Draw(block, b.blockRectangle, Color.Red * 0.5f);
                }
                else if (b.selected)
                {
                    spriteBatch.Draw(block, b.blockRectangle, Color.Yellow * 0.4f);
                }
            }
            animation.DrawAnimatedSprites(spriteBatch);

            if (prompt >= 0)
            {
                spriteBatch.DrawString(boardFont, romaji[prompt], new Vector2(60, 5), Color.White, 0, Vector2.Zero, 0.5f, SpriteEffects.None, 1);
            }
            spriteBatch.DrawString(boardFont, score + " pts", new Vector2(60, 50), Color.White, 0, Vector2.Zero, 0.25f, SpriteEffects.None, 1);
            spriteBatch.Draw(block, pauseRectangle, Color.White * 0.3f);
            spriteBatch.DrawString(boardFont, "Pause", new Vector2(pauseRectangle.X + 5, pauseRectangle.Y + 8), Color.White, 0, Vector2.Zero, 0.25f, SpriteEffects.None, 1);
        }

        //0 = stay
        //1 = the round has ended
        //2 = pause screen
        public int LeaveScreen()
        {
            if (gameProgress == GameProgress.pausing)
            {
                return 2;
            }
            else if (gameProgress == GameProgress.ending)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        public int RecordScore()
        {
            return score;
        }
    }
}
