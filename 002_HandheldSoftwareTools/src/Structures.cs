/*
 * Defines plain data types for the tool and ways to compare them. TransPara copies five strings
 * from an array by position, and TraceLocation holds a rectangle as four integers. InfoStruct is a
 * large value-type record of test settings, device details, markers and limits; its Equals checks
 * a fixed subset of those fields in order, with tolerant comparison for floats. Antenna is a small
 * mutable holder whose constructor leaves its strings and list non-null. The three comparer
 * classes sort FileHead objects by one field each, for use with the non-generic sort APIs.
 */
using System;
using System.Collections.Generic;
using System.Collections;

#pragma warning disable 168
#pragma warning restore 169

namespace Handheld_Software_Tools
{
    /// <summary>
    /// Holds five text values whose meaning comes only from their position in the source array.
    /// </summary>
    public struct TransPara
    {
        public string CableName;
        public string PV;
        public string IL;
        public string Frequency;
        public string description;
        /// <summary>
        /// The array must have at least five elements: index 0 goes to CableName, then PV, IL,
        /// Frequency, and index 4 to description. A shorter array throws IndexOutOfRangeException
        /// and a null array throws NullReferenceException. Elements past index 4 are ignored.
        /// </summary>
        public TransPara(string[] s)
        {
            CableName = s[0];
            PV = s[1];
            IL = s[2];
            Frequency = s[3];
            description = s[4];
        }
    }
    /// <summary>
    /// A rectangle given as left and top edges plus a size, all in whole units.
    /// </summary>
    public struct TraceLocation
    {
        public int left;
        public int top;
        public int width;
        public int height;
        /// <summary>
        /// The parameters come in the same order as the fields, so the call reads as left, top,
        /// width, height.
        /// </summary>
        public TraceLocation(int left, int top, int width, int height)
        {
            this.left = left;
            this.top = top;
            this.width = width;
            this.height = height;
        }
    }

    /// <summary>
    /// This is a struct, so assigning it copies every field; string fields still share the same
    /// string instances. Equals is overridden below and covers most fields but not all of them.
    /// </summary>
    public struct InfoStruct
    {
        public string DBName;
        public int Id;
        public string TestPattern;
        public string FileName;
        public string TestTime;
        public string TestDate;
        public string Pre;
        public string Operator;
        public string FirmwareVersion;

        public string FileFormatVersion;
        public string SN;
        public string TestDomain;
        public string DisplayMode;
        public string TraceType;
        public float DistanceRangeD1;
        public float DistanceRangeD2;
        public float FrequencyRangeF1;
        public float FrequencyRangeF2;
        public bool CALStarus;

        public string CableName;
        public float InsertLoss;
        public float Velocity;
        public string Windows;
        public bool Marker1Status;
        public float Marker1Value;
        public bool Marker2Status;
        public float Marker2Value;
        public bool Marker3Status;
        public float Marker3Value;
        public bool Marker4Status;

        public float Marker4Value;
        public bool Marker5Status;
        public float Marker5Value;
        public bool Marker6Status;
        public float Marker6Value;
        public int LimitStatus;
        public bool SigLimitStatus;
        public float SigLimitValue;
        /// <summary>
        /// This second single-limit pair is not compared by Equals. Two records that differ only
        /// here are treated as equal.
        /// </summary>
        public bool SigLimitStatus1;
        public float SigLimitValue1;
        public bool MultLimit1Status;

        public float MultLimit1StartX;
        public float MultLimit1StartY;
        public float MultLimit1StopX;
        public float MultLimit1StopY;
        public bool MultLimit2Status;
        public float MultLimit2StartX;
        public float MultLimit2StartY;
        public float MultLimit2StopX;
        public float MultLimit2StopY;
        public bool MultLimit3Status;
        public float MultLimit3StartX;

        public float MultLimit3StartY;
        public float MultLimit3StopX;
        public float MultLimit3StopY;
        public bool MultLimit4Status;
        public float MultLimit4StartX;
        public float MultLimit4StartY;
        public float MultLimit4StopX;
        public float MultLimit4StopY;
        public bool MultLimit5Status;
        public float MultLimit5StartX;
        public float MultLimit5StartY;

        public float MultLimit5StopX;
        public float MultLimit5StopY;
        public bool MultLimit6Status;
        public float MultLimit6StartX;
        public float MultLimit6StartY;
        public float MultLimit6StopX;
        public float MultLimit6StopY;
        public bool MultLimit7Status;
        public float MultLimit7StartX;
        public float MultLimit7StartY;
        public float MultLimit7StopX;

