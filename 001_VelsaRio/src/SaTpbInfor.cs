/*
 * Holds the limit settings for three measurement modes (a base spectrum-analyzer set and two
 * subclasses that each add two more limit pairs) and moves them between a settings panel, a binary
 * stream and a baseline used to detect edits. Store copies panel values in and Update pushes them
 * back out. Read and Write each call the base first and then handle their own block, so the stream
 * holds the base fields followed by the subclass fields. After each layer Write patches a running
 * paraLength at paraStart, and each subclass adds its own byte count to the total the base left.
 * CheckChange compares every field with a baseline that the constructors and UpdateChange set, and
 * each factory returns a new instance of its class.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// Abstract creator whose subclasses each return a new, default-initialised instance of one
    /// template class.
    /// </summary>
    public abstract class TpbInforFactory
    {
        public abstract TpbInfor GetTpbInfor();
    }

    //------------------spectrum analyzer template infor--------------------------
    public class SaTpbInfor : TpbInfor
    {
        /// <summary>
        /// marker1 gates lowerValue1/upperValue1, whose unit is xunit; marker2 gates
        /// lowerValue2/upperValue2, whose unit is unit. A pair whose flag is off is neither written
        /// nor read.
        /// </summary>
        protected bool marker1;
        protected bool marker2;
        protected int unit;
        protected int xunit;
        protected double lowerValue1;
        protected double lowerValue2;
        protected double upperValue1;
        protected double upperValue2;

        //begin:added on 20110409  v2.0.0.0
        private bool imarker1;
        /// <summary>
        /// These i-prefixed copies are the baseline CheckChange compares against; only the
        /// constructor and UpdateChange assign them.
        /// </summary>
        private bool imarker2;
        private int iunit;
        private int ixunit;
        private double ilowerValue1;
        private double ilowerValue2;
        private double iupperValue1;
        private double iupperValue2;
        //end: added on 20110409  v2.0.0.0

        #region Constructor
        public SaTpbInfor()
        {
            // CheckFormat expects this mode value in the first four bytes of a buffer; subclass
            // constructors overwrite it after this constructor has run.
            mode = (int)MeasuringMode.SpectrumAnalyzer;

            marker1 = false;
            marker2 = false;
            unit = 0;
            xunit = 3;
            lowerValue1 = 0;
            lowerValue2 = 0;
            upperValue1 = 1000000000;
            upperValue2 = 1;

            //begin:added on 20110409  v2.0.0.0
            imarker1 = marker1;
            // Copying the defaults into the baseline makes a new object compare as unchanged, as
            // far as these fields go.
            imarker2 = marker2;
            iunit = unit;
            ixunit = xunit;
            ilowerValue1 = lowerValue1;
            ilowerValue2 = lowerValue2;
            iupperValue1 = upperValue1;
            iupperValue2 = upperValue2;
            //end: added on 20110409  v2.0.0.0
        }
        #endregion

        #region Implements
        /// <summary>
        /// The cast throws InvalidCastException when ti is not a SaTpbInfor. The baseline fields
        /// are not copied, so the copy's CheckChange compares the new values with this object's own
        /// baseline until UpdateChange runs.
        /// </summary>
        public override void Clone(TpbInfor ti)
        {
            base.Clone(ti);

            SaTpbInfor sti = (SaTpbInfor)ti;

            marker1 = sti.marker1;
            marker2 = sti.marker2;
            unit = sti.unit;
            xunit = sti.xunit;
            lowerValue1 = sti.lowerValue1;
            lowerValue2 = sti.lowerValue2;
            upperValue1 = sti.upperValue1;
            upperValue2 = sti.upperValue2;
        }

        /// <summary>
        /// Each class returns its own panel type, and its Store and Update cast the panel they
        /// receive back to that same type.
        /// </summary>
        public override LimitsPanel CreateParaPanel()
        {
            return new SaLimitsPanel();
        }

        /// <summary>
        /// Pulls the panel's current values into the fields without touching the baseline; the cast
        /// throws if ucl is not a SaLimitsPanel, and the subclasses depend on this because they
        /// call this method first.
        /// </summary>
        public override void Store(UserControl ucl)
        {
            SaLimitsPanel slp = (SaLimitsPanel)ucl;

            marker1 = slp.Marker1Flag;
            marker2 = slp.Marker2Flag;
            unit = slp.AmpUnit;
            xunit = slp.FreqUnit;
            lowerValue1 = slp.LowerValue1;
            lowerValue2 = slp.LowerValue2;
            upperValue1 = slp.UpperValue1;
            upperValue2 = slp.UpperValue2;
        }

        /// <summary>
        /// Reverse of Store: writes each field into the panel, leaving the baseline as it is.
        /// </summary>
        public override void Update(UserControl ucl)
        {
            SaLimitsPanel slp = (SaLimitsPanel)ucl;

            slp.Marker1Flag = marker1;
            slp.Marker2Flag = marker2;
            slp.AmpUnit = unit;
            slp.FreqUnit = xunit;
            slp.LowerValue1 = lowerValue1;
            slp.LowerValue2 = lowerValue2;
            slp.UpperValue1 = upperValue1;
            slp.UpperValue2 = upperValue2;
        }

        public override bool CheckFormat(byte[] buffer)
        {
            // Sixteen bytes cover a four-byte mode number plus the twelve-byte header name checked
            // below.
            if (buffer.Length < 16)
                return false;

            // BitConverter uses the machine's byte order. The value must equal this object's own
            // mode, so a subclass instance accepts only buffers for its mode.
            Int32 v = BitConverter.ToInt32(buffer, 0);      //模式数据

            if (v != mode)
                return false;

            #region 检查头结构名称
            string hd = "";

            // Each of bytes 4 to 15 becomes one char. The header passes only if both fixed markers
            // appear somewhere in those twelve characters, at any offset.
            for (int i = 0; i < 12; i++)
                hd += (char)buffer[i + 4];

            if (!hd.Contains("CIDHY34") || !hd.Contains("STA"))
                return false;
            #endregion

            return true;
        }

        /// <summary>
        /// Reads this class's block directly after whatever base.Read consumes, in the same order
        /// Write produced it.
        /// </summary>
        public override void Read(Stream sm)
        {
            if (sm == null)
                return;

            byte[] bytevalue = new byte[8];

            base.Read(sm);

            // Skips the four bytes Write leaves with Position += 4; their content is not used.
            sm.Read(bytevalue, 0, 4);

            //读取测量结果第二线
            marker2 = (sm.ReadByte() > 0);

            // The second pair comes before the first, as in Write. Any flag byte above zero counts
            // as enabled, and the -1 that ReadByte returns at end of stream counts as disabled.
            // With a flag off no doubles follow and the fields keep their previous values.
            if (marker2)
            {
                sm.Read(bytevalue, 0, 8);
                lowerValue2 = BitConverter.ToDouble(bytevalue, 0);

                sm.Read(bytevalue, 0, 8);
                upperValue2 = BitConverter.ToDouble(bytevalue, 0);
            }

            //读取测量结果第一线
            marker1 = (sm.ReadByte() > 0);

            if (marker1)
            {
                sm.Read(bytevalue, 0, 8);
                lowerValue1 = BitConverter.ToDouble(bytevalue, 0);

                sm.Read(bytevalue, 0, 8);
                upperValue1 = BitConverter.ToDouble(bytevalue, 0);
            }

            //可拓展参数预留
            unit = sm.ReadByte(); xunit = sm.ReadByte(); sm.ReadByte(); sm.ReadByte(); sm.ReadByte();
            // Together with the line above, this consumes ten reserved bytes. Only the first two
            // carry data (unit and xunit), and they must be read before the conversions below can
            // run.
            sm.ReadByte(); sm.ReadByte(); sm.ReadByte(); sm.ReadByte(); sm.ReadByte();
            // The limits were stored in dBm and Hz: back to the units they were entered in.
            if (marker2) { lowerValue2 = CommFunctions.DbmToOtherUnit(lowerValue2, unit, 0); upperValue2 = CommFunctions.DbmToOtherUnit(upperValue2, unit, 0); }
            // Frequency limits are divided by GetFreqValue(1, xunit), treated as the per-unit
            // factor; with a factor of 1000, a stored 2000 comes back as 2. Only enabled pairs are
            // converted, as only enabled pairs were written.
            if (marker1) { lowerValue1 /= GetFreqValue(1, xunit); upperValue1 /= GetFreqValue(1, xunit); }
        }

        public override void Write(Stream sm)
        {
            if (sm == null)
                return;

            long pos = 0;
            long pos2 = 0;

            base.Write(sm);

            // Leaves four bytes after the base block unwritten; Read skips the same four bytes.
            sm.Position += 4;

            // pos2 marks the start of this block so its size can be measured after it is written.
            pos2 = sm.Position;

            //Marker2的结果参数
            sm.WriteByte((byte)(marker2 ? 1 : 0));

            if (marker2)
            {
                // Amplitude limits are converted to dBm with the current unit before writing; the
                // unit goes in the first reserved byte and Read converts back with it.
                sm.Write(BitConverter.GetBytes(CommFunctions.OtherUnitToDbm(lowerValue2, unit, 0)), 0, 8);
                sm.Write(BitConverter.GetBytes(CommFunctions.OtherUnitToDbm(upperValue2, unit, 0)), 0, 8);
            }

            //Marker1的结果参数
            sm.WriteByte((byte)(marker1 ? 1 : 0));

            if (marker1)
            {
                // Frequency limits pass through GetFreqValue with xunit before writing; xunit goes
                // in the second reserved byte.
                sm.Write(BitConverter.GetBytes(GetFreqValue(lowerValue1, xunit)), 0, 8);
                sm.Write(BitConverter.GetBytes(GetFreqValue(upperValue1, xunit)), 0, 8);
            }

            //预留参数Reserved
            sm.WriteByte((byte)unit); sm.WriteByte((byte)xunit); sm.WriteByte(0); sm.WriteByte(0); sm.WriteByte(0);
            // Ten reserved bytes in all (unit, xunit and eight zeros), written whatever the flags
            // are, so Read can always consume exactly ten.
            sm.WriteByte(0); sm.WriteByte(0); sm.WriteByte(0); sm.WriteByte(0); sm.WriteByte(0);

            // paraLength is assigned here, not added to, so it covers only this block and excludes
            // the four skipped bytes: 1+16+1+16+10 = 44 with both flags on, 12 with both off.
            paraLength = sm.Position - pos2;

            pos = sm.Position;

            // Seeks back to paraStart, overwrites four bytes there with the length, then returns
            // to the end so any later writer, such as a subclass, continues after this block.
            sm.Position = paraStart;
            sm.Write(BitConverter.GetBytes(paraLength), 0, 4);
            sm.Position = pos;
        }

        //判断是否修改
        public override bool CheckChange()
        {
            // Returns true only when the base returns true and every field here exactly equals its
            // baseline, so true means no change since construction or the last UpdateChange.
            if (!base.CheckChange())
                return false;

            //判断Marker1
            if (this.marker1 != imarker1)
                return false;
            //判断Marker2
            if (this.marker2 != imarker2)
                return false;
            //判断单位
            if (this.unit != iunit)
                return false;
            //x轴单位
            if (this.xunit != ixunit)
                return false;
            //Marker1低值
            if (this.lowerValue1 != ilowerValue1)
                return false;
            //Marker2低值
            if (this.lowerValue2 != ilowerValue2)
                return false;
            //Marker1高值
            if (this.upperValue1 != iupperValue1)
                return false;
            //Marker2高值
            if (this.upperValue2 != iupperValue2)
                return false;

            return true;
        }

        //更新初始化值
        public override void UpdateChange()
        {
            // Resets the base's baseline first, then this class's, so a CheckChange straight
            // afterwards returns true here if the base also does.
            base.UpdateChange();

            //begin:added on 20110409  v2.0.0.0
            imarker1 = marker1;
            imarker2 = marker2;
            iunit = unit;
            ixunit = xunit;
            ilowerValue1 = lowerValue1;
            ilowerValue2 = lowerValue2;
            iupperValue1 = upperValue1;
            iupperValue2 = upperValue2;
            //end: added on 20110409  v2.0.0.0
        }

        #endregion
    }
    //----------------spectrum analyzer template infor factory-----------
    public class SaTpbInforFactory : TpbInforFactory
    {
        /// <summary>
        /// Returns a new spectrum-analyzer object with its constructor defaults.
        /// </summary>
        public override TpbInfor GetTpbInfor()
        {
            return new SaTpbInfor();
        }
    }

    //------------------Channel Power template infor-----------------------
    public class ChpTpbInfor : SaTpbInfor
    {
        #region Members
        /// <summary>
        /// power gates lowerValueP/upperValueP and density gates lowerValueD/upperValueD; unlike
        /// the base limits, these are written and read with no unit conversion.
        /// </summary>
        private bool power;
        private bool density;
        private double lowerValueP;
        private double lowerValueD;
        private double upperValueP;
        private double upperValueD;

        //begin:added on 20110409  v2.0.0.0
        private bool ipower;
        /// <summary>
        /// Baseline for CheckChange, assigned only here in the constructor and in UpdateChange.
        /// </summary>
        private bool idensity;
        private double ilowerValueP;
        private double ilowerValueD;
        private double iupperValueP;
        private double iupperValueD;
        //end: added on 20110409  v2.0.0.0
        #endregion

        #region Constructor
        public ChpTpbInfor()
        {
            //函数说明：构造函数，完成初始化
            mode = (int)MeasuringMode.ChannelPower;
            meascontain = true;

            // The base constructor has already run, so the inherited fields hold the
            // spectrum-analyzer defaults while mode above holds the channel-power value.
            power = false;
            density = false;
            lowerValueP = 0.0;
            lowerValueD = 0.0;
            upperValueP = 1.0;
            upperValueD = 1.0;

            //begin:added on 20110409  v2.0.0.0
            ipower = power;
            idensity = density;
            ilowerValueP = lowerValueP;
            ilowerValueD = lowerValueD;
            iupperValueP = upperValueP;
            iupperValueD = upperValueD;
            //end: added on 20110409  v2.0.0.0
        }
        #endregion

        #region Implements
        /// <summary>
        /// base.Clone copies the spectrum fields first; the second cast throws if ti is a
        /// SaTpbInfor but not a ChpTpbInfor.
        /// </summary>
        public override void Clone(TpbInfor ti)
        {
            base.Clone(ti);

            ChpTpbInfor iti = (ChpTpbInfor)ti;

            power = iti.power;
            density = iti.density;
            lowerValueP = iti.lowerValueP;
            lowerValueD = iti.lowerValueD;
            upperValueP = iti.upperValueP;
            upperValueD = iti.upperValueD;
        }
        public override LimitsPanel CreateParaPanel()
        {
            return new ChpLimitsPanel();
        }
        /// <summary>
        /// base.Store casts ucl to SaLimitsPanel, so the panel must pass both that cast and the
        /// ChpLimitsPanel cast below. The Floor properties map to the lower limits and the Ceiling
        /// properties to the upper ones.
        /// </summary>
        public override void Store(UserControl ucl)
        {
            //函数说明：将临时缓存区的数据存储为结果文件
            base.Store(ucl);
            ChpLimitsPanel slp = (ChpLimitsPanel)ucl;

            power = slp.Power;
            density = slp.Density;
            lowerValueP = slp.FloorPower;
            lowerValueD = slp.FloorDensity;
            upperValueP = slp.CeilingPower;
            upperValueD = slp.CeilingDensity;
        }

        /// <summary>
        /// Fills the spectrum controls through base.Update, then the power and density controls.
        /// </summary>
        public override void Update(UserControl ucl)
        {
            //函数说明：将结果文件存储为临时缓存区的数据
            base.Update(ucl);

            ChpLimitsPanel slp = (ChpLimitsPanel)ucl;

            slp.Power = power;
            slp.Density = density;
            slp.FloorPower = lowerValueP;
            slp.FloorDensity = lowerValueD;
            slp.CeilingPower = upperValueP;
            slp.CeilingDensity = upperValueD;
        }
        /// <summary>
        /// Reads the whole spectrum block through base.Read, then the power pair and the density
        /// pair, each behind its own flag byte, with no trailing unit bytes.
        /// </summary>
        public override void Read(Stream sm)
        {
            //函数说明：从文件中读取
            if (sm == null)
                return;

            byte[] bytevalue = new byte[8];
            base.Read(sm);
            //读取测量结果信道功率
            power = (sm.ReadByte() > 0);

            // A disabled pair leaves its fields as they were, for example the constructor's 0.0
            // and 1.0.
            if (power)
            {
                sm.Read(bytevalue, 0, 8);
                lowerValueP = BitConverter.ToDouble(bytevalue, 0);

                sm.Read(bytevalue, 0, 8);
                upperValueP = BitConverter.ToDouble(bytevalue, 0);
            }

            //读取测量结果功率谱密度
            density = (sm.ReadByte() > 0);

            if (density)
            {
                sm.Read(bytevalue, 0, 8);
                lowerValueD = BitConverter.ToDouble(bytevalue, 0);

                sm.Read(bytevalue, 0, 8);
                upperValueD = BitConverter.ToDouble(bytevalue, 0);
            }
        }
        public override void Write(Stream sm)
        {
            //函数说明：存入文件
            if (sm == null)
                return;

            long pos = 0;
            long pos2 = 0;

            // base.Write writes the spectrum block and leaves paraLength holding that block's
            // size, which is added to below.
            base.Write(sm);

            //保留开始索引
            pos = sm.Position;

            //信道功率的结果参数
            sm.WriteByte((byte)(power ? 1 : 0));

            if (power)
            {
                sm.Write(BitConverter.GetBytes(lowerValueP), 0, 8);
                sm.Write(BitConverter.GetBytes(upperValueP), 0, 8);
            }

            //功率谱密度的结果参数
            sm.WriteByte((byte)(density ? 1 : 0));

            if (density)
            {
                sm.Write(BitConverter.GetBytes(lowerValueD), 0, 8);
                sm.Write(BitConverter.GetBytes(upperValueD), 0, 8);
            }

            // Adds this block's size, 2 bytes with both flags off and 34 with both on; with a
            // 44-byte base block the total becomes 78.
            paraLength += sm.Position - pos;

            pos2 = sm.Position;

            // Overwrites the length the base just patched with the combined total, then returns to
            // the end of the stream.
            sm.Position = paraStart;
            sm.Write(BitConverter.GetBytes(paraLength), 0, 4);
            sm.Position = pos2;
        }

        //判断是否修改
        public override bool CheckChange()
        {
            // Same rule as the base: true only if nothing here or in the base differs from its
            // baseline.
            if (!base.CheckChange())
                return false;
            //信道功率
            if (this.power != ipower)
                return false;
            //功率谱密度
            if (this.density != idensity)
                return false;
            //信道功率值低限
            if (this.lowerValueP != ilowerValueP)
                return false;
            //信道功率谱密度值低限
            if (this.lowerValueD != ilowerValueD)
                return false;
            //信道功率值上限
            if (this.upperValueP != iupperValueP)
                return false;
            //信道功率谱密度值上限
            if (this.upperValueD != iupperValueD)
                return false;

            return true;
        }

        //更新初始化值
        public override void UpdateChange()
        {
            // Resets the inherited baselines, then the power and density ones.
            base.UpdateChange();

            //begin:added on 20110409  v2.0.0.0
            ipower = power;
            idensity = density;
            ilowerValueP = lowerValueP;
            ilowerValueD = lowerValueD;
            iupperValueP = upperValueP;
            iupperValueD = upperValueD;
            //end: added on 20110409  v2.0.0.0
        }
        #endregion
    }
    //----------------Channel Power template infor factory-----------
    public class ChpTpbInforFactory : TpbInforFactory
    {
        /// <summary>
        /// Returns a new channel-power object with its constructor defaults.
        /// </summary>
        public override TpbInfor GetTpbInfor()
        {
            return new ChpTpbInfor();
        }
    }

    //------------------OccupiedBandwidth template infor-----------------------
    public class ObwTpbInfor : SaTpbInfor
    {
        #region Members
        /// <summary>
        /// obw gates lowerValueO/upperValueO, which use unit ounit; centroid gates
        /// lowerValueC/upperValueC, which use unit cunit.
        /// </summary>
        private bool obw;
        private bool centroid;
        private int ounit;
        private int cunit;

        private double lowerValueO;
        private double lowerValueC;
        private double upperValueO;
        private double upperValueC;

        //begin:added on 20110409  v2.0.0.0
        private bool iobw;
        /// <summary>
        /// Baseline for CheckChange, assigned only in the constructor and in UpdateChange.
        /// </summary>
        private bool icentroid;
        private int iounit;
        private int icunit;

        private double ilowerValueO;
        private double ilowerValueC;
        private double iupperValueO;
        private double iupperValueC;
        //end: added on 20110409  v2.0.0.0
        #endregion

        #region Constructor
        public ObwTpbInfor()
        {
            //函数说明：构造函数，完成初始化
            mode = (int)MeasuringMode.OccupiedBandwidth;			//设置模式
            meascontain = true;
            // As in ChpTpbInfor, the base constructor's defaults stay in the inherited fields.
            obw = false;
            centroid = false;
            ounit = 3;
            cunit = 3;

            lowerValueO = 0.0;
            lowerValueC = 0.0;
            upperValueO = 1000000000.0;
            upperValueC = 1000000000.0;

            //begin:added on 20110409  v2.0.0.0
            iobw = obw;
            icentroid = centroid;
            iounit = ounit;
            icunit = cunit;
            ilowerValueO = lowerValueO;
            ilowerValueC = lowerValueC;
            iupperValueO = upperValueO;
            iupperValueC = upperValueC;
            //end: added on 20110409  v2.0.0.0
        }
        #endregion

        #region Implements
        /// <summary>
        /// The second cast throws if ti is not an ObwTpbInfor, after base.Clone has already copied
        /// the spectrum fields.
        /// </summary>
        public override void Clone(TpbInfor ti)
        {
            base.Clone(ti);

            ObwTpbInfor iti = (ObwTpbInfor)ti;

            // The unit fields ounit and cunit are copied as well.
            obw = iti.obw;
            ounit = iti.ounit;
            cunit = iti.cunit;
            centroid = iti.centroid;
            lowerValueO = iti.lowerValueO;
            lowerValueC = iti.lowerValueC;
            upperValueO = iti.upperValueO;
            upperValueC = iti.upperValueC;
        }

        public override LimitsPanel CreateParaPanel()
        {
            return new ObwLimitsPanel();
        }

        /// <summary>
        /// As with the channel-power class, the panel must pass the SaLimitsPanel cast in
        /// base.Store as well as the ObwLimitsPanel cast.
        /// </summary>
        public override void Store(UserControl ucl)
        {
            //函数说明：将临时缓存区的数据存储为结果文件
            base.Store(ucl);
            ObwLimitsPanel slp = (ObwLimitsPanel)ucl;

            obw = slp.OBW;
            centroid = slp.Centroid;
            ounit = slp.OUnit;
            cunit = slp.CUnit;
            lowerValueO = slp.FloorObw;
            lowerValueC = slp.FloorCentroid;
            upperValueO = slp.CeilingObw;
            upperValueC = slp.CeilingCentroid;
        }

        /// <summary>
        /// Fills the spectrum controls first, then the bandwidth and centroid controls and their
        /// units.
        /// </summary>
        public override void Update(UserControl ucl)
        {
            //函数说明：将结果文件读入临时缓存区
            base.Update(ucl);
            ObwLimitsPanel slp = (ObwLimitsPanel)ucl;

            slp.OBW = obw;
            slp.Centroid = centroid;
            slp.OUnit = ounit;
            slp.CUnit = cunit;
            slp.FloorObw = lowerValueO;
            slp.FloorCentroid = lowerValueC;
            slp.CeilingObw = upperValueO;
            slp.CeilingCentroid = upperValueC;
        }
        /// <summary>
        /// Reads the spectrum block via base.Read, then the bandwidth pair, the centroid pair and
        /// two unit bytes.
        /// </summary>
        public override void Read(Stream sm)
        {
            //函数说明：从文件中读取
            if (sm == null)
                return;

            byte[] bytevalue = new byte[8];
            base.Read(sm);
            //读取测量结果占用带宽
            obw = (sm.ReadByte() > 0);

            if (obw)
            {
                sm.Read(bytevalue, 0, 8);
                lowerValueO = BitConverter.ToDouble(bytevalue, 0);

                sm.Read(bytevalue, 0, 8);
                upperValueO = BitConverter.ToDouble(bytevalue, 0);
            }

            //读取测量结果频谱质心
            centroid = (sm.ReadByte() > 0);

            if (centroid)
            {
                sm.Read(bytevalue, 0, 8);
                lowerValueC = BitConverter.ToDouble(bytevalue, 0);

                sm.Read(bytevalue, 0, 8);
                upperValueC = BitConverter.ToDouble(bytevalue, 0);
            }
            // Both unit bytes follow both pairs and are always present, so each enabled pair can
            // only be converted after they are read; each pair is divided by its own factor
            // GetFreqValue(1, unit).
            ounit = sm.ReadByte(); cunit = sm.ReadByte();
            if (obw) { lowerValueO /= GetFreqValue(1, ounit); upperValueO /= GetFreqValue(1, ounit); }
            if (centroid) { lowerValueC /= GetFreqValue(1, cunit); upperValueC /= GetFreqValue(1, cunit); }
        }
        public override void Write(Stream sm)
        {
            //函数说明：存入文件
            if (sm == null)
                return;

            long pos = 0;
            long pos2 = 0;

            base.Write(sm);

            //保留开始索引
            pos = sm.Position;

            //占用带宽的结果参数
            sm.WriteByte((byte)(obw ? 1 : 0));

            if (obw)
            {
                // Bandwidth limits pass through GetFreqValue with ounit, and centroid limits with
                // cunit. The units follow the centroid block and Read converts back with them.
                sm.Write(BitConverter.GetBytes(GetFreqValue(lowerValueO, ounit)), 0, 8);
                sm.Write(BitConverter.GetBytes(GetFreqValue(upperValueO, ounit)), 0, 8);
            }

            //频谱质心的结果参数
            sm.WriteByte((byte)(centroid ? 1 : 0));

            if (centroid)
            {
                sm.Write(BitConverter.GetBytes(GetFreqValue(lowerValueC, cunit)), 0, 8);
                sm.Write(BitConverter.GetBytes(GetFreqValue(upperValueC, cunit)), 0, 8);
            }
            // Unit bytes are written whatever the flags are, which keeps their position fixed for
            // Read.
            sm.WriteByte((byte)ounit); sm.WriteByte((byte)cunit);

            // Block size is 4 bytes with both flags off (two flags, two units) and 36 with both
            // on; it is added to the base total.
            paraLength += sm.Position - pos;

            pos2 = sm.Position;

            // Re-patches the length slot with the combined total, then restores the end position.
            sm.Position = paraStart;
            sm.Write(BitConverter.GetBytes(paraLength), 0, 4);
            sm.Position = pos2;
        }

        //判断是否修改
        public override bool CheckChange()
        {
            // True only when the base and every field here match their baselines, units included.
            if (!base.CheckChange())
                return false;
            //OBW
            if (this.obw != iobw)
                return false;
            //Centroid
            if (this.centroid != icentroid)
                return false;
            //OBW单位
            if (this.ounit != iounit)
                return false;
            //Centroid单位
            if (this.cunit != icunit)
                return false;
            //OBW值低限
            if (this.lowerValueO != ilowerValueO)
                return false;
            //Centroid值低限
            if (this.lowerValueC != ilowerValueC)
                return false;
            //OBW值上限
            if (this.upperValueO != iupperValueO)
                return false;
            //Centroid值上限
            if (this.upperValueC != iupperValueC)
                return false;

            return true;
        }

        //更新初始化值
        public override void UpdateChange()
        {
            // Resets the inherited baselines, then the bandwidth and centroid ones.
            base.UpdateChange();

            //begin:added on 20110409  v2.0.0.0
            iobw = obw;
            icentroid = centroid;
            iounit = ounit;
            icunit = cunit;
            ilowerValueO = lowerValueO;
            ilowerValueC = lowerValueC;
            iupperValueO = upperValueO;
            iupperValueC = upperValueC;
            //end: added on 20110409  v2.0.0.0
        }

        #endregion
    }
    //----------------OccupiedBandwidth template infor factory-----------
    public class ObwTpbInforFactory : TpbInforFactory
    {
        /// <summary>
        /// Returns a new occupied-bandwidth object with its constructor defaults.
        /// </summary>
        public override TpbInfor GetTpbInfor()
        {
            return new ObwTpbInfor();
        }
    }

}
