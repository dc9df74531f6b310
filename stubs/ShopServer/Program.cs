// Stand-in for the shop's web backend: entry point of ShopServer.exe [port].
using System;
using System.IO;
using System.Threading;

namespace ShopServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = 8090;
            if (args.Length > 0)
            {
                port = int.Parse(args[0]);
            }
            string seed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json");
            Server server = new Server(seed);
            server.Log = true;
            server.Start(port);
            Console.WriteLine("ShopServer (stand-in) listening on http://127.0.0.1:" + server.Port + "/");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
