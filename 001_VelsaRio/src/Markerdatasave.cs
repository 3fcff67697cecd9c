using System;

namespace VelsaRio

{
    /// <summary>
    /// Marker state; point coordinates are Int16 while X values are doubles.
    /// </summary>
    public struct markerstruct
    {
        public Int16 markertotrace;
        public Int16 markertotracemode;      // To issue a command to reflect the mode of trace?
        public Int16 modeFlag;               //marker opreation mode, normal? delta? or off?
        public Int16 refOrDel;               //delta opreation mode
        public Int16 CentOrSpan;             //delta computing mode
        public double DotX;
        public Int16 DotY;
        public double DotDelX;
        public Int16 DotDelY;
        public Int16 DotFixX;
        public Int16 DotFixY;
        public double FixDelY;
        //Marker noise
        public Int16 MarkNoiseEN;
        public double MarkNoisVal;
        public double FixMarkNoisVal;

    }

    /// <summary>
    /// Pairs a mode with its TpbInfor details.
    /// </summary>
    public struct TPB
    {
        public int mode;
        public TpbInfor infor;
    }

}
