/*
 * Holds one marker's settings and readings as a value struct: mode and function flags, delta
 * settings, X/Y values, point indexes, display strings and noise-marker fields. Assignment copies
 * it, so edits to a copy never reach the original.
 */
namespace VelsaRio
{
    public struct HY_markerstruct
    {
        public int     markertotrace;
        public int     modeFlag;               //marker opreation mode, normal? delta? or off?
        public int     FuncModeFlag;            //mark funcion mode
        public int     refOrDel;               //delta opreation mode
        public int     CentOrSpan;             //delta computing mode
        public int     ReadOut;
        public double  DelRefVal;
        public int     contPkEn;
        public double  MkValX;
        public double  MkValY;
        public double  MkValDelX;
        public double  MkValDelY;
        public int     MkPtX;
        public int     MkPtDelX;
        /// <summary>
        /// The two display strings are references and start null in a default instance, while the
        /// numeric fields start at zero.
        /// </summary>
        public string  MkDispX;
        public string  MkDispY;
        public short   DotFixY;
        public double  FixDelY;
        //Marker noise
        public short   MarkNoiseEN;
        public double  MarkNoisVal;
        public double  FixMarkNoisVal;
        public int     markerRelativeTo;
    }
}
