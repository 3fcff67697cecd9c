namespace VelsaRio
{
    using System.Collections;
    /// <summary>
    /// Correction table; points is an untyped ArrayList, so readers must cast each entry.
    /// </summary>
    public struct Correction
    {
        public bool on;		//off or on
        public double step;	//step size
        public ArrayList points;   //Correction data
    }
}
