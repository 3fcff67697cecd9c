/*
 * Stores one mutable set of measurement settings, limit values and latest readings, and extends
 * HY_Parameters so the same object also carries the instrument-wide system settings. Every
 * property is a bare get/set over its own private field, with no validation, conversion or change
 * notification, so a reader gets back exactly what a caller wrote. Fields start at the language
 * defaults: zero for every number and flag, and null for the Points array. No property depends on
 * another, so properties may be set and read in any order.
 */
namespace VelsaRio.HY.HY_AM
{
    /// <summary>
    /// Declares no constructor of its own, so creating one runs only the HY_Parameters constructor,
    /// which allocates the option register and error list, while every field declared here keeps
    /// its default.
    /// </summary>
    public class HY_AMpara : HY_Parameters
    {
        /// <summary>
        /// meas : 0 Amremeasure 1 Fmremeasure 2 SINADremeasure 3 L/SB
        /// 4 This Code Is used for SST-132B 16Psk 5 CodeDomain 6 errorsummary
        /// 7 SpecturmEmissionMask 8 AQPSKError 9 8PskError 
        /// </summary>
        private int meas;
        /// <summary>
        /// Stored exactly as written; this class applies no unit conversion or range check, so the
        /// unit is whatever the writer used.
        /// </summary>
        private double modcarrierfreq;
        /// <summary>
        /// The 0/1 meaning is a convention only: the byte accepts 0 to 255 and nothing here rejects
        /// other values, so a reader testing == 1 and one testing != 0 can disagree on a value such
        /// as 2.
        /// </summary>
        private byte modattenuationflag;    // 输入衰减器是否耦合：0-否，1-是
        /// <summary>
        /// As a byte this holds only whole numbers from 0 to 255, so a fractional attenuation
        /// cannot be kept here.
        /// </summary>
        private byte modattenuation;        // 输入衰减值
        private byte modpreamflag;          // 电平是否耦合：0-否，1-是
        private double modextgain;         // 补偿值
        /// <summary>
        /// The bandwidth is kept apart from Ifbwflag; changing the coupling flag neither clears nor
        /// recomputes this value.
        /// </summary>
        private double ifbw;
        private byte ifbwflag;              // 分辨率带宽是否耦合：0-否，1-是
        private double equallpf;
        /// <summary>
        /// Unlike most flags in this class, this one and Detector are int rather than byte, so code
        /// that copies flags as bytes has to convert them.
        /// </summary>
        private int equallpfflag;           // 等效噪声带宽 0 or 1
        private int detector;               // 检波方式 0 or 1：峰值 or 采样
        private byte peakholdflag;              // 峰值保持 0 or 1: Off or Max
        private double carrfreqstep;
        private short average;                  // 是否执行平均 0 or 1
        private byte averageflag;               // 是否耦合 0 or 1
        /// <summary>
        /// A short, so counts above 32767 cannot be stored, and zero or negative counts are kept as
        /// they stand; Average and Averageflag do not check it.
        /// </summary>
        private short averagecnt;               // numbers of average
        private byte autocarrfreqflag;          // 是否自动搜索 0 or 1
        private byte sweepflag;                 // 扫描模式 0 or 1

        // X Axis
        private byte xscalecouplingflag;        // X轴缩放是否耦合 0 or 1
        /// <summary>
        /// The X-axis reference and scale are float while their Y-axis counterparts are double, so
        /// a value copied over from a Y field keeps only about seven significant digits here.
        /// </summary>
        private float xrefvalue;
        private int xrefposition;
        private float xscalediv;

        // Y Axis
        private byte yscalecouplingflag;        // Y轴缩放是否耦合
        /// <summary>
        /// The Y reference and scale are held twice, once for AM here and once for FM in
        /// fmyrefvalue and fmyscalediv, while yrefposition and yextgain are shared by both.
        /// </summary>
        private double amyrefvalue;
        private int yrefposition;
        private double amyscalediv;
        private double yextgain;

        // Limit Line
        private byte limitflag;             // 是否启用极限电平  0 or 1
        /// <summary>
        /// Limit values are stored with no ordering check: nothing ensures that amdepthlow is below
        /// amdepthup, and a swapped pair is returned swapped.
        /// </summary>
        private double carrpwrup;
        private double amdepthup;
        private double amdepthlow;
        private double carrfreqoffsetup;

        // Speaker vol
        private byte speakervol;
        private byte speakervolflag;
        private int tracemodeflag;

        private double fmyrefvalue;
        private double fmyscalediv;

        /// <summary>
        /// The FM deviation limits mirror amdepthup and amdepthlow, and, as with those, no check
        /// keeps the lower limit below the upper one.
        /// </summary>
        private double fmfreqdevup;
        private double fmfreqdevlow;



