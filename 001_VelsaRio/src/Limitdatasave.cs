/*
 * Defines value structs for a limit line: Int16 enable, mode and result flags, a margin value, and
 * a point array, null by default, whose entries hold frequency, amplitude and two flags.
 */
using System;

namespace VelsaRio
{
    public struct Limitstruct
    {
        public Int16 pointn;
        public Int16 limitTypeMode;
        public Int16 limitEn;
        public Int16 testLimitEn;
        public double marginLimitValue;
        public Int16 marginLimitEn;
        public Int16 testLimitResult;
        public Int16 pointNumber;
        public pointstruct[] point;
    }

    public struct pointstruct
    {
        public double freq;
        public double amp;
        public Int16 connectEn;
        public Int16 flag; //for limitline
    }

}
