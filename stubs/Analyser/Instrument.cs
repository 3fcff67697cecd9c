// Stand-in for the analyser instrument, for testing the analyser program (001) without the device.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Analyser
{
    /// <summary>
    /// Listens on 127.0.0.1; each connection is one session. A command is one ASCII line ending in
    /// LF (several may be joined by ';'). A query (a command with '?') is answered with an Int32
    /// little-endian byte count and the bytes; other commands set state and get no answer.
    /// The public fields are the instrument's state; tests may change the signal fields directly.
    /// </summary>
    public partial class Instrument
    {
        TcpListener listener;
        Thread thread;
        readonly Random random = new Random(1);

        /// <summary>Every command received, in order. Lock it while reading from another thread.</summary>
        public List<string> Log { get; } = new List<string>();
        public int Port { get; private set; }

        public string Serial = "SN000123", Firmware = "A.03.20", Options = "102";
        /// <summary>Mode code as the program sends it (6 AM, 8 FM).</summary>
        public int Mode = 6;
        // Settings (system:preset restores them).
        public double Carrier, Ifbw;
        public int Detector, AverageCount, Beeper, TimeBase, PowerOn;
        // The signal at the input: level (dBm), AM depth (%), FM deviation (kHz), modulation rate (Hz).
        public double Level = -20, Depth = 30, Deviation = 5, Rate = 1000;
        /// <summary>The imported standard channel table: number, centre frequency and bandwidth (Hz) of each channel.</summary>
        public List<double[]> Channels = new List<double[]>();
        /// <summary>Files the program imported (mmemory:load), by name.</summary>
        public Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
        // Points (Hz, dB) of the imported corrections' switched-on tables, added to the measured power.
        List<double[]>[] corrections = new List<double[]>[0];

        public Instrument()
        {
            Preset();
        }

        public void Preset()
        {
            Carrier = 100e6;
            Ifbw = 100e3;
            Detector = AverageCount = Beeper = TimeBase = PowerOn = 0;
            LegacyPreset();
        }

        /// <summary>Starts listening on 127.0.0.1. Port 0 takes any free port; Port tells which.</summary>
        public void Start(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            thread = new Thread(Serve) { IsBackground = true, Name = "Analyser" };
            thread.Start();
        }

        public void Stop()
        {
            listener.Stop();
            thread.Join();
        }

        void Serve()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
                {
                    return;
                }
                new Thread(() => Session(client)) { IsBackground = true }.Start();
            }
        }

        void Session(TcpClient client)
        {
            using (client)
            {
                try
                {
                    NetworkStream stream = client.GetStream();
                    StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        foreach (string command in line.Split(';'))
                        {
                            byte[] reply = Answer(command.Trim());
                            if (reply == null) continue;
                            stream.Write(BitConverter.GetBytes(reply.Length), 0, 4);
                            stream.Write(reply, 0, reply.Length);
                        }
                    }
                }
                catch (IOException)
                {
                }
            }
        }

        /// <summary>Carries out one command; returns the reply of a query, null for a setting.</summary>
        public byte[] Answer(string command)
        {
            lock (Log) Log.Add(command);
            Console.WriteLine(command);
            int space = command.IndexOf(' ');
            string verb = (space < 0 ? command : command.Substring(0, space)).ToLowerInvariant();
            string arg = space < 0 ? "" : command.Substring(space + 1).Trim();
            lock (this)
            {
                // The other measurement modes and the file store (Instrument.*.cs) answer first.
                byte[] reply = null;
                if (Spectrum(verb, arg, ref reply) || Cat(verb, arg, ref reply) || Legacy(verb, arg, ref reply) || Storage(verb, arg, ref reply))
                    return reply;
                switch (verb)
                {
                    case "*idn?": return Text("Stand-in,HY3," + Serial + "," + Firmware);
                    case "system:options?": return Text(Options);
                    case "system:firmware?": return Text(Firmware);
                    case "system:mode?": return Text(Mode.ToString());
                    case "debug:pc:allpara?": return Block();
                    case "system:mode": Mode = int.Parse(arg); break;
                    case "system:preset": Preset(); break;
                    case "mmemory:load": Load(arg); break;
                    case ":demod:carrier:frequency": Carrier = Number(arg); break;
                    case ":demod:ifbw": Ifbw = Number(arg); break;
                    case ":demod:detector": Detector = arg.ToUpperInvariant().StartsWith("SAMP") ? 1 : 0; break;
                    case ":demod:average:count": AverageCount = (int)Number(arg); break;
                    case ":system:beeper": Beeper = (int)Number(arg); break;
                    case ":system:timebase": TimeBase = Array.IndexOf(new[] { "INT", "EXT10", "EXT13" }, arg.ToUpperInvariant()); break;
                    case ":system:pon:type": PowerOn = arg.ToUpperInvariant().StartsWith("LAST") ? 1 : 0; break;
                    default: return verb.EndsWith("?") ? Text("ERROR") : null;
                }
            }
            return null;
        }

        /// <summary>
        /// Keeps an imported file ("index,name,base64 bytes") and applies a state (mode and the
        /// AM/FM settings at 400, as in the parameter block), a limit or spectrum state file
        /// (SpectrumLoad), a CAT state file (CatLoad) or a text corrections file.
        /// </summary>
        void Load(string arg)
        {
            string[] a = arg.Split(',');
            byte[] data = Convert.FromBase64String(a[2]);
            Files[a[1]] = data;
            if (SpectrumLoad(int.Parse(a[0]), data) || CatLoad(data)) return;
            string ext = Path.GetExtension(a[1]).ToUpperInvariant();
            if (ext == ".STA")
            {
                Mode = BitConverter.ToInt32(data, 0);
                Carrier = BitConverter.ToDouble(data, 404);
                Ifbw = BitConverter.ToDouble(data, 412);
                Detector = BitConverter.ToInt32(data, 420);
                AverageCount = BitConverter.ToInt16(data, 424);
                Beeper = BitConverter.ToInt16(data, 426);
                TimeBase = BitConverter.ToInt16(data, 428);
                PowerOn = BitConverter.ToInt16(data, 430);
            }
            if (ext == ".STD")
                Channels = Encoding.ASCII.GetString(data).Split('\n').Select(l => l.Trim().Split(',')).Where(c => c.Length == 5 && c[0] != "[DATA]")
                    .Select(c => new[] { Number(c[0]), Number(c[1]), Number(c[2]) }).ToList();
            if (Array.IndexOf(new[] { ".COR", ".ANT", ".CBL", ".OTH", ".AMP" }, ext) < 0) return;
            string[] names = { "ANTENNA", "CABLE", "OTHER", "USER" };
            bool[] on = new bool[4];
            bool enabled = false, inData = false;
            int set = -1;
            List<double[]>[] sets = { new List<double[]>(), new List<double[]>(), new List<double[]>(), new List<double[]>() };
            foreach (string line in Encoding.ASCII.GetString(data).Split('\n'))
            {
                string[] s = line.Trim().TrimEnd(',').Split(',');
                int n = Array.IndexOf(names, s[0].TrimStart('@'));
                if (s[0] == "[DATA]") inData = true;
                else if (s[0] == "@CORRECTIONS") enabled = s[1] == "<ON>";
                else if (n >= 0 && !inData) on[n] = s[1] == "<ON>";
                else if (n >= 0) set = n;
                else if (set >= 0 && s.Length == 2) sets[set].Add(new[] { Number(s[0]), Number(s[1]) });
            }
            corrections = enabled ? sets.Where((t, i) => on[i] && t.Count > 0).ToArray() : new List<double[]>[0];
        }

        /// <summary>The sum of the correction tables at f, each interpolated linearly (held beyond its ends).</summary>
        double Correction(double f)
        {
            double sum = 0;
            foreach (List<double[]> t in corrections)
            {
                int i = t.FindIndex(p => p[0] >= f);
                if (i < 0) sum += t[t.Count - 1][1];
                else if (i == 0) sum += t[0][1];
                else sum += t[i - 1][1] + (t[i][1] - t[i - 1][1]) * (f - t[i - 1][0]) / (t[i][0] - t[i - 1][0]);
            }
            return sum;
        }

        static double Number(string s)
        {
            return double.Parse(s, CultureInfo.InvariantCulture);
        }

        static byte[] Text(string s)
        {
            return Encoding.ASCII.GetBytes(s);
        }

        /// <summary>
        /// The all-parameters block: @0 Int32 mode, @4 "CIDHY34\0\0STA", @32 Int16 version, @34 the
        /// system information (fixed-width strings, GPS, dates) up to 334; @400 the AM/FM block:
        /// Int32 Meas (0 AM, 1 FM), f64 carrier, f64 IF BW, Int32 detector, Int16 average count,
        /// Int16 beeper, time base, power-on mode, f32 carrier power, depth/deviation, rate, SINAD,
        /// carrier offset, THD, Int16 point count, then the demodulated trace as f32 points.
        /// </summary>
        byte[] Block()
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            w.Write(Mode);
            w.Write(Fixed("CIDHY34\0\0STA", 28));
            w.Write((short)6);
            string[] fields = { "RF-0001", "LO-0001", "TG-0001", Serial, "CON-0001", "1.0", "B.01.02", "M.01.03", "D.02.01", "F.01.07", "C.2026.01", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "H0042" };
            int[] widths = { 35, 35, 35, 16, 35, 3, 10, 16, 20, 10, 10, 21, 10 };
            for (int i = 0; i < fields.Length; i++) w.Write(Fixed(fields[i], widths[i]));
            w.Write(15.0);
            w.Write(120.3045);
            w.Write(31.1234);
            w.Write((byte)'N');
            w.Write((byte)'E');
            DateTime now = DateTime.Now;
            for (int k = 0; k < 2; k++)
            {
                w.Write((byte)now.DayOfWeek); w.Write((byte)now.Day); w.Write((byte)now.Month); w.Write((short)now.Year);
                w.Write((byte)(now.Millisecond / 4)); w.Write((byte)now.Second); w.Write((byte)now.Minute); w.Write((byte)now.Hour);
            }
            w.Write(new byte[400 - ms.Length]);
            bool fm = Mode == 8;
            double swing = fm ? Deviation : Depth;
            double noise = 0.02 * Math.Sqrt(Ifbw / 100e3);
            w.Write(fm ? 1 : 0);
            w.Write(Carrier);
            w.Write(Ifbw);
            w.Write(Detector);
            w.Write((short)AverageCount);
            w.Write((short)Beeper); w.Write((short)TimeBase); w.Write((short)PowerOn);
            w.Write((float)(Level + Correction(Carrier) + Jitter(0.1)));
            w.Write((float)(swing * (1 + Jitter(noise))));
            w.Write((float)Rate);
            w.Write((float)(20 * Math.Log10(1 / noise) + Jitter(0.2)));
            w.Write((float)Jitter(50));
            w.Write((float)(0.5 + Jitter(0.05)));
            w.Write((short)461);
            double phase = random.NextDouble() * 2 * Math.PI;
            for (int i = 0; i < 461; i++)
                w.Write((float)(swing * (Math.Sin(2 * Math.PI * Rate * i * 5e-3 / 460 + phase) + Jitter(noise))));
            return ms.ToArray();
        }

        double Jitter(double size)
        {
            return (random.NextDouble() * 2 - 1) * size;
        }

        static byte[] Fixed(string s, int width)
        {
            byte[] b = new byte[width];
            Encoding.ASCII.GetBytes(s, 0, Math.Min(s.Length, width), b, 0);
            return b;
        }
    }
}
