// Stand-in for the accounting SQL Server ("ХД"): starts the server on 127.0.0.1 at the port given as the first
// argument (the data file is hd.xml beside the program, or the second argument) and serves until it is stopped.
using System;
using System.Threading;

namespace Ixlatro.Calculation.HD
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            using (var server = new TdsServer(int.Parse(args[0]), args.Length > 1 ? args[1] : TdsServer.DefaultDataFile))
            {
                Console.WriteLine("HD: 127.0.0.1," + server.Port);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
