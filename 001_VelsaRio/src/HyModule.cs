/*
 * Acts as the instrument-specific Module, where many overrides do nothing or return null or false.
 * Initial hides one menu item of the monitor window. ImportFile uploads a file as a single
 * command, FileOptFactory lists the available file operations, and GetSysCmd supplies a fixed
 * query. The help region parses a binary system-information header. ToFormatStr reads its
 * fixed-width text fields, then a BinaryReader reads the GPS and date fields. GetGpsInfor and
 * SysInformationText format the parsed result as display text.
 */
using System;
using VelsaRio;
using System.Windows.Forms;

using System.Drawing;

namespace VelsaRio
{
    /// <summary>
    /// HyModule class  interface of Module class.
    /// </summary>
    public class HyModule : Module
    { 
        # region initilize
         public HyModule(int handle):base(handle)
        {
        }

        public HyModule(){}

        public override void Initial(InstrumentMonitor imfrm, short type)
        {
            // The cast throws if the monitor passed in is not an HYMonitor.
            HYMonitor frm = (HYMonitor)imfrm;
            frm.captureTraceForAnalysisToolStripMenuItem.Visible = false;
        }

        #endregion 

        /// 
        /// 以下都是抽象方法，现在的实现基本为空
        /// 

        public override Bitmap CreateMonitorPic(int width, int height)
        {
            return null;
        }

        public override Bitmap CreateFilePic(int width, int height, int mode)
        {
            return null;
        }

        public override void DrawMonitorGrapics(Graphics gdi, 
         int left, int top, int width, int height ,short type)
        {
        }


        public override void ShowControlPanel(int n, short language, string sn, Form owner)
        {
        }

        public override void ToolAction(int n)
        {
        }

        public override bool ShowMousePanel(int x , int y)
        {
            return false;
        }

        public override void OpenMousePanel(int x, int y, short language, string sn, Form owner)
        {
        }

        public override void DrawZoomRegion(Graphics g, int x, int y)
        {
        }

        public override void ZoomOver(int x, int y)
        {
        }

        public override bool ZoomStart(int x, int y)
        {
            return false;
        }

        /// <summary>
        /// Sends a file to the instrument in one command: the index (the limit number of a limit,
        /// else 0), the file name, whose extension tells the instrument the kind, and the bytes
        /// in base64.
        /// </summary>
        public override bool ImportFile(string path ,short index)
        {
            // The whole file is read into memory and base64-encoded into one command line. The
            // method reports true whenever no exception is thrown, and a read error propagates to
            // the caller.
            InstruLink.Write(handle, "mmemory:load " + index + "," + System.IO.Path.GetFileName(path) + "," + Convert.ToBase64String(System.IO.File.ReadAllBytes(path)));
            return true;
        }

        public override void SaveFiles(string path)
        {
        }

        public override Parameters GetParameters(string str)
        {
            return null;
        }

         public override Bitmap CopyImage(int width, int height, short type)
         {
             return null;
         }

         public override bool ShowMarkers(int x)
         {
             return false;
         }

         public override Bitmap DrawBasicPic(int width, int height)
         {
             return null;
         }

         public override Bitmap DrawMarkerPic(Bitmap bmp, int x)
         {
             return null;
         }
         public override void SetMarker(int x)
         {
         }
         public override void StepChange(int n)
         {
         }
         public override DeviceFileOperation[]  FileOptFactory(FileOperation  fop){
             // Offers open, copy to PC, copy to instrument and delete, in that order, all sharing
             // the same FileOperation.
             return new DeviceFileOperation[] { new DeviceFileOpen(fop), new DeviceFileCopyToPC(fop), new DeviceFileCopyToInstrument(fop), new DeviceFileDelete(fop) };
         }
         public override bool IsChanged()
         {
             return false;
         }
         public override void ImportTraceData(Module m)
         {
         }


         public override void AddInterval()
         {
         }

         public override void SpecialAction(int act)
         {
         }

