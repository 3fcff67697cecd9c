/*
 * Stores instrument-wide display, power, timing, time-base, file-format and error-reporting
 * settings as one mutable object, which HY_AMpara extends so each of its instances carries these
 * values too. The constructor allocates a 120-entry option register and a field initializer
 * allocates a 100-slot error list, so both arrays exist as soon as an instance is created, while
 * every other field starts at zero or null. Every property is a plain get/set over a field, with
 * no validation. Array properties hand out and accept the array itself rather than a copy.
 */
using System.Windows.Forms;

namespace VelsaRio
{
    public class HY_Parameters : Parameters
    {
        /// <summary>
        /// Holds 120 entries, all false after construction; the setter accepts an array of any
        /// length or null, so code that indexes it should check Length rather than assume 120.
        /// </summary>
        private bool[] optionregister;
        private double brightnessValue;
        /// <summary>
        /// brightnessValue is kept apart from brightnessMode, so switching the mode back does not
        /// reset the stored value.
        /// </summary>
        private short brightnessMode;       //  brightness :0 max
        private short colorMode;
        private short powersavingMode;
        private short bklbriMode;
        private short bklOffTimeMode;
        private short beeperEn;
        private short timedPwrOnEn;
        private short timedPwrOnRepMode;
        /// <summary>
        /// The timed power-on time and date are kept as text, with year, month and day in separate
        /// strings. Nothing here parses or validates them, and all four are null until set.
        /// </summary>
        private string timedPwrOnTimeVal;
        private string timedPwrOnDateValY;
        private string timedPwrOnDateValM;
        private string timedPwrOnDateValD;
        private short timedPwrOffEn;
        private short timedPwrOffRepMode;
        /// <summary>
        /// The power-off values mirror the power-on ones but are independent of them, and no check
        /// relates an off time to an on time.
        /// </summary>
        private string timedPwrOffTimeVal;
        private string timedPwrOffDateValY;
        private string timedPwrOffDateValM;
        private string timedPwrOffDateValD;
        /// <summary>
        /// PowerOnMode, PresetTypeFlag and PresetTypeMode are independent shorts, and nothing here
        /// ties the preset type to the power-on choice.
        /// </summary>
        private short powerOnMode;
        private short presetTypeFlag;
        private short presetTypeMode;
        private short dcPwrInMode;
        private short calTimeBaseBy;
        private short timeBaseMode;
        private short gpsEn;
        private short extInputMode;
        /// <summary>
        /// lowfrechnEn and lowfrechnWorkingState are separate bytes, so setting the enable flag
        /// does not change the stored working state.
        /// </summary>
        private byte lowfrechnEn;
        private byte lowfrechnWorkingState;
        private short probePowerEn;
        /// <summary>
        /// The code is stored as a float, so 0.05 is held as about 0.0500000007. Comparing it with
        /// a double literal such as 0.05 widens the float and yields false, the same as for 0.1, so
        /// comparisons should use float literals like 0.05f or a tolerance.
        /// </summary>
        private float csvSeparator;     // csv文件数据辨别符：0.05-逗号；0.1-分号
        private float timezoneoffval;
        private byte calout;
        private short languageselect;
        private short dispErrorFlag;
        private short dispProgressBarFlag;
        private short usbFlag;
        private short adapterFlag;
        /// <summary>
        /// Stored as a short without any range check, so negative or unusually large values are
        /// kept as written.
        /// </summary>
        private short batterymeter;
        /// <summary>
        /// scaleEn, gridEn and gpsInfoEn are byte flags while most neighbouring switches are short,
        /// so code that copies them must match each field's type.
        /// </summary>
        private byte scaleEn;
        private byte gridEn;
        private byte gpsInfoEn;
        private short timeen;
        private short timemode;
        /// <summary>
        /// Date and time are held as free text in whatever format the writer used, and nothing here
        /// parses them or combines them with timezoneoffval.
        /// </summary>
        private string datevalue;
        private string timevalue;
        /// <summary>
        /// This field and showoptions are public and are also exposed through FWversion and
        /// Showoptions, so a write through either the field or the property changes the same
        /// storage.
        /// </summary>
        public string fwversion; //从优盘中读出的仪表固件版本-更新固件功能
        public string showoptions; // 显示instrument中的Option信息
        private string systeminformation;
        /// <summary>
        /// The initializer gives 100 slots, each null, and runs before the constructor body, so the
        /// list exists from creation; ErrorList can later swap in an array of another length, or
        /// null.
        /// </summary>
        private string[] errorList = new string[100];
        /// <summary>
        /// errorNum and errorCount are separate shorts with no link to errorList; nothing here
        /// counts entries or checks either value against the array length.
        /// </summary>
        private short errorNum;
        private short dispErrorStringFlag;
        private short errorCount;

