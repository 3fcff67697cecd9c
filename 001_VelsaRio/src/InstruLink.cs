using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace VelsaRio
{
    /// <summary>
    /// Link to the HY instruments. Open gives an int handle (0: no instrument answers at the
    /// address "host:port", taken from device.xml //instrument/item).
    /// Framing: a command is one ASCII line ending in LF; a query (a command containing '?') is
    /// answered with an Int32 little-endian byte count followed by the bytes, other commands get no
    /// answer. Replies are handed on as text, one char per byte (Latin-1), so binary blocks keep
    /// their bytes. Each exchange holds the session's command mutex.
    /// </summary>
    public static class InstruLink
    {
        class Session
        {
            public TcpClient Client;
            public string Address;
            public Mutex CMDMUTEX = new Mutex();
        }

        static readonly Dictionary<int, Session> sessions = new Dictionary<int, Session>();
        static int last;
        static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

        public static int Open(string address)
        {
            string[] part = address.Split(':');
            TcpClient client = new TcpClient();
            try
            {
                client.Connect(part[0], Convert.ToInt32(part[1]));
            }
            catch (SocketException)
            {
                client.Close();
                return 0;
            }
            client.ReceiveTimeout = 5000;
            lock (sessions)
            {
                sessions[++last] = new Session { Client = client, Address = address };
                return last;
            }
        }

        public static void Close(int handle)
        {
            lock (sessions)
            {
                sessions[handle].Client.Close();
                sessions.Remove(handle);
            }
        }

        /// <summary>
        /// Handles of the open sessions and their addresses.
        /// </summary>
        public static Dictionary<int, string> Connections()
        {
            Dictionary<int, string> list = new Dictionary<int, string>();
            lock (sessions)
            {
                foreach (KeyValuePair<int, Session> s in sessions)
                    list[s.Key] = s.Value.Address;
            }
            return list;
        }

        public static void Write(int handle, string cmd)
        {
            Exchange(handle, cmd, false);
        }

        public static string Query(int handle, string cmd)
        {
            return Exchange(handle, cmd, true);
        }

        static string Exchange(int handle, string cmd, bool reply)
        {
            Session s;
            lock (sessions) s = sessions[handle];
            s.CMDMUTEX.WaitOne();
            try
            {
                NetworkStream stream = s.Client.GetStream();
                byte[] line = Encoding.ASCII.GetBytes(cmd + "\n");
                stream.Write(line, 0, line.Length);
                if (!reply) return null;
                byte[] data = Read(stream, BitConverter.ToInt32(Read(stream, 4), 0));
                return Latin1.GetString(data);
            }
            finally
            {
                s.CMDMUTEX.ReleaseMutex();
            }
        }

        static byte[] Read(Stream stream, int count)
        {
            byte[] data = new byte[count];
            for (int done = 0, got; done < count; done += got)
            {
                got = stream.Read(data, done, count - done);
                if (got == 0) throw new IOException("link closed");
            }
            return data;
        }

        /// <summary>
        /// The bytes of a reply returned as text.
        /// </summary>
        public static byte[] Bytes(string reply)
        {
            return Latin1.GetBytes(reply);
        }
    }
}
