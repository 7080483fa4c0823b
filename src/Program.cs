/*
 * Entry point that runs the Gameplay loop and disposes the game when the loop ends.
 */
using TheKanaContrAPPtion_ComputerV1.Classes;

namespace TheKanaContrAPPtion_ComputerV1
{
    static class Program
    {
        static void Main(string[] args)
        {
            using (Gameplay game = new Gameplay())
            {
                game.Run();
            }
        }
    }
}