        /// <summary>
        /// Each measured quantity below is kept as a current, max and min float. These are plain
        /// storage, so setting the current value does not update max or min, and all three read 0
        /// until written.
        /// </summary>
        private float fl32carrpow;
        private float fl32carrpowmax;
        private float fl32carrpowmin;
        private float fl32depthdevi;
        private float fl32depthdevimax;
        private float fl32depthdevimin;
        private float fl32modrate;
        private float fl32modratemax;
        private float fl32modratemin;
        private float fl32sinad;
        private float fl32sinadmax;
        private float fl32sinadmin;
        private float fl32carrfreqoff;
        private float fl32carrfreqoffmax;
        private float fl32carrfreqoffmin;
        /// <summary>
        /// The THD triple marks its current value with a "current" suffix, unlike the other
        /// triples, but it is stored and read the same way.
        /// </summary>
        private float fl32thdcurrent;
        private float fl32thdmax;
        private float fl32thdmin;

        /// <summary>
        /// Measpoints is stored apart from Points, and nothing here keeps it equal to
        /// Points.Length, so a loop bounded by Measpoints needs both written together.
        /// </summary>
        private short measpoints;
        /// <summary>
        /// Null until a caller assigns an array, so readers must handle null before the first
        /// write.
        /// </summary>
        private float[] points;



        // 需要保存的实际调制参数结构体
        #region  properties

        /// <summary>
        /// meas : 0 Amremeasure 1 Fmremeasure 2 SINADremeasure 3 L/SB
        /// 4 This Code Is used for SST-132B 16Psk 5 CodeDomain 6 errorsummary
        /// 7 SpecturmEmissionMask 8 AQPSKError 9 8PskError 
        /// </summary>
        public int Meas
        {
            // Any int is accepted, including values outside the documented 0 to 9.
            get { return this.meas; }
            set { this.meas = value; }
        }

        public double Modcarrierfreq
        {
            get { return this.modcarrierfreq; }
            set { this.modcarrierfreq = value; }
        }

        public byte Modattenuationflag
        {
            get { return this.modattenuationflag; }
            set { this.modattenuationflag = value; }
        }
        public byte Modattenuation
        {
            get { return this.modattenuation; }
            set { this.modattenuation = value; }
        }
        public byte Modpreamflag
        {
            get { return this.modpreamflag; }
            set { this.modpreamflag = value; }
        }
        public double Modextgain
        {
            get { return this.modextgain; }
            set { this.modextgain = value; }
        }
        public double Ifbw
        {
            get { return this.ifbw; }
            set { this.ifbw = value; }
        }
        public byte Ifbwflag
        {
            get { return this.ifbwflag; }
            set { this.ifbwflag = value; }
        }
        public double Equallpf
        {
            get { return this.equallpf; }
            set { this.equallpf = value; }
        }
        public int Equallpfflag
        {
            get { return this.equallpfflag; }
            set { this.equallpfflag = value; }
        }
        public int Detector
        {
            get { return this.detector; }
            set { this.detector = value; }
        }
        public byte Peakholdflag
        {
            get { return this.peakholdflag; }
            set { this.peakholdflag = value; }
        }
        public double Carrfreqstep
        {
            get { return this.carrfreqstep; }
            set { this.carrfreqstep = value; }
        }

        public short Average
        {
            get { return this.average; }
            set { this.average = value; }
        }
        public byte Averageflag
        {
            get { return this.averageflag; }
            set { this.averageflag = value; }
        }
        public short AverageCnt
        {
            // Returns the raw short, so a count of 0 cannot be told apart from a count that was
            // never set.
            get { return this.averagecnt; }
            set { this.averagecnt = value; }
        }

        public byte Autocarrfreqflag
        {
            get { return this.autocarrfreqflag; }
            set { this.autocarrfreqflag = value; }
        }
        public byte Sweepflag
        {
            get { return this.sweepflag; }
            set { this.sweepflag = value; }
        }

        public byte Xscalecouplingflag
        {
            get { return this.xscalecouplingflag; }
            set { this.xscalecouplingflag = value; }
        }
        public float Xrefvalue
        {
            get { return this.xrefvalue; }
            set { this.xrefvalue = value; }
        }

        public int Xrefposition
        {
            get { return this.xrefposition; }
            set { this.xrefposition = value; }
        }
        public float Xscalediv
        {
            get { return this.xscalediv; }
            set { this.xscalediv = value; }
        }
        public byte Yscalecouplingflag
        {
            get { return this.yscalecouplingflag; }
            set { this.yscalecouplingflag = value; }
        }
        public double Amyrefvalue
        {
            get { return this.amyrefvalue; }
            set { this.amyrefvalue = value; }
        }
        public int Yrefposition
        {
            get { return this.yrefposition; }
            set { this.yrefposition = value; }
        }
        public double Amyscalediv
        {
            get { return this.amyscalediv; }
            set { this.amyscalediv = value; }
        }
        public double Yextgain
        {
            get { return this.yextgain; }
            set { this.yextgain = value; }
        }
        public byte Limitflag
        {
            get { return this.limitflag; }
            set { this.limitflag = value; }
        }

