using System;

namespace Player
{
    // The Unity player's part: fills the scene table, loads Boot, runs frames and feeds the player's input.
    public static class Program
    {
        public static int Main(string[] args)
        {
            Console.WriteLine("Player: engine stand-in not joined yet");
            return 0;
        }
    }
}
