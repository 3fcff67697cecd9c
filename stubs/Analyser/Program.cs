// Stand-in for the analyser instrument, for testing the analyser program (001) without the device.
using System;
using System.Threading;

namespace Analyser
{
    public static class Program
    {
        /// <summary>Usage: Analyser.exe [port] [mode] (default 5555, the port device.xml names, and mode 6, AM).</summary>
        public static int Main(string[] args)
        {
            Instrument instrument = new Instrument();
            if (args.Length > 1) instrument.Mode = int.Parse(args[1]);
            instrument.Start(args.Length > 0 ? int.Parse(args[0]) : 5555);
            Console.WriteLine("Analyser listening on 127.0.0.1:" + instrument.Port);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
