// Stand-in for the cable and antenna tester instrument, for testing the program without the device.
using System;
using System.Globalization;

namespace CableTester
{
    /// <summary>
    /// The start parameters of the stand-in: where it listens and the cable it simulates.
    /// </summary>
    public class Settings
    {
        public int Port = 5025;
        public double StartHz = 2e6;
        public double StopHz = 500e6;
        public int Points = 517;
        /// <summary>Display mode: 0 return loss, 1 VSWR, 2 rho, 3 cable loss.</summary>
        public int Mode = 0;
        public double FaultMetres = 25;
        public double Velocity = 0.85;
        /// <summary>Cable loss in dB per metre at 1 GHz. It scales with the square root of frequency.</summary>
        public double LossDbPerMetre = 0.1;
        public string Name = "FEEDER_1";
        public string LogPath;

        public const string Usage =
            "CableTester [--port 5025] [--start 2e6] [--stop 500e6] [--points 517 (at most 1963)]\n" +
            "            [--mode 0 RL|1 VSWR|2 Rho|3 cable loss] [--fault 25 (m)] [--velocity 0.85]\n" +
            "            [--loss 0.1 (dB/m at 1 GHz)] [--name FEEDER_1] [--log path]";

        /// <summary>
        /// Reads "--key value" pairs. An unknown key or a missing value throws ArgumentException.
        /// </summary>
        public static Settings Parse(string[] args)
        {
            Settings s = new Settings();
            for (int i = 0; i < args.Length; i += 2)
            {
                if (i + 1 >= args.Length)
                {
                    throw new ArgumentException("missing value for " + args[i]);
                }
                string v = args[i + 1];
                switch (args[i])
                {
                    case "--port": s.Port = int.Parse(v, CultureInfo.InvariantCulture); break;
                    case "--start": s.StartHz = double.Parse(v, CultureInfo.InvariantCulture); break;
                    case "--stop": s.StopHz = double.Parse(v, CultureInfo.InvariantCulture); break;
                    case "--points": s.Points = int.Parse(v, CultureInfo.InvariantCulture); break;
                    case "--mode": s.Mode = int.Parse(v, CultureInfo.InvariantCulture); break;
                    case "--fault": s.FaultMetres = double.Parse(v, CultureInfo.InvariantCulture); break;
                    case "--velocity": s.Velocity = double.Parse(v, CultureInfo.InvariantCulture); break;
                    case "--loss": s.LossDbPerMetre = double.Parse(v, CultureInfo.InvariantCulture); break;
                    case "--name": s.Name = v; break;
                    case "--log": s.LogPath = v; break;
                    default: throw new ArgumentException("unknown option " + args[i]);
                }
            }
            return s;
        }
    }
}
