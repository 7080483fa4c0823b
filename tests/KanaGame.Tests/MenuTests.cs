using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;
using TheKanaContrAPPtion_ComputerV1.Classes;
using Xunit;

namespace KanaGame.Tests
{
    public class MenuTests
    {
        public MenuTests()
        {
            TestGame.ResetFiles();
        }

        [Fact]
        public void StartOpensTheMainMenuAndPlaysTheFirstTrack()
        {
            using (TestGame game = new TestGame())
            {
                Assert.Equal(gameState.menu, game.State);
                Assert.Equal(Menu.mainMenu, game.Menu.whichMenu);
                Assert.Equal(MediaState.Playing, MediaPlayer.State);
                Assert.Same(game.Field<Song[]>("BGM")[0], MediaPlayer.Queue.ActiveSong);
            }
        }

        [Fact]
        public void MainMenuStartsEachScriptAndExitClosesTheGame()
        {
            foreach ((int y, gameState mode) in new[] { (155, gameState.gameplayHira), (185, gameState.gameplayKata) })
            {
                using (TestGame game = new TestGame())
                {
                    game.Click(80, y);
                    Assert.Equal(mode, game.State);
                }
            }
            using (TestGame game = new TestGame())
            {
                bool exited = false;
                game.Exiting += (sender, args) => exited = true;
                game.Click(110, 335);
                game.RunOneFrame();
                Assert.True(exited);
            }
        }

        [Fact]
        public void SettingsStepVolumeMuteAndTracks()
        {
            using (TestGame game = new TestGame())
            {
                Song[] bgm = game.Field<Song[]>("BGM");
                game.Click(80, 275);
                Assert.Equal(Menu.settings, game.Menu.whichMenu);

                game.Click(40, 155);
                Assert.Equal(0.95f, SoundEffect.MasterVolume, 3);
                game.Click(170, 155);
                game.Click(170, 155);
                Assert.Equal(1f, SoundEffect.MasterVolume);

                // Mute keeps the volume to restore it, and the volume buttons rest while muted.
                game.Click(100, 228);
                Assert.Equal(0f, SoundEffect.MasterVolume);
                Assert.True(MediaPlayer.IsMuted);
                game.Click(40, 155);
                Assert.Equal(0f, SoundEffect.MasterVolume);
                game.Click(100, 228);
                Assert.Equal(1f, SoundEffect.MasterVolume);
                Assert.False(MediaPlayer.IsMuted);

                for (int i = 0; i < 21; i++)
                {
                    game.Click(40, 155);
                }
                Assert.Equal(0f, SoundEffect.MasterVolume);

                game.Click(100, 258);
                Assert.True(MediaPlayer.IsMuted);
                Assert.Equal(MediaState.Paused, MediaPlayer.State);
                game.Click(100, 258);
                Assert.False(MediaPlayer.IsMuted);
                Assert.Equal(MediaState.Playing, MediaPlayer.State);

                game.Click(170, 295);
                Assert.Same(bgm[1], MediaPlayer.Queue.ActiveSong);
                game.Click(40, 295);
                game.Click(40, 295);
                Assert.Same(bgm[2], MediaPlayer.Queue.ActiveSong);
                game.Click(170, 295);
                Assert.Same(bgm[0], MediaPlayer.Queue.ActiveSong);

                game.Click(100, 335);
                Assert.Equal(Menu.mainMenu, game.Menu.whichMenu);
            }
        }

        [Fact]
        public void HighScoresShowTheBestSixWithTheSixthOnItsRow()
        {
            TestGame.ResetFiles("\n100\n\n700\n\n300\n\n200\n\n600\n\n500\n\n400\n");
            using (TestGame game = new TestGame())
            {
                game.Click(60, 305);
                Assert.Equal(Menu.scores, game.Menu.whichMenu);
                Assert.Equal(new[] { "700", "600", "500", "400", "300", "200", "100" }, game.Menu.highscores[..7]);
                Color[] before = game.Render();

                // Only the sixth best changes; the seventh, which is not shown, stays.
                TestGame.ResetFiles("\n100\n\n700\n\n300\n\n250\n\n600\n\n500\n\n400\n");
                game.Step();
                Assert.NotEqual(before, game.Render());

                game.Click(100, 335);
                Assert.Equal(Menu.mainMenu, game.Menu.whichMenu);
            }
        }

        [Fact]
        public void AStoredScoreOf52000UnlocksTheHardRounds()
        {
            foreach ((int y, gameState mode) in new[] { (185, gameState.hardHira), (245, gameState.hardKata) })
            {
                TestGame.ResetFiles("\n52000\n");
                using (TestGame game = new TestGame())
                {
                    game.Step();
                    game.Click(120, y);
                    Assert.Equal(mode, game.State);
                }
            }
        }

        [Fact]
        public void ScoresAndTheUnlockSurviveARestart()
        {
            using (TestGame game = new TestGame())
            {
                game.Field<Storage>("storage").CollectScores(52000);
                game.Step();
            }
            using (TestGame game = new TestGame())
            {
                Assert.True(game.advUnlock);
                Assert.Equal("52000", game.Menu.highscores[0]);
            }
        }
    }
}
