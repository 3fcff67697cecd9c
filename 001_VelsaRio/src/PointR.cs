namespace VelsaRio
{
    /// <summary>
    /// A point picked on the trace display, sent with AddPointEvent.
    /// </summary>
    public struct PointR
    {
    }
}
