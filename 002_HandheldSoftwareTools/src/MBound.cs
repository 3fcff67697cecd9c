namespace Handheld_Software_Tools
{
    /// <summary>
    /// Axis bounds of a plot: first/last on the X axis, min/max on the Y axis. A value type, so a
    /// copy (cmb = mb) is a backup and Equals compares the four values.
    /// </summary>
    public struct MBound
    {
        public float first;
        public float last;
        public float min;
        public float max;

        public MBound(float first, float last, float min, float max)
        {
            this.first = first;
            this.last = last;
            this.min = min;
            this.max = max;
        }
    }
}