        /// <summary>
        /// 获取系统规定命令
        /// </summary>
        /// <param name="n">代码中数字</param>
        /// <returns></returns>
         public override string GetSysCmd(int n)
         {
             // Returns the same query for every n.
             return "debug:pc:allpara?";
         }
         
         public override void UpdateKeyPad(ControlPanel keypad)
         {
         }

         public override void MonitorSizeChange(int width, int height)
         {
         }


         public override void Dispose()
         {
         }

         public override void KeysProcess(Keys keycode)
         {

         }

        /// <summary>
        /// Accepts null and disposes only a real bitmap.
        /// </summary>
        public override void PicDispose(Bitmap bmp)
        {
            if (bmp != null)
            {
                bmp.Dispose();
            }
        }

 #region Help

         /// <summary>
         /// 读写分开
         /// </summary>
         /// <param name="n"></param>
         /// <param name="k"></param>
         /// <returns></returns>
         protected int Counter(ref int n, int k)
         {
            // Advances n by k and returns the new value, so one call can read a field's end offset
            // and move the cursor forward.
            n += k;
            return n ;
         }

         public virtual void MouseDoubleClick(int x, int y, bool flag)
         {
         }

         /// <summary>
        /// Filelist 快速查看
        /// </summary>
        /// <param name="frame">帧号</param>
         public virtual void FileQuickView(int frame, int action)
         {
         }

         protected byte[] ToFormatBytes(String str, int count)
         {
             // The result is always count bytes long: shorter strings are padded with zeros,
             // longer ones are cut off, and null gives all zeros. For example, "AB" with count 4
             // gives 41 42 00 00 in hex.
             byte[] bs = new byte[count];
             if (str==null)
             {
                 return bs;
             }
             
             // Encoding.Default is the system's default encoding, so the bytes produced can differ
             // between machines.
             byte[] temp = System.Text.Encoding.Default.GetBytes(str);
             int size = temp.Length < count ? temp.Length : count;

             for (int i = 0; i < size; i++)
             {
                 bs[i] = temp[i];
             }
             return bs;
         }


         protected String ToFormatStr(byte[] buffer, ref int start, int length)
         {
             string ss = "";
             // Stops at the first zero byte and turns each byte into the char with the same code,
             // without any decoding.
             for (int i = 0; i < length; i++)
             {
                 if (buffer[start + i] == 0)
                 {
                     break;
                 }
                 else
                 {
                     ss += (char)buffer[start + i];
                 }
             }
             // The cursor moves past the full field width even when a zero byte ended the text
             // early, which keeps later fields aligned.
             start +=  length;
             return ss;
         }

         protected string GetGpsInfor(HY_sysinformation sysinfor)
         {
             string strGps = "";

             double degrees, minutes, seconds;
             // Splits a value such as 120.3045 into 120, 30 and (0.0045 * 6000) = 27, giving
             // "120.30.27E"; the rounding keeps 120.30 from coming out as 120.29.59.
             degrees = Math.Floor(sysinfor.gpslongitude);
             minutes = Math.Floor(Math.Round((sysinfor.gpslongitude - degrees) * 100, 6));
             seconds = Math.Round((sysinfor.gpslongitude - degrees - minutes / 100) * 6000, 6);
             // Any hemisphere byte other than 0x45 is written as W, and the seconds part is
             // truncated to an integer.
             strGps = degrees + "." + minutes + "." + (int)seconds + ((sysinfor.gpsew == 0x45 ? "E" : "W"));

             degrees = Math.Floor(sysinfor.gpslatitude);
             minutes = Math.Floor(Math.Round((sysinfor.gpslatitude - degrees) * 100, 6));
             seconds = Math.Round((sysinfor.gpslatitude - degrees - minutes / 100) * 6000, 6);
             strGps = strGps + "," + degrees + "." + minutes + "." + (int)seconds + ((sysinfor.gpsns == 0x4e ? "N" : "S"));
             // The third part is gpsmsl followed by "m".
             strGps = strGps + "," + sysinfor.gpsmsl + "m";

             return strGps;
         }

