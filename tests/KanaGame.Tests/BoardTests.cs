using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using TheKanaContrAPPtion_ComputerV1.Classes;
using Xunit;

namespace KanaGame.Tests
{
    public class BoardTests : IDisposable
    {
        TestGame game;
        Gameboard board;
        Texture2D sheet;
        Rectangle wall = new Wall().wallBoundaries;

        public BoardTests()
        {
            TestGame.ResetFiles();
            game = new TestGame();
            board = game.Board;
            sheet = game.Content.Load<Texture2D>("sprites//hiragana");
        }

        public void Dispose()
        {
            game.Dispose();
        }

        static GameTime Elapsed(int milliseconds)
        {
            return new GameTime(TimeSpan.Zero, TimeSpan.FromMilliseconds(milliseconds));
        }

        static string Layout(Gameboard board)
        {
            return string.Join(";", board.blocks.Select(b => b.positionIndX + "," + b.positionY + "," + b.jiIndex + "," + b.blockRectangle));
        }

        void Click(Block block)
        {
            game.Click(block.blockRectangle.Center.X, block.blockRectangle.Center.Y);
        }

        [Fact]
        public void ARoundScoresHitsEndsWhenTheWallIsFullAndStoresTheScore()
        {
            game.Click(80, 155);
            Assert.Equal(gameState.gameplayHira, game.State);
            game.Step(1500);
            Block target = board.blocks.Single();
            Assert.Equal(board.prompt, target.jiIndex);
            Click(target);
            Assert.Empty(board.blocks);
            Assert.Equal(500, board.RecordScore());
            game.RunOneFrame();

            for (int i = 0; i < 500 && game.State != gameState.menu; i++)
            {
                game.Step(1500);
            }
            Assert.Equal(Menu.mainMenu, game.Menu.whichMenu);
            Assert.Equal("500", game.Menu.highscores[0]);
        }

        [Fact]
        public void PauseOpensThePauseScreenAndBackResumesTheSameBoard()
        {
            game.Click(80, 185);
            game.Step(1500);
            game.Step(1500);
            string before = Layout(board);

            game.Click(160, 30);
            Assert.Equal(gameState.menu, game.State);
            Assert.Equal(Menu.pauseScreen, game.Menu.whichMenu);
            game.Step(1500);

            game.Click(100, 335);
            Assert.Equal(gameState.gameplayKata, game.State);
            Assert.Equal(before, Layout(board));
        }

        [Fact]
        public void BlocksFallUntilTheyRestOnTheFloorOrAnotherBlock()
        {
            board.UpdateDatGame(Elapsed(0), new Mouse(), 1);
            Block first = new Block(sheet, wall, 0, 0, 1);
            Block second = new Block(sheet, wall, 0, 0, 2);
            board.blocks.Add(first);
            for (int i = 0; i < 10; i++)
            {
                board.DropBlocks();
            }
            Assert.Equal(6, first.positionY);
            Assert.True(first.blockRectangle.Bottom <= wall.Bottom);

            board.blocks.Add(second);
            for (int i = 0; i < 10; i++)
            {
                board.DropBlocks();
            }
            Assert.Equal(5, second.positionY);
            Assert.Equal(first.blockRectangle.Top, second.blockRectangle.Bottom);
        }

        [Fact]
        public void OnlyTheAskedKanaScoresAndLeavesTheBoard()
        {
            board.UpdateDatGame(Elapsed(0), new Mouse(), 1);
            Block asked = new Block(sheet, wall, 0, 6, 5);
            Block other = new Block(sheet, wall, 1, 6, 7);
            board.blocks.AddRange(new[] { asked, other });
            board.prompt = 5;

            board.UpdateDatGame(Elapsed(0), new Mouse { mouseRectangle = other.blockRectangle, newLeftClick = true }, 1);
            Assert.True(other.clicked);
            Assert.Equal(2, board.blocks.Count);
            Assert.Equal(0, board.RecordScore());

            board.UpdateDatGame(Elapsed(0), new Mouse { mouseRectangle = asked.blockRectangle, newLeftClick = true }, 1);
            Assert.Equal(new[] { other }, board.blocks);
            Assert.Equal(500, board.RecordScore());
            Assert.Equal(7, board.prompt);
        }

        [Fact]
        public void HardModesSpawnTwiceAsFast()
        {
            board.UpdateDatGame(Elapsed(750), new Mouse(), 1);
            Assert.Empty(board.blocks);
            board.gameProgress = GameProgress.starting;
            board.UpdateDatGame(Elapsed(750), new Mouse(), 3);
            Assert.Single(board.blocks);
        }
    }
}