        public float MultLimit7StopY;
        public bool MultLimit8Status;
        public float MultLimit8StartX;
        public float MultLimit8StartY;
        public float MultLimit8StopX;
        public float MultLimit8StopY;
        public bool MultLimit9Status;
        public float MultLimit9StartX;
        public float MultLimit9StartY;
        public float MultLimit9StopX;
        public float MultLimit9StopY;

        public bool MultLimit10Status;
        public float MultLimit10StartX;
        public float MultLimit10StartY;
        public float MultLimit10StopX;
        public float MultLimit10StopY;
        public float AverageCableLoss;
        public string CW;
        public int Resolution;
        public string CableType;
        public string LinkPort;

        /// <summary>
        /// Each of the six delta markers has an on flag and two indices. Equals compares all three
        /// values exactly.
        /// </summary>
        public bool zDeltaMarker1Flag;
        public int zDeltaMarker1FrontIndex;
        public int zDeltaMarker1BackIndex;
        public bool zDeltaMarker2Flag;
        public int zDeltaMarker2FrontIndex;
        public int zDeltaMarker2BackIndex;
        public bool zDeltaMarker3Flag;
        public int zDeltaMarker3FrontIndex;
        public int zDeltaMarker3BackIndex;
        public bool zDeltaMarker4Flag;
        public int zDeltaMarker4FrontIndex;

        public int zDeltaMarker4BackIndex;
        public bool zDeltaMarker5Flag;
        public int zDeltaMarker5FrontIndex;
        public int zDeltaMarker5BackIndex;
        public bool zDeltaMarker6Flag;
        public int zDeltaMarker6FrontIndex;
        public int zDeltaMarker6BackIndex;
        public float zMagitudeRange1;
        public float zMagitudeRange2;
        public string zMtitle;
        public bool zUnit;

        public string Company;
        public string Telephone;
        public string Email;
        public string Sitename;

        /// <summary>
        /// Equals compares nothing from here to the end of the field list. Version strings, GPS
        /// data, device times and dates, and the flags below do not affect equality.
        /// </summary>
        public string Fversion;
        public short fileversion;
        public string rfno;
        public string lono;
        public string tgno;
        public string consn;
        public string cbversion;
        public string bspversion;
        public string mcuversion;
        public string dspversion;
        public string fpgaversion;

        public string rfcalversion;
        public string compiletime;
        public string hostid;
        public double gpsmsl;
        public double gpslongitude;
        public double gpslatitude;
        public byte gpsns;
        public byte gpsew;
        public DevTime systime;
        public DevDate sysdate;

        public DevTime gpstime;
        public DevDate gpsdate;
        public byte GPSInfoEn;
        public byte Speakervol;
        public string MainSNStr;
        public int CaledTypeFlag;
        public byte DataToMemFlag;
        public short limitpatch;

        /// <summary>
        /// Compares two floats with a tolerance. Exact equality wins at once. If either value is
        /// zero, the values match when they differ by less than about 0.0001 absolute. Otherwise
        /// they match when their ratio is within 0.9999 of one. If either value is NaN, every test
        /// fails, so NaN never matches, not even itself.
        /// </summary>
        private bool Sequals(float a,float b)
        {
            if (a == b) return true;
            else
            {
                // Ordering the pair so that m >= n lets each branch below assume which value is
                // larger and avoid taking absolute values.
                float m = Math.Max(a, b);
                float n = Math.Min(a, b);
                // When m is zero, n is zero or negative, so m - n equals the size of n. For
                // example, 0 and -0.00005 give 0.00005 and match, while 0 and -0.001 do not.
                if (m == 0)
                {
                    if (m - n < 0.0001) return true;
                    else return false;
                }
                else
                {
                    // Here m is positive and n is zero, so the test is on m alone. For example,
                    // 0.00008 and 0 match, while 0.0002 and 0 do not.
                    if (n == 0)
                    {
                        if (m > 0.0001) return false;
                        else return true;
                    }
                    // The ratio test covers the remaining cases. 1000 and 999.95 give 0.99995,
                    // which matches; 1000 and 999.8 give 0.9998, which does not. If the signs
                    // differ, the ratio is negative and never matches. If both values are
                    // negative, m / n is the ratio of the smaller size to the larger.
                    if (Math.Min(n / m, m / n) > 0.9999) return true;
                    else return false;
                }
            }
        }

