// Stand-in for the cable and antenna tester instrument, for testing the program without the device.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace CableTester
{
    /// <summary>
    /// Listens on 127.0.0.1 and answers one transfer per connection. The program sends one frame
    /// (Int32 little-endian length, then the bytes) and gets one frame back.
    /// A query is an ASCII command; the reply is the instrument's answer.
    /// A write is an ASCII command line ending in LF followed by data; the reply is an Int32 state
    /// (1 accepted, 0 refused).
    /// </summary>
    public class Instrument
    {
        readonly Settings settings;
        TcpListener listener;
        Thread thread;

        /// <summary>Every command line received, in order. Lock it while reading from another thread.</summary>
        public List<string> Log { get; } = new List<string>();

        /// <summary>Uploaded traces and cable files by name. Lock it while reading from another thread.</summary>
        public Dictionary<string, byte[]> Store { get; } = new Dictionary<string, byte[]>();

        /// <summary>The 58-byte list records of the stored traces by name, and how many were listed so far.</summary>
        readonly Dictionary<string, byte[]> heads = new Dictionary<string, byte[]>();
        int listed;

        public int Port { get; private set; }

        public Instrument(Settings settings)
        {
            this.settings = settings;
        }

        /// <summary>Starts listening on 127.0.0.1. Port 0 takes any free port; Port tells which.</summary>
        public void Start(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            thread = new Thread(Serve) { IsBackground = true, Name = "CableTester" };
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
                catch (SocketException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                try
                {
                    using (client)
                    {
                        NetworkStream stream = client.GetStream();
                        byte[] request = ReadExactly(stream, BitConverter.ToInt32(ReadExactly(stream, 4), 0));
                        byte[] reply = Answer(request);
                        stream.Write(BitConverter.GetBytes(reply.Length), 0, 4);
                        stream.Write(reply, 0, reply.Length);
                    }
                }
                catch (IOException e)
                {
                    Console.WriteLine("transfer failed: " + e.Message);
                }
            }
        }

        static byte[] ReadExactly(Stream stream, int count)
        {
            byte[] data = new byte[count];
            int done = 0;
            while (done < count)
            {
                int got = stream.Read(data, done, count - done);
                if (got == 0)
                {
                    throw new IOException("connection closed after " + done + " of " + count + " bytes");
                }
                done += got;
            }
            return data;
        }

        /// <summary>Works out the reply payload for one request payload.</summary>
        public byte[] Answer(byte[] request)
        {
            int lf = Array.IndexOf(request, (byte)10);
            bool write = lf >= 0 && lf < request.Length - 1;
            string command = Encoding.ASCII.GetString(request, 0, lf >= 0 ? lf : request.Length).Trim('\r', '\n', '\0', ' ');
            if (write)
            {
                byte[] data = new byte[request.Length - lf - 1];
                Array.Copy(request, lf + 1, data, 0, data.Length);
                Record(command + " (" + data.Length + " data bytes)", command);
                return BitConverter.GetBytes(Write(command, data));
            }
            Record(command, command);
            if (command == "ReadCurTRace?")
            {
                return TraceBuilder.Build(settings, DateTime.Now);
            }
            lock (Store)
            {
                if (command == "ReadTRaceAll?")
                {
                    return List();
                }
                if (command.StartsWith("ReadTRace ") && heads.ContainsKey(command.Substring(10)))
                {
                    // The stored file is the buffer without its 4-byte length prefix: put one back.
                    byte[] data = Store[command.Substring(10)];
                    byte[] reply = new byte[4 + data.Length];
                    BitConverter.GetBytes(reply.Length).CopyTo(reply, 0);
                    data.CopyTo(reply, 4);
                    return reply;
                }
            }
            byte[] error = new byte[9];
            BitConverter.GetBytes(5).CopyTo(error, 0);
            Encoding.ASCII.GetBytes("ERROR").CopyTo(error, 4);
            return error;
        }

        /// <summary>
        /// Stores an uploaded trace ("SendTRace size,mode,name") or cable file ("SendFILE
        /// count,bytes, name") under its name. Returns 1 when stored, 0 when refused.
        /// </summary>
        int Write(string command, byte[] data)
        {
            int space = command.IndexOf(' ');
            string verb = space < 0 ? command : command.Substring(0, space);
            string[] args = space < 0 ? new string[0] : command.Substring(space + 1).Split(',');
            if ((verb != "SendTRace" && verb != "SendFILE") || args.Length != 3 || args[2].Trim() == "")
            {
                return 0;
            }
            if (verb == "SendFILE" && int.TryParse(args[1].Trim(), out int size) && size < data.Length)
            {
                Array.Resize(ref data, size);
            }
            lock (Store)
            {
                Store[args[2].Trim()] = data;
                if (verb == "SendTRace")
                {
                    // Record: name 0-20, type 21-24, mode 32-40, time 41-57 (the trace's own BCD
                    // system date and time, buffer bytes 316-324 less the prefix), NUL padded.
                    byte[] head = new byte[58];
                    string time = string.Format("{0:X2}-{1:X2}-{2:X2} {3:X2}:{4:X2}:{5:X2}", data[315], data[314], data[312], data[320], data[319], data[318]);
                    Encoding.ASCII.GetBytes(args[2].Trim()).CopyTo(head, 0);
                    Encoding.ASCII.GetBytes("TRC").CopyTo(head, 21);
                    Encoding.ASCII.GetBytes(args[1].Trim()).CopyTo(head, 32);
                    Encoding.ASCII.GetBytes(time).CopyTo(head, 41);
                    heads[args[2].Trim()] = head;
                }
            }
            return 1;
        }

        /// <summary>
        /// One page of the stored-trace list: the Int32 byte length of all records, then up to 20
        /// records from where the last page ended; after the last page the list starts again.
        /// </summary>
        byte[] List()
        {
            List<byte[]> all = new List<byte[]>(heads.Values);
            int n = Math.Min(20, all.Count - listed);
            byte[] reply = new byte[4 + 58 * n];
            BitConverter.GetBytes(58 * all.Count).CopyTo(reply, 0);
            for (int i = 0; i < n; i++)
            {
                all[listed + i].CopyTo(reply, 4 + 58 * i);
            }
            listed = listed + n < all.Count ? listed + n : 0;
            return reply;
        }

        void Record(string line, string command)
        {
            lock (Log)
            {
                Log.Add(command);
            }
            Console.WriteLine(line);
            if (settings.LogPath != null)
            {
                File.AppendAllText(settings.LogPath, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + line + Environment.NewLine);
            }
        }
    }
}
