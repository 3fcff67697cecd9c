/*
 * Declares an ordering enum with four explicit codes, a four-edge position enum, and a delegate
 * taking one int.
 */
using System;

namespace VelsaRio
{
    public enum OrderType
    {
        Name = 0x00,
        Size = 0x01,
        Type = 0x02,
        Time = 0x03
    }

    public enum MagneticPosition
    {
        Left, Top, Right, Bottom
    }

    public delegate void asd(int delta);
}