        /// <summary>
        /// Returns the default ValueType hash. That hash does not use the subset of fields or the
        /// float tolerance that Equals relies on.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// The argument is unboxed straight to InfoStruct. Any other type throws
        /// InvalidCastException, and null throws NullReferenceException. Checks run in field order
        /// and return false at the first mismatch.
        /// </summary>
        public override bool Equals(object obje)
        {
            InfoStruct infostru = (InfoStruct)obje;
            // String fields are compared with the instance Equals, which is ordinal and
            // case-sensitive. A null string on this record throws, while a null string on the
            // other record simply returns false.
            if (!DBName.Equals(infostru.DBName)) return false;
            if (Id != infostru.Id) return false;
            if (!TestPattern.Equals(infostru.TestPattern)) return false;
            if (!FileName.Equals(infostru.FileName)) return false;
            if (!TestTime.Equals(infostru.TestTime)) return false;
            if (!TestDate.Equals(infostru.TestDate)) return false;
            if (!Pre.Equals(infostru.Pre)) return false;
            if (!Operator.Equals(infostru.Operator)) return false;
            if (!FirmwareVersion.Equals(infostru.FirmwareVersion)) return false;
            if (!FileFormatVersion.Equals(infostru.FileFormatVersion)) return false;
            if (!SN.Equals(infostru.SN)) return false;
            if (!TestDomain.Equals(infostru.TestDomain)) return false;
            if (!DisplayMode.Equals(infostru.DisplayMode)) return false;
            if (!TraceType.Equals(infostru.TraceType)) return false;
            // All float fields go through Sequals, so small rounding differences in ranges, losses
            // and limits still count as equal.
            if (!Sequals(DistanceRangeD1, infostru.DistanceRangeD1)) return false;
            if (!Sequals(DistanceRangeD2, infostru.DistanceRangeD2)) return false;
            if (!Sequals(FrequencyRangeF1, infostru.FrequencyRangeF1)) return false;
            if (!Sequals(FrequencyRangeF2, infostru.FrequencyRangeF2)) return false;
            // Booleans and integers such as status flags, Id and Resolution must match exactly.
            if (CALStarus != infostru.CALStarus) return false;
            if (!CableName.Equals(infostru.CableName)) return false;
            if (!Sequals(InsertLoss, infostru.InsertLoss)) return false;
            if (!Sequals(Velocity, infostru.Velocity)) return false;
            if (!Windows.Equals(infostru.Windows)) return false;
            if (Marker1Status != infostru.Marker1Status) return false;
            if (!Sequals(Marker1Value, infostru.Marker1Value)) return false;
            if (Marker2Status != infostru.Marker2Status) return false;
            if (!Sequals(Marker2Value, infostru.Marker2Value)) return false;
            if (Marker3Status != infostru.Marker3Status) return false;
            if (!Sequals(Marker3Value, infostru.Marker3Value)) return false;
            if (Marker4Status != infostru.Marker4Status) return false;
            if (!Sequals(Marker4Value, infostru.Marker4Value)) return false;
            if (Marker5Status != infostru.Marker5Status) return false;
            if (!Sequals(Marker5Value, infostru.Marker5Value)) return false;
            if (Marker6Status != infostru.Marker6Status) return false;
            if (!Sequals(Marker6Value, infostru.Marker6Value)) return false;
            if (LimitStatus != infostru.LimitStatus) return false;
            if (SigLimitStatus != infostru.SigLimitStatus) return false;
            // Only the first single-limit pair is checked here. SigLimitStatus1 and SigLimitValue1
            // are skipped.
            if (!Sequals(SigLimitValue, infostru.SigLimitValue)) return false;
            // Each of the ten multi-segment limits has a status plus a start point and a stop
            // point. All five values take part in equality.
            if (MultLimit1Status != infostru.MultLimit1Status) return false;
            if (!Sequals(MultLimit1StartX, infostru.MultLimit1StartX)) return false;
            if (!Sequals(MultLimit1StartY, infostru.MultLimit1StartY)) return false;
            if (!Sequals(MultLimit1StopX, infostru.MultLimit1StopX)) return false;
            if (!Sequals(MultLimit1StopY, infostru.MultLimit1StopY)) return false;
            if (MultLimit2Status != infostru.MultLimit2Status) return false;
            if (!Sequals(MultLimit2StartX, infostru.MultLimit2StartX)) return false;
            if (!Sequals(MultLimit2StartY, infostru.MultLimit2StartY)) return false;
            if (!Sequals(MultLimit2StopX, infostru.MultLimit2StopX)) return false;
            if (!Sequals(MultLimit2StopY, infostru.MultLimit2StopY)) return false;
            if (MultLimit3Status != infostru.MultLimit3Status) return false;
            if (!Sequals(MultLimit3StartX, infostru.MultLimit3StartX)) return false;
            if (!Sequals(MultLimit3StartY, infostru.MultLimit3StartY)) return false;
            if (!Sequals(MultLimit3StopX, infostru.MultLimit3StopX)) return false;
            if (!Sequals(MultLimit3StopY, infostru.MultLimit3StopY)) return false;
            if (MultLimit4Status != infostru.MultLimit4Status) return false;
            if (!Sequals(MultLimit4StartX, infostru.MultLimit4StartX)) return false;
            if (!Sequals(MultLimit4StartY, infostru.MultLimit4StartY)) return false;
            if (!Sequals(MultLimit4StopX, infostru.MultLimit4StopX)) return false;
            if (!Sequals(MultLimit4StopY, infostru.MultLimit4StopY)) return false;
            if (MultLimit5Status != infostru.MultLimit5Status) return false;
            if (!Sequals(MultLimit5StartX, infostru.MultLimit5StartX)) return false;
            if (!Sequals(MultLimit5StartY, infostru.MultLimit5StartY)) return false;
            if (!Sequals(MultLimit5StopX, infostru.MultLimit5StopX)) return false;
            if (!Sequals(MultLimit5StopY, infostru.MultLimit5StopY)) return false;
            if (MultLimit6Status != infostru.MultLimit6Status) return false;
            if (!Sequals(MultLimit6StartX, infostru.MultLimit6StartX)) return false;
            if (!Sequals(MultLimit6StartY, infostru.MultLimit6StartY)) return false;
            if (!Sequals(MultLimit6StopX, infostru.MultLimit6StopX)) return false;
            if (!Sequals(MultLimit6StopY, infostru.MultLimit6StopY)) return false;
            if (MultLimit7Status != infostru.MultLimit7Status) return false;
            if (!Sequals(MultLimit7StartX, infostru.MultLimit7StartX)) return false;
            if (!Sequals(MultLimit7StartY, infostru.MultLimit7StartY)) return false;
            if (!Sequals(MultLimit7StopX, infostru.MultLimit7StopX)) return false;
            if (!Sequals(MultLimit7StopY, infostru.MultLimit7StopY)) return false;
            if (MultLimit8Status != infostru.MultLimit8Status) return false;
            if (!Sequals(MultLimit8StartX, infostru.MultLimit8StartX)) return false;
            if (!Sequals(MultLimit8StartY, infostru.MultLimit8StartY)) return false;
            if (!Sequals(MultLimit8StopX, infostru.MultLimit8StopX)) return false;
            if (!Sequals(MultLimit8StopY, infostru.MultLimit8StopY)) return false;
            if (MultLimit9Status != infostru.MultLimit9Status) return false;
            if (!Sequals(MultLimit9StartX, infostru.MultLimit9StartX)) return false;
            if (!Sequals(MultLimit9StartY, infostru.MultLimit9StartY)) return false;
            if (!Sequals(MultLimit9StopX, infostru.MultLimit9StopX)) return false;
            if (!Sequals(MultLimit9StopY, infostru.MultLimit9StopY)) return false;
            if (MultLimit10Status != infostru.MultLimit10Status) return false;
            if (!Sequals(MultLimit10StartX, infostru.MultLimit10StartX)) return false;
            if (!Sequals(MultLimit10StartY, infostru.MultLimit10StartY)) return false;
            if (!Sequals(MultLimit10StopX, infostru.MultLimit10StopX)) return false;
            if (!Sequals(MultLimit10StopY, infostru.MultLimit10StopY)) return false;
            // AverageCableLoss sits among the exact checks but uses the same float tolerance as
            // the other float fields.
            if (!Sequals(AverageCableLoss, infostru.AverageCableLoss)) return false;
            if (!CW.Equals(infostru.CW)) return false;
            if (Resolution != infostru.Resolution) return false;
            if (!CableType.Equals(infostru.CableType)) return false;
            if (!LinkPort.Equals(infostru.LinkPort)) return false;
            if (zDeltaMarker1Flag != infostru.zDeltaMarker1Flag) return false;
            if (zDeltaMarker1FrontIndex != infostru.zDeltaMarker1FrontIndex) return false;
            if (zDeltaMarker1BackIndex != infostru.zDeltaMarker1BackIndex) return false;
            if (zDeltaMarker2Flag != infostru.zDeltaMarker2Flag) return false;
            if (zDeltaMarker2FrontIndex != infostru.zDeltaMarker2FrontIndex) return false;
            if (zDeltaMarker2BackIndex != infostru.zDeltaMarker2BackIndex) return false;
            if (zDeltaMarker3Flag != infostru.zDeltaMarker3Flag) return false;
            if (zDeltaMarker3FrontIndex != infostru.zDeltaMarker3FrontIndex) return false;
            if (zDeltaMarker3BackIndex != infostru.zDeltaMarker3BackIndex) return false;
            if (zDeltaMarker4Flag != infostru.zDeltaMarker4Flag) return false;
            if (zDeltaMarker4FrontIndex != infostru.zDeltaMarker4FrontIndex) return false;
            if (zDeltaMarker4BackIndex != infostru.zDeltaMarker4BackIndex) return false;
            if (zDeltaMarker5Flag != infostru.zDeltaMarker5Flag) return false;
            if (zDeltaMarker5FrontIndex != infostru.zDeltaMarker5FrontIndex) return false;
            if (zDeltaMarker5BackIndex != infostru.zDeltaMarker5BackIndex) return false;
            if (zDeltaMarker6Flag != infostru.zDeltaMarker6Flag) return false;
            if (zDeltaMarker6FrontIndex != infostru.zDeltaMarker6FrontIndex) return false;
            if (zDeltaMarker6BackIndex != infostru.zDeltaMarker6BackIndex) return false;
            // The two magnitude range bounds use the float tolerance, while the title string and
            // the unit flag must match exactly.
            if (!Sequals(zMagitudeRange1, infostru.zMagitudeRange1)) return false;
            if (!Sequals(zMagitudeRange2, infostru.zMagitudeRange2)) return false;
            if (!zMtitle.Equals(infostru.zMtitle)) return false;
            if (zUnit != infostru.zUnit) return false;
            // The contact and site strings are the last fields compared. A null value in any of
            // them on this record throws here, as with the earlier strings.
            if (!Company.Equals(infostru.Company)) return false;
            if (!Telephone.Equals(infostru.Telephone)) return false;
            if (!Email.Equals(infostru.Email)) return false;
            if (!Sitename.Equals(infostru.Sitename)) return false;
            
            // This line is reached only when every compared field matched. The device, GPS and
            // version fields declared after Sitename never affect the result.
            return true;
        }
    }

