using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using TheKanaContrAPPtion_ComputerV1.Classes;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace KanaGame.Tests
{
    /// <summary>
    /// The game itself, stepped frame by frame under Xvfb; clicks go through the real pointer
    /// (xdotool), which the game's Mouse polls.
    /// </summary>
    class TestGame : Gameplay
    {
        [DllImport("libSDL2-2.0.so.0")]
        static extern void SDL_PumpEvents();

        // Fresh score files, as shipped, and full volume before each game starts.
        public static void ResetFiles(string scores = "")
        {
            File.WriteAllText("Content/scorelist.txt", scores);
            File.WriteAllText("Content/advmode.txt", "false");
        }

        public TestGame()
        {
            SoundEffect.MasterVolume = 1f;
            MediaPlayer.Volume = 1f;
            MediaPlayer.IsMuted = false;
            RunOneFrame();
        }

        public void Step(int milliseconds = 33)
        {
            // The real loop pumps SDL's events before each frame; without it the pointer is stale.
            SDL_PumpEvents();
            Update(new GameTime(TimeSpan.Zero, TimeSpan.FromMilliseconds(milliseconds)));
        }

        public void Click(int x, int y)
        {
            Rectangle window = Window.ClientBounds;
            Xdotool($"mousemove {window.X + x} {window.Y + y} mousedown 1");
            Step();
            Xdotool("mouseup 1");
            Step();
        }

        static void Xdotool(string arguments)
        {
            using (Process xdotool = Process.Start("xdotool", arguments))
            {
                xdotool.WaitForExit();
                Assert.Equal(0, xdotool.ExitCode);
            }
        }

        public T Field<T>(string name)
        {
            return (T)typeof(Gameplay).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this);
        }

        public MainMenu Menu { get { return Field<MainMenu>("menu"); } }
        public Gameboard Board { get { return Field<Gameboard>("kanaGame"); } }
        public gameState State { get { return Field<gameState>("gamestate"); } }

        // Draws one frame into a render target and returns its pixels.
        public Color[] Render()
        {
            using (RenderTarget2D target = new RenderTarget2D(GraphicsDevice, 232, 387))
            {
                GraphicsDevice.SetRenderTarget(target);
                Draw(new GameTime());
                GraphicsDevice.SetRenderTarget(null);
                Color[] pixels = new Color[232 * 387];
                target.GetData(pixels);
                return pixels;
            }
        }
    }
}