        public double Carrpwrup
        {
            get { return this.carrpwrup; }
            set { this.carrpwrup = value; }
        }
        public double Amdepthup
        {
            get { return this.amdepthup; }
            set { this.amdepthup = value; }
        }
        public double Amdepthlow
        {
            get { return this.amdepthlow; }
            set { this.amdepthlow = value; }
        }
        public double Carrfreqoffsetup
        {
            get { return this.carrfreqoffsetup; }
            set { this.carrfreqoffsetup = value; }
        }

        public byte Speakervol
        {
            get { return this.speakervol; }
            set { this.speakervol = value; }
        }
        public byte Speakervolflag
        {
            get { return this.speakervolflag; }
            set { this.speakervolflag = value; }
        }

        /// <summary>
        /// 频谱前面板轨迹模式
        /// 0/1/2
        /// clear/write代表more/less
        /// maxhold/maxbottomhold代表more/less maxhold
        /// 传给FTM的命令是spectrumdetectorpeak,还要前面先SI对应的命令
        /// </summary>
        public int Tracemodeflag
        {
            // Stored as an int with no check that it is one of the documented values 0, 1 or 2.
            get { return this.tracemodeflag; }
            set { this.tracemodeflag = value; }
        }

        public double Fmyrefvalue
        {
            get { return this.fmyrefvalue; }
            set { this.fmyrefvalue = value; }
        }
        public double Fmyscalediv
        {
            get { return this.fmyscalediv; }
            set { this.fmyscalediv = value; }
        }

        public double Fmfreqdevup
        {
            get { return this.fmfreqdevup; }
            set { this.fmfreqdevup = value; }
        }
        public double Fmfreqdevlow
        {
            get { return this.fmfreqdevlow; }
            set { this.fmfreqdevlow = value; }
        }


        public float Fl32carrpow
        {
            get { return this.fl32carrpow; }
            set { this.fl32carrpow = value; }
        }
        public float Fl32carrpowmax
        {
            get { return this.fl32carrpowmax; }
            set { this.fl32carrpowmax = value; }
        }
        public float Fl32carrpowmin
        {
            get { return this.fl32carrpowmin; }
            set { this.fl32carrpowmin = value; }
        }
        public float Fl32depthdevi
        {
            get { return this.fl32depthdevi; }
            set { this.fl32depthdevi = value; }
        }
        public float Fl32depthdevimax
        {
            get { return this.fl32depthdevimax; }
            set { this.fl32depthdevimax = value; }
        }
        public float Fl32depthdevimin
        {
            get { return this.fl32depthdevimin; }
            set { this.fl32depthdevimin = value; }
        }

        public float Fl32modrate
        {
            get { return this.fl32modrate; }
            set { this.fl32modrate = value; }
        }
        public float Fl32modratemax
        {
            get { return this.fl32modratemax; }
            set { this.fl32modratemax = value; }
        }
        public float Fl32modratemin
        {
            get { return this.fl32modratemin; }
            set { this.fl32modratemin = value; }
        }
        public float Fl32sinad
        {
            get { return this.fl32sinad; }
            set { this.fl32sinad = value; }
        }
        public float Fl32sinadmax
        {
            get { return this.fl32sinadmax; }
            set { this.fl32sinadmax = value; }
        }
        public float Fl32sinadmin
        {
            get { return this.fl32sinadmin; }
            set { this.fl32sinadmin = value; }
        }

        public float Fl32carrfreqoff
        {
            get { return this.fl32carrfreqoff; }
            set { this.fl32carrfreqoff = value; }
        }
        public float Fl32carrfreqoffmax
        {
            get { return this.fl32carrfreqoffmax; }
            set { this.fl32carrfreqoffmax = value; }
        }
        public float Fl32carrfreqoffmin
        {
            get { return this.fl32carrfreqoffmin; }
            set { this.fl32carrfreqoffmin = value; }
        }

        public float Fl32thdcurrent
        {
            get { return this.fl32thdcurrent; }
            set { this.fl32thdcurrent = value; }
        }
        public float Fl32thdmax
        {
            get { return this.fl32thdmax; }
            set { this.fl32thdmax = value; }
        }
        public float Fl32thdmin
        {
            get { return this.fl32thdmin; }
            set { this.fl32thdmin = value; }
        }
        public short Measpoints
        {
            get { return this.measpoints; }
            set { this.measpoints = value; }
        }
        public float[] Points
        {
            // Returns the stored array itself, not a copy, so writing an element through the
            // result changes the values that every holder of this object sees.
            get { return this.points; }
            // Keeps the caller's array reference rather than copying it, so later changes the
            // caller makes to that array show up here too; null is accepted.
            set { this.points = value; }
        }


        #endregion
    }
}
