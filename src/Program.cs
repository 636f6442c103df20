namespace SOLRETIA
{
#if WINDOWS || XBOX
    static class Program
    {
        /// <summary>
        /// The main entry point for the application. A first argument names a replay file whose
        /// "x y mask" lines give the keyboard and mouse input, one line a frame.
        /// </summary>
        static void Main(string[] args)
        {
            if (args.Length > 0)
            {
                Globals.replay_file = args[0];
                Globals.InReplayMode = true;
            }
            using (Game1 game = new Game1())
            {
                game.Run();
            }
        }
    }
#endif
}
