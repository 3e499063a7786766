// Stand-in for the remote metadata service: serves a data folder on 127.0.0.1 until stopped.
using System;
using System.Globalization;

namespace TvdbService
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string dataPath = "tvdb-data", apiKey = null;
            var port = 0;
            for (var i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--data":
                        dataPath = args[i + 1];
                        break;
                    case "--port":
                        port = int.Parse(args[i + 1], CultureInfo.InvariantCulture);
                        break;
                    case "--apikey":
                        apiKey = args[i + 1];
                        break;
                    default:
                        throw new ArgumentException("Unknown option " + args[i] + "; use --data <folder> --apikey <key> [--port <n>]");
                }
            }

            using var server = TvdbServer.Start(dataPath, apiKey ?? throw new ArgumentException("--apikey <key> is needed"), port);
            Console.WriteLine("Serving " + server.BaseUrl);
            server.WaitForShutdown();
        }
    }
}
