// Stand-in for the cable and antenna tester instrument, for testing the program without the device.
using System;
using System.Threading;

namespace CableTester
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            Settings settings;
            try
            {
                settings = Settings.Parse(args);
            }
            catch (Exception e) when (e is ArgumentException || e is FormatException)
            {
                Console.Error.WriteLine(e.Message);
                Console.Error.WriteLine(Settings.Usage);
                return 2;
            }
            Instrument instrument = new Instrument(settings);
            instrument.Start(settings.Port);
            Console.WriteLine("CableTester listening on 127.0.0.1:" + instrument.Port);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