         /// <summary>
         /// Reads the system information at 32 of a parameter block or file (the header
         /// HY_ACPmodule.SaveState writes).
         /// </summary>
         protected HY_sysinformation ReadSysInfor(byte[] data)
         {
             // The version is the Int16 at bytes 32 and 33. The text fields that follow take 256
             // bytes in total, so site reaches 34 + 256 = 290 before the BinaryReader starts.
             HY_sysinformation s = new HY_sysinformation();
             int site = 34;
             s.fileversion = BitConverter.ToInt16(data, 32);
             s.rfno = ToFormatStr(data, ref site, 35);
             s.lono = ToFormatStr(data, ref site, 35);
             s.tgno = ToFormatStr(data, ref site, 35);
             s.mainsn = ToFormatStr(data, ref site, 16);
             s.consn = ToFormatStr(data, ref site, 35);
             s.cbversion = ToFormatStr(data, ref site, 3);
             s.bspversion = ToFormatStr(data, ref site, 10);
             s.mcuversion = ToFormatStr(data, ref site, 16);
             s.dspversion = ToFormatStr(data, ref site, 20);
             s.fpgaversion = ToFormatStr(data, ref site, 10);
             s.rfcalversion = ToFormatStr(data, ref site, 10);
             s.compiletime = ToFormatStr(data, ref site, 21);
             s.hostid = ToFormatStr(data, ref site, 10);
             // The binary part is read in order as three doubles, two single bytes, then a date of
             // five bytes, a time of four bytes, a second date and a second time. Object
             // initializers run in the order written, so the field order in each initializer is
             // the byte order. A block shorter than these fields makes the reads throw.
             System.IO.BinaryReader r = new System.IO.BinaryReader(new System.IO.MemoryStream(data, site, data.Length - site));
             s.gpsmsl = r.ReadDouble();
             s.gpslongitude = r.ReadDouble();
             s.gpslatitude = r.ReadDouble();
             s.gpsns = r.ReadByte();
             s.gpsew = r.ReadByte();
             s.sysdate = new HY_date { day = r.ReadByte(), date = r.ReadByte(), month = r.ReadByte(), year = r.ReadInt16() };
             s.systime = new HY_time { msecond = r.ReadByte(), second = r.ReadByte(), minute = r.ReadByte(), hour = r.ReadByte() };
             s.gpsdate = new HY_date { day = r.ReadByte(), date = r.ReadByte(), month = r.ReadByte(), year = r.ReadInt16() };
             s.gpstime = new HY_time { msecond = r.ReadByte(), second = r.ReadByte(), minute = r.ReadByte(), hour = r.ReadByte() };
             return s;
         }

         /// <summary>
         /// The instrument information: the system information s with the firmware and options
         /// that para holds.
         /// </summary>
         protected string SysInformationText(HY_sysinformation s, HY_Parameters para)
         {
             // Only minutes and seconds are padded to two digits, so hour 9, minute 5 and second 7
             // print as 9:05:07, and the date is not padded either.
             return "Serial number: " + s.mainsn + "\nRF / LO / TG: " + s.rfno + " / " + s.lono + " / " + s.tgno
                 + "\nControl board: " + s.consn + "\nFirmware: " + para.FWversion + "\nOptions: " + para.Showoptions
                 + "\nCB / BSP / MCU / DSP / FPGA / RF cal: " + s.cbversion + " / " + s.bspversion + " / " + s.mcuversion
                 + " / " + s.dspversion + " / " + s.fpgaversion + " / " + s.rfcalversion
                 + "\nCompiled: " + s.compiletime + "\nHost ID: " + s.hostid + "\nGPS: " + GetGpsInfor(s)
                 + "\nDate: " + s.sysdate.year + "-" + s.sysdate.month + "-" + s.sysdate.date
                 + " " + s.systime.hour + ":" + s.systime.minute.ToString("00") + ":" + s.systime.second.ToString("00");
         }

 #endregion

    }
}
