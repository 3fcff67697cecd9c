namespace VelsaRio
{
    /// <summary>
    /// A point of a correction table: X frequency in Hz, Y amplitude in dB.
    /// </summary>
    public struct PointD
    {
        public double X;
        public double Y;

        public PointD(double x, double y)
        {
            X = x;
            Y = y;
        }
    }
}
