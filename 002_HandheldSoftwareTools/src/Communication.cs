using System;
using System.Net.Sockets;

namespace Handheld_Software_Tools
{
    /// <summary>
    /// The link to the instrument. Each transfer opens a connection to the address held in the
    /// settings file ("host:port"), sends one frame (Int32 length, then the bytes) and reads one
    /// frame back.
    /// </summary>
    static class Communication
    {
        /// <summary>
        /// Sends an ASCII command and copies the reply into result, rcount bytes. False when the
        /// instrument cannot be reached.
        /// </summary>
        public static bool GetValueFromDevice(string cmd, ref byte[] result, ref int rcount)
        {
            byte[] reply = Transfer(System.Text.Encoding.ASCII.GetBytes(cmd));
            if (reply == null)
                return false;
            rcount = Math.Min(reply.Length, result.Length);
            Array.Copy(reply, result, rcount);
            return true;
        }

        /// <summary>
        /// Sends a packet (command line, LF, data). Returns the instrument's state: above 0
        /// accepted, 0 refused; -1 when the instrument cannot be reached.
        /// </summary>
        public static int WriteValueToDevice(byte[] data)
        {
            byte[] reply = Transfer(data);
            if (reply == null || reply.Length < 4)
                return -1;
            return BitConverter.ToInt32(reply, 0);
        }

        private static byte[] Transfer(byte[] data)
        {
            try
            {
                string[] address = FileIO.ReadPath("//DeviceAddress/HistoryItem").Split(':');
                using (TcpClient client = new TcpClient(address[0], Convert.ToInt32(address[1])))
                {
                    client.ReceiveTimeout = 10000;
                    NetworkStream stream = client.GetStream();
                    stream.Write(BitConverter.GetBytes(data.Length), 0, 4);
                    stream.Write(data, 0, data.Length);
                    return Read(stream, BitConverter.ToInt32(Read(stream, 4), 0));
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static byte[] Read(NetworkStream stream, int count)
        {
            byte[] buffer = new byte[count];
            int n = 0;
            while (n < count)
            {
                int r = stream.Read(buffer, n, count - n);
                if (r == 0)
                    throw new System.IO.EndOfStreamException();
                n += r;
            }
            return buffer;
        }
    }
}