        // constructors

        public HY_Parameters()
        {
            // Allocates slots 0 to 119, each false, so any option index from 120 up falls outside
            // this array.
            optionregister = new bool[120];
        }


        // register
        /// <summary>
        /// 保存输入选项内容的结构体
        /// </summary>
        public bool[] Optionregister
        {
            // Returns the array itself, so setting an element through it marks that option in this
            // object directly without calling the setter.
            get { return this.optionregister; }
            set { this.optionregister = value; }
        }

        // instrument-system变量
        public double BrightnessValue
        {
            get { return this.brightnessValue; }
            set { this.brightnessValue = value; }
        }
        public short BrightnessMode   // 0/1: Max / Custom
        {
            get { return this.brightnessMode; }
            set { this.brightnessMode = value; }
        }
        public short ColorMode        // 0/1: Fine Display / Presentation
        {
            get { return this.colorMode; }
            set { this.colorMode = value; }
        }
        public short PowersavingMode
        {
            get { return this.powersavingMode; }
            set { this.powersavingMode = value; }
        }
        public short BklbriMode       // 背光亮度 0/1: %/Enter Value
        {
            get { return this.bklbriMode; }
            set { this.bklbriMode = value; }
        }
        public short BklOffTimeMode   // 背光关闭时间  0/1: Max/never
        {
            get { return this.bklOffTimeMode; }
            set { this.bklOffTimeMode = value; }
        }
        public short BeeperEn         // 蜂鸣声选择  0/1:Off/On
        {
            get { return this.beeperEn; }
            set { this.beeperEn = value; }
        }
        public short TimedPwrOnEn       // 定时开机
        {
            get { return this.timedPwrOnEn; }
            set { this.timedPwrOnEn = value; }
        }
        public short TimedPwrOnRepMode
        {
            get { return this.timedPwrOnRepMode; }
            set { this.timedPwrOnRepMode = value; }
        }
        public string TimedPwrOnTimeVal
        {
            get { return this.timedPwrOnTimeVal; }
            set { this.timedPwrOnTimeVal = value; }
        }
        public string TimedPwrOnDateValY
        {
            get { return this.timedPwrOnDateValY; }
            set { this.timedPwrOnDateValY = value; }
        }
        public string TimedPwrOnDateValM
        {
            get { return this.timedPwrOnDateValM; }
            set { this.timedPwrOnDateValM = value; }
        }
        public string TimedPwrOnDateValD
        {
            get { return this.timedPwrOnDateValD; }
            set { this.timedPwrOnDateValD = value; }
        }
        public short TimedPwrOffEn          // 定时关机
        {
            get { return this.timedPwrOffEn; }
            set { this.timedPwrOffEn = value; }
        }
        public short TimedPwrOffRepMode
        {
            get { return this.timedPwrOffRepMode; }
            set { this.timedPwrOffRepMode = value; }
        }
        public string TimedPwrOffTimeVal
        {
            get { return this.timedPwrOffTimeVal; }
            set { this.timedPwrOffTimeVal = value; }
        }
        public string TimedPwrOffDateValY
        {
            get { return this.timedPwrOffDateValY; }
            set { this.timedPwrOffDateValY = value; }
        }
        public string TimedPwrOffDateValM
        {
            get { return this.timedPwrOffDateValM; }
            set { this.timedPwrOffDateValM = value; }
        }
        public string TimedPwrOffDateValD
        {
            get { return this.timedPwrOffDateValD; }
            set { this.timedPwrOffDateValD = value; }
        }

