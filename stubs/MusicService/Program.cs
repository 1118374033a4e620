// Stand-in for the music sites behind the source menu: starts the stub service on a port given on the command line.
using System;
using System.Threading;

namespace MusicService
{
    /// <summary>
    ///     Runs the stub service until the process is killed.
    ///     Usage: mono MusicService.exe PORT, then send requests through it as an HTTP proxy.
    /// </summary>
    public static class Program
    {
        /// <summary>
        ///     Starts the service on args[0] (default 8080), prints one line and waits forever.
        /// </summary>
        public static int Main(string[] args)
        {
            int port = 8080;
            if (args.Length > 0 && !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: MusicService PORT");
                return 2;
            }
            MusicServer server = new MusicServer(port);
            server.Start();
            Console.WriteLine("MusicService listening on port " + port +
                              " (proxy for music-api.example, media.example, updates.example)");
            Console.Out.Flush();
            // No stdin handling: started in the background it must not stop by itself.
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
