// Stand-in for the music sites behind the source menu: starts the stub service on a port (and at a media rate) given on the command line.
using System;
using System.Threading;

namespace MusicService
{
    /// <summary>
    ///     Runs the stub service until the process is killed.
    ///     Usage: mono MusicService.exe PORT [KB_PER_SECOND], then send requests through it as an HTTP proxy.
    /// </summary>
    public static class Program
    {
        /// <summary>
        ///     Starts the service on args[0] (default 8080), sending media at args[1] KB per second
        ///     (default: at once), prints one line and waits forever.
        /// </summary>
        public static int Main(string[] args)
        {
            int port = 8080, rate = 0;
            if ((args.Length > 0 && !int.TryParse(args[0], out port)) || (args.Length > 1 && !int.TryParse(args[1], out rate)))
            {
                Console.Error.WriteLine("usage: MusicService PORT [KB_PER_SECOND]");
                return 2;
            }
            MusicServer server = new MusicServer(port, null, rate);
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