    /// <summary>
    /// A mutable reference type, so copies share a single instance, unlike the structs above.
    /// </summary>
    public class Antenna
    {
        public int AntennaNum;
        public string AntennaName;
        public string Description;
        /// <summary>
        /// The list is untyped and accepts any object. Code that reads it must cast each element to
        /// the type it expects.
        /// </summary>
        public ArrayList info;

        /// <summary>
        /// Starting both strings as empty and the list as empty means callers can use them without
        /// null checks. AntennaNum keeps its default of zero.
        /// </summary>
        public Antenna()
        {
            AntennaName = "";
            Description = "";
            info = new ArrayList();
        }
    }

    /// <summary>
    /// Sorts FileHead objects by name, following whatever ordering that field's CompareTo defines.
    /// </summary>
    public class NameCompare : IComparer
    {
        public int Compare(Object x, Object y)
        {
            // Both arguments are cast to FileHead, so a list holding any other type throws
            // InvalidCastException during the sort. The sign of the result decides the order:
            // negative puts x first.
            return ((FileHead)x).name.CompareTo(((FileHead)y).name);
        }
    }

    /// <summary>
    /// Same pattern as NameCompare, but keyed on the mode field.
    /// </summary>
    public class ModeCompare : IComparer
    {
        public int Compare(Object x, Object y)
        {
            // A zero result leaves the relative order of two elements to the sort algorithm, which
            // for ArrayList.Sort is not guaranteed to be stable.
            return ((FileHead)x).mode.CompareTo(((FileHead)y).mode);
        }
    }

    /// <summary>
    /// Same pattern again, keyed on the time field. Ascending CompareTo order puts earlier values
    /// first, assuming that field's comparison runs in time order.
    /// </summary>
    public class TimeCompare : IComparer
    {
        public int Compare(Object x, Object y)
        {
            // As with the other comparers, any element that is not a FileHead makes this cast
            // throw during the sort.
            return ((FileHead)x).time.CompareTo(((FileHead)y).time);
        }
    }
}
