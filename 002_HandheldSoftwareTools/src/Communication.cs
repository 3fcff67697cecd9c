namespace Handheld_Software_Tools
{
    static class Communication
    {
        public static bool GetValueFromDevice(string cmd, ref byte[] result, ref int rcount) { return false; }
        public static int WriteValueToDevice(byte[] data) { return -1; }
    }
}