        // instrument-settings变量
        public short PowerOnMode        // 0:preset ;1: last
        {
            get { return this.powerOnMode; }
            set { this.powerOnMode = value; }
        }
        public short PresetTypeFlag
        {
            get { return this.presetTypeFlag; }
            set { this.presetTypeFlag = value; }
        }
        public short PresetTypeMode     // 0/1: preset app / 2 preset sys
        {
            get { return this.presetTypeMode; }
            set { this.presetTypeMode = value; }
        }
        public short DCPwrInMode          // 0/1: AUTO / 3.3V
        {
            get { return this.dcPwrInMode; }
            set { this.dcPwrInMode = value; }
        }
        public short CalTimeBaseBy        // calibrate 内部/外部  0/1:INT/EXT
        {
            get { return this.calTimeBaseBy; }
            set { this.calTimeBaseBy = value; }
        }
        public short TimeBaseMode         // 时基源选择 0/1/2:INT/EXT10MHz/EXT13MHz
        {
            get { return this.timeBaseMode; }
            set { this.timeBaseMode = value; }
        }
        public short GPSEn                      // GPS
        {
            get { return this.gpsEn; }
            set { this.gpsEn = value; }
        }
        public short ExtInputMode          // 外触发语义  0/1: TRIGGER/TRANSIENT
        {
            get { return this.extInputMode; }
            set { this.extInputMode = value; }
        }
        public byte LowfrechnEn            // 低频扫描
        {
            get { return this.lowfrechnEn; }
            set { this.lowfrechnEn = value; }
        }
        public byte LowfrechnWorkingState  // 低频扫描工作状态 0/1/2:Normal/Low
        {
            get { return this.lowfrechnWorkingState; }
            set { this.lowfrechnWorkingState = value; }
        }
        public short ProbePowerEn          // 探针电源使能 0/1:On/Off
        {
            get { return this.probePowerEn; }
            set { this.probePowerEn = value; }
        }
        public float CsvSeparator       // csv文件数据辨别符  0.05/0.1:逗号/分号
        {
            get { return this.csvSeparator; }
            set { this.csvSeparator = value; }
        }
        public float Timezoneoffval
        {
            get { return this.timezoneoffval; }
            set { this.timezoneoffval = value; }
        }
        public byte Calout
        {
            get { return this.calout; }
            set { this.calout = value; }
        }
        public short Languageselect
        {
            get { return this.languageselect; }
            set { this.languageselect = value; }
        }
        public short DispErrorFlag
        {
            get { return this.dispErrorFlag; }
            set { this.dispErrorFlag = value; }
        }
        public short DispProgressBarFlag
        {
            get { return this.dispProgressBarFlag; }
            set { this.dispProgressBarFlag = value; }
        }
        public short UsbFlag                // usb电量显示
        {
            get { return this.usbFlag; }
            set { this.usbFlag = value; }
        }
        public short AdapterFlag            // ac adapter电量显示
        {
            get { return this.adapterFlag; }
            set { this.adapterFlag = value; }
        }
        public short Batterymeter
        {
            get { return this.batterymeter; }
            set { this.batterymeter = value; }
        }
        public byte ScaleEn
        {
            get { return this.scaleEn; }
            set { this.scaleEn = value; }
        }
        public byte GridEn
        {
            get { return this.gridEn; }
            set { this.gridEn = value; }
        }
        public byte GPSInfoEn
        {
            get { return this.gpsInfoEn; }
            set { this.gpsInfoEn = value; }
        }
        public short Timeen
        {
            get { return this.timeen; }
            set { this.timeen = value; }
        }
        public short Timemode
        {
            get { return this.timemode; }
            set { this.timemode = value; }
        }
        public string Datevalue
        {
            get { return this.datevalue; }
            set { this.datevalue = value; }
        }
        public string Timevalue
        {
            get { return this.timevalue; }
            set { this.timevalue = value; }
        }

        // error
        /// <summary>
        /// 保存错误信息
        /// </summary>
        public string[] ErrorList
        {
            // Returns the stored array, not a copy, so writing an element through the result
            // updates this object's error list directly.
            get { return this.errorList; }
            // Replaces the array reference outright: the old list is not merged, and ErrorNum and
            // ErrorCount are left unchanged.
            set { this.errorList = value; }
        }

        public string FWversion
        {
            get { return this.fwversion; }
            set { this.fwversion = value; }
        }

        public string Showoptions
        {
            get { return this.showoptions; }
            set { this.showoptions = value; }
        }

        public string Systeminformation
        {
            get { return this.systeminformation; }
            set { this.systeminformation = value; }
        }
        public short ErrorNum
        {
            get { return this.errorNum; }
            set { this.errorNum = value; }
        }


        public short DispErrorStringFlag
        {
            get { return this.dispErrorStringFlag; }
            set { this.dispErrorStringFlag = value; }
        }
        public short ErrorCount
        {
            get { return this.errorCount; }
            set { this.errorCount = value; }
        }


    }
}
