/*
 * Moves measurement trace files between a handheld device and the program, and converts their
 * bytes to and from an InfoStruct of settings and a _DataSource array of points. GetAllFileHead,
 * GetInitialPlotValue and GetCurrentPlot fetch replies through Communication.GetValueFromDevice,
 * and UploadPlot sends an edited file back through Communication.WriteValueToDevice. Two byte
 * layouts are handled. GetPlot0 and UpdateDeviceInfro use fixed offsets, while GetPlot and SetPlot
 * walk one running offset through the same field sequence, so every skip and width in SetPlot must
 * match GetPlot. SetPlot can resize the file when limit-point counts change, so it takes the array
 * by ref.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using Handheld_Software_Tools;

namespace Handheld_Software_Tools
{
    /// <summary>
    /// Holds only static methods and no fields, so each call works solely on the arrays and objects
    /// passed to it.
    /// </summary>
    class ComFunction
    {
        /// <summary>
        /// Collects every file header the device reports by sending the same query until the
        /// running header count reaches the total. Each reply starts with an Int32 giving the total
        /// header bytes, followed by 58-byte header records. Each record is cut into four ASCII
        /// strings and appended to FileHeaders as a FileHead. Returns true when all headers are
        /// read. On the first failed transfer it shows an error box and returns false, keeping the
        /// headers added before it.
        /// </summary>
        public static bool GetAllFileHead(ref ArrayList FileHeaders)
        {

             // Reply buffer. At 58 bytes per header after the 4-byte total, 150000 bytes hold at
             // most 2586 headers in one reply.
             byte[] result = new byte[150000];
             string[] str = new string[4];
             int counter = 0;                

            ArrayList DevList = new System.Collections.ArrayList();

            int returncounter = 0;    
            // A starting bound that only lets the loop begin. The first successful reply replaces
            // it with the real header total.
            int max=1000;   
            int i=0;
            int headersInReply=0;
            while (i < max)
            {
                // The identical command is sent on every pass. Each reply is taken as the next
                // batch, and i counts the headers received so far across all replies.
                if (Communication.GetValueFromDevice ("ReadTRaceAll?", ref result,ref returncounter))
                {
                    // The leading Int32 is the total size in bytes of all headers, so dividing by
                    // the 58-byte record size gives the header count. A value of 580 means 10
                    // headers, and the loop stops once i reaches 10.
                    max = BitConverter.ToInt32(result, 0) / 58; //Get the max counter
                    // Headers carried by this reply after its 4-byte total: a reply of 236 bytes
                    // gives (236 - 4) / 58 = 4.
                    headersInReply = (returncounter - 4) / 58;
                    i += headersInReply;
                    counter = 0;
                    // Cleared for each reply so only this reply's records are converted below.
                    // FileHeaders, not DevList, accumulates across replies.
                    DevList.Clear();
                    while (counter < headersInReply)
                    {
                        byte[] bHeader = new byte[58];
                        for (int j = 0; j < 58; j++)
                        {
                            // Record n starts at byte 4 + 58 * n, past the 4-byte total. The
                            // second record of a reply, for example, spans bytes 62 to 119.
                            bHeader[j] = result[counter * 58 + 4 + j];
                        }
                        DevList.Add(bHeader);
                        counter++;
                    }
                    counter = 0;
                    while (counter < DevList.Count)
                    {
                        // Splits the record into fields at bytes 0-20, 21-24, 32-40 and 41-57;
                        // bytes 25 to 31 are not read. Each slice is decoded as ASCII, so trailing
                        // zero bytes stay inside the strings.
                        str[0] = System.Text.Encoding.ASCII.GetString((byte[])DevList[counter], 0, 21);
                        str[1] = System.Text.Encoding.ASCII.GetString((byte[])DevList[counter], 21, 4);
                        str[2] = System.Text.Encoding.ASCII.GetString((byte[])DevList[counter], 32, 9);
                        str[3] = System.Text.Encoding.ASCII.GetString((byte[])DevList[counter], 41, 17);
                        FileHeaders.Add(new FileHead(str));
                        counter++;
                    }

                }
                else
                {
                    // Any transfer failure ends the whole listing at once. Headers from earlier
                    // replies remain in FileHeaders even though false is returned.
                    MessageBox.Show("Check USB connection!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            // Reached only when i has reached the total given by the latest reply.
            return true;
        }

        /// <summary>
        /// Returns the point count, the Int32 at byte 473 that GetPlot reads as Resolution, or -1
        /// if the transfer fails.
        /// </summary>
        public static int GetInitialPlotValue(string cmd, ref byte[] result, ref int rcount)
        {
            if (Communication.GetValueFromDevice(cmd, ref result, ref rcount))
            {
                // In the layout GetPlot walks, 473 is the Resolution slot. tType sits at 419, the
                // serial text and flag fields bring the offset to Domain at 469, and Resolution
                // follows 4 bytes later.
                return BitConverter.ToInt32(result, 473);
            }
            else
            {
                return -1;
            }
            
        }

        /// <summary>
        /// Returns -1 if the transfer fails and -2 if the payload starts with "ERROR". Otherwise it
        /// returns the point count, the Int32 at byte 473 that GetPlot reads as Resolution.
        /// </summary>
        public static int GetCurrentPlot(string cmd, ref byte[] result, ref int rcount)
        {
            string strTemp="";
            if (Communication.GetValueFromDevice(cmd, ref result, ref rcount))
            {
                // The payload begins after a 4-byte prefix, as in GetAllFileHead, so an error
                // reply is recognised by the five characters at bytes 4 to 8.
                for (int i = 0; i < 5; i++)
                {
                    // Each byte becomes a char directly, which is enough to match the plain ASCII
                    // error text.
                    strTemp = strTemp + (char)result[i + 4];
                }
                if (strTemp != "ERROR")
                {
                    // Same Resolution slot as in GetInitialPlotValue. result keeps the full reply
                    // so GetPlot can parse it afterwards.
                    return BitConverter.ToInt32(result, 473);
                }
                else
                {
                    return -2;
                }
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Sends a file to the device as one frame: the command text, a line-feed byte, then the
        /// file bytes from index 4 onward. Returns 1 when WriteValueToDevice reports a positive
        /// value, 0 when it reports 0, and -1 for any negative value.
        /// </summary>
        public static int UploadPlot(string cmd, byte[] result)
        {
            // Fixed 15000-byte frame. Bytes past the payload stay zero, and payload beyond the
            // frame is dropped by the check below.
            byte[] wdata = new byte[15000];
            int wdatacounter = 0;
            int state=0;
            // The command is encoded with the GB2312 code page, so a non-ASCII character can take
            // two bytes of the frame.
            while (wdatacounter < System.Text.Encoding.GetEncoding("gb2312" ).GetBytes(cmd).Length)
            {
                wdata[wdatacounter] = System.Text.Encoding.GetEncoding("gb2312" ).GetBytes(cmd)[wdatacounter];
                wdatacounter++;
            }
            // Byte 10, the line feed, ends the command text so that the file bytes follow directly
            // after it.
            wdata[wdatacounter] = 10;
            wdatacounter++;
            // Starting at index 4 skips the same 4-byte prefix that device replies carry. With a
            // 3-byte command, the line feed lands at wdata[3] and result[4] lands at wdata[4].
            for (int j = 4; j < result.Length; j++)
            {
                // Stops copying once the next write would pass the last frame index, 14999, so a
                // longer file is cut short instead of overrunning the frame.
                if (wdatacounter+j-4 > wdata.Length - 1)
                {
                    break;
                }
                wdata[wdatacounter + j-4] = result[j];
            }


            // The whole 15000-byte frame is handed over, not just its filled part.
            state=Communication.WriteValueToDevice(wdata);
            // Reduces the write result to three outcomes, so callers can test success, zero and
            // failure without knowing the raw value.
            if (state > 0)
            {
                return 1;
            }
            else
            {
                if (state == 0)
                {
                    return 0;
                }
                return -1;
            }
        }

        /// <summary>
        /// Writes the edited settings and points into a file in the fixed-offset layout that
        /// GetPlot0 reads. DisplayType below 4 selects the frequency branch, and 4 or more selects
        /// the distance branch. Each branch writes the trace code at 260 and the first and last
        /// point frequencies at 283 and 291. The distance branch adds range, velocity, unit and
        /// window fields. ds must hold at least one point, and DeviceFile must reach 3332 + 8 *
        /// ds.Length bytes.
        /// </summary>
        public static void UpdateDeviceInfro(ref byte[] DeviceFile, InfoStruct infoStruct, _DataSource[] ds,int DisplayType)
        {
            int i = 0;
            byte[] result;
            int magFlag = 1;
            


            // Insert loss goes to 1297 first. The cable-loss branch below overwrites the same 8
            // bytes with the average cable loss.
            result = BitConverter.GetBytes((double)infoStruct.InsertLoss);
            for (i = 0; i < 8; i++)
            {
                DeviceFile[1297 + i] = result[i];
            }
             int tType=0;

            if (DisplayType < 4)
            {
                #region TestDomain R/S/C
                // Maps DisplayType to the trace codes GetPlot0 switches on. 0 gives code 1 with
                // negated points, 1 gives code 0, and 3 gives code 2 with negated points.
                // DisplayType 2 matches no branch and keeps code 0 with magFlag 1.
                if (DisplayType == 0)
                {
                    tType = 1; //"returnloss";
                    magFlag = -1;
                }
                else if (DisplayType == 1)
                {
                    tType = 0; //"vswr";
                    magFlag = 1;

                }
                else if (DisplayType == 3)
                {
                    tType = 2;  // "cableloss";
                    magFlag = -1;
                }
                // Writes 2 bytes in the machine byte order that BitConverter.ToInt16 in GetPlot0
                // reads back.
                result = BitConverter.GetBytes(Convert.ToInt16(tType));
                for (i = 0; i < 2; i++)
                {
                    DeviceFile[260 + i] = result[i];
                }
             
                // Only for cable loss, whose average value replaces the insert loss at 1297.
                if (DisplayType == 3)
                {
                    result = BitConverter.GetBytes(Convert.ToDouble(infoStruct.AverageCableLoss));
                    for (i = 0; i < 8; i++)
                    {
                        DeviceFile[1297 + i] = result[i];
                    }
                }

                // The first and last point frequencies fill 283 and 291 as 8-byte doubles.
                // GetPlot0 reads those two slots as FrequencyRangeF1 and F2 for trace codes 3 and
                // 4.
                result = BitConverter.GetBytes(Convert.ToDouble(ds[0].Frequency));
                for (i = 0; i < 8; i++)
                {
                    DeviceFile[283 + i] = result[i];
                }

                result = BitConverter.GetBytes(Convert.ToDouble(ds[ds.Length - 1].Frequency));
                for (i = 0; i < 8; i++)
                {
                    DeviceFile[291 + i] = result[i];
                }
#endregion
            }
            else
            {
                #region TestDomain  D
                // DisplayType 5 gives trace code 4 with negated points. Every other value of 4 or
                // more gives code 3.
                if (DisplayType == 5)
                {
                    tType = 4;//"returnloss";
                    magFlag = -1;
                }
                else
                {
                    tType = 3;
                    magFlag = 1;
                }
                result = BitConverter.GetBytes(Convert.ToInt16(tType));
                for (i = 0; i < 2; i++)
                {
                    DeviceFile[260 + i] = result[i];
                }

                // Distance range goes to 267 and 275, which GetPlot0 reads into DistanceRangeD1
                // and D2 for codes 3 and 4.
                result = BitConverter.GetBytes(Convert.ToDouble(infoStruct.DistanceRangeD1));
                for (i = 0; i < 8; i++)
                {
                    DeviceFile[267 + i] = result[i];
                }

                result = BitConverter.GetBytes(Convert.ToDouble(infoStruct.DistanceRangeD2));
                for (i = 0; i < 8; i++)
                {
                    DeviceFile[275 + i] = result[i];
                }

                result = BitConverter.GetBytes(Convert.ToDouble(ds[0].Frequency));
                for (i = 0; i < 8; i++)
                {
                    DeviceFile[283 + i] = result[i];
                }

                result = BitConverter.GetBytes(Convert.ToDouble(ds[ds.Length - 1].Frequency));
                for (i = 0; i < 8; i++)
                {
                    DeviceFile[291 + i] = result[i];
                }
                // Velocity goes to 1305, where GetPlot0 reads it back as a double.
                result = BitConverter.GetBytes(Convert.ToDouble(infoStruct.Velocity));
                for (i = 0; i < 8; i++)
                {
                    DeviceFile[1305 + i] = result[i];
                }

                // Byte 1313 stores the inverse of zUnit.
                DeviceFile[1313] = BitConverter.GetBytes(!infoStruct.zUnit)[0];

                // Window names become codes 0 to 3 in the order GetPlot0 decodes them. Any other
                // name, the empty one included, writes 4, which GetPlot0 turns back into an empty
                // name.
                if (infoStruct.Windows == "Rectangular Window")
                    tType = 0;
                else if (infoStruct.Windows == "Hamming Window")
                    tType = 1;
                else if (infoStruct.Windows == "3-Sample-Blackman Window")
                    tType = 2;
                else if (infoStruct.Windows == "4-Sample-Blackman Window")
                    tType = 3;
                else
                    tType = 4;
                result = BitConverter.GetBytes(Convert.ToInt16(tType));
                for (i = 0; i < 2; i++)
                {
                    DeviceFile[1801 + i] = result[i];
                }

                #endregion            
            }
            // Each magnitude becomes an 8-byte double at 3332 + 8 * i. magFlag -1 stores return
            // loss and cable loss as positive numbers, and GetPlot0 multiplies by -1 again, so -20
            // is stored as 20 and read back as -20.
            for (i = 0; i < ds.Length; i++)
            {
                result = BitConverter.GetBytes(Convert.ToDouble(ds[i].Magitude * magFlag));
                for (int j = 0; j < 8; j++)
                {
                    DeviceFile[3332 + 8 * i + j] = result[j];
                }
            }


            

        }

        /// <summary>
        /// Copies every byte of v into DeviceFile from start. There is no length check: when v runs
        /// past the array end, IndexOutOfRangeException is thrown after the bytes that fit have
        /// already been written.
        /// </summary>
        public static void UpdateInforBytes(ref byte[] DeviceFile, byte[] v, int start)
        {
            for (int i = 0; i < v.Length; i++)
            {
                DeviceFile[start + i] = v[i];
            }
        }

        // 从写配置函数中读出头部充零
        public static string GetStrDev(byte[] buffer, int count, int offset)
        {
            // The result length is the number of nonzero bytes among the count bytes read, not the
            // position of the first zero. Text followed only by zero padding, such as AB and two
            // zeros, gives AB. A zero inside the text stays in the string and characters are
            // dropped from the end.
            int i;
            int j = 0;
            char[] ch = new char[count];
            for (i = 0; i < count; i++)
            {
                if (buffer[offset + i] != 0)
                    j++;

                // Convert.ToChar maps each byte to the char with the same code, so bytes above 127
                // become chars 128 to 255 and are not decoded as multi-byte text.
                ch[i] = Convert.ToChar(buffer[offset + i]);
            }
            return new string(ch, 0, j);
        }
        // 往文件头部写充零
        public static void StrToUpdateFile(string str, ref byte[] buffer, int start, int fullsize)
        {
            

            // A null string leaves the whole field untouched, old bytes included.
            if (str == null) return;

            int i;
            // GB2312 encoding, so each non-ASCII character takes two bytes of the field.
            Byte[] bmp = System.Text.Encoding.GetEncoding("gb2312").GetBytes(str);

            for (i = 0; i < bmp.Length; i++)
            {
                buffer[i + start] = bmp[i];
            }
            // Pads with zeros up to fullsize, so readers that stop at a zero byte end at the new
            // text. An encoding of fullsize bytes or more gets no padding, and one longer than
            // fullsize continues past the field.
            for (; i < fullsize; i++)
            {
                buffer[i + start] = 0;
            }
        }
        /// <summary>
        /// Writes the plot's current settings into the device file before it is uploaded.
        /// </summary>
        public static bool UpdateDeviceData(ref byte[] DeviceFile, InfoStruct plotinfor, _DataSource[] ds, short DisplayType)
        {
            // SetPlot takes DeviceFile by ref and may replace it with a resized array, so callers
            // must use the array returned through this ref parameter afterwards. The result is
            // true whenever SetPlot returns without throwing.
            SetPlot(ref DeviceFile, ds, plotinfor);
            return true;
           
        }

        /// <summary>
        /// Adds k to n and returns the new value. GetPlot uses the result as the read position, so
        /// Counter(ref start, 8) means: step past the 8-byte field just read, then read the next
        /// one there.
        /// </summary>
        public static int Counter(ref int n, int k)
        {
            n = n + k;
            return n;
        }
        /// <summary>
        /// Returns the angle to add to Math.Atan(y / x) so the result lands in the correct half
        /// plane: pi when x is negative, else 0. With x = -1 and y = 1, Atan gives -45 degrees and
        /// adding pi gives 135. With x = -1 and y = -1, the sum is 225 degrees.
        /// </summary>
        public static double GetPhase(double x, double y)
        {
            bool havepi = false;

            // Both branches set havepi for any negative x, whatever the sign of y, so y never
            // changes the result.
            if(x<0 && y<0)
            {
                havepi = true;
            }
            else if(x< 0 && y>=0)
            {
                havepi = true;
            }
            return havepi ? Math.PI : 0;
        }


        /// <summary>
        /// Writes v into data at start and then moves start forward. With size &gt; 0, at most size
        /// bytes are copied and start always advances by exactly size, so fixed-width fields stay
        /// aligned. Bytes beyond a shorter v are cleared to zero. With size 0, the whole v
        /// is written and start advances by v.Length. A null data or v writes nothing and leaves
        /// start unchanged.
        /// </summary>
        public static void SetParameter(ref byte[] data, byte[] v,ref int start,int size)
        {
            if (data == null || v == null)
            {
                return;
            }
            int len = v.Length;
            if (size > 0 && size < v.Length)
            {
                len = size;
            }
            // Example: size 30 with a 5-byte v writes the 5 bytes and 25 zeros, and start grows by
            // 30. Size 0 with an 8-byte double writes 8 bytes, and start grows by 8.
            for (int i = 0; i < (size > 0 ? size : len); i++)
            {
                data[start + i] = i < len ? v[i] : (byte)0;
            }
            start = start + (size > 0 ? size : len);

        }

        /// <summary>
        /// Reads up to length bytes from start as one char per byte and stops at the first zero
        /// byte.
        /// </summary>
        public static string ToFormatStr(byte[] buffer, ref int start, int length)
        {
            string ret = "";
            for (int i = 0; i < length; i++)
            {
                if( buffer[start + i] == 0)
                {
                    break;
                }
                ret += (char)buffer[start + i];
            }
            // start always advances by the full field width, wherever the text ended, so the next
            // field is read from its own slot. A 35-byte field holding ABC still moves start by
            // 35.
            start = start + length;

            return ret;
        }

        /// <summary>
        /// Reads a file in the fixed-offset layout into plotinfor and ds. The Int16 trace code at
        /// 260 chooses which block of marker, limit and range offsets applies, because this layout
        /// keeps a separate slot for each trace type. ds must already hold one element per stored
        /// point, since ds.Length decides how many magnitudes and phases are read from 3332.
        /// </summary>
        public static void GetPlot0(byte[] result, ref _DataSource[] ds, ref InfoStruct plotinfor)
        {

            int i;
            int magFlag = 1;
            int traceCode;
            int cableCode = 0;
            int datacounter;
            string tempstr="";
            double max=0, min=0;

            // The serial number is up to 35 bytes from 42 and ends at the first zero byte.
            for (i = 0; i < 35; i++)
            {
                if (result[42 + i] == 0)
                {
                    break;
                }
                tempstr = tempstr + (char)result[42 + i];
            }

            plotinfor.SN = tempstr;

            // Cable codes 0 to 3 map to names. Any other code leaves CableType as it was.
            cableCode = BitConverter.ToInt16(result, 1889);
            if (cableCode == 0)
            {
                plotinfor.CableType  = "Coax 1000MHz";
            }
            else if (cableCode == 1)
            {
                plotinfor.CableType  = "Coax 2000MHz";
            }
            else if (cableCode == 2)
            {
                plotinfor.CableType = "Coax 2500MHz";

            }
            else if (cableCode == 3)
            {
                plotinfor.CableType  = "Custom";
            }
            // Date and time are 10-byte fields read with GetStrDev.
            plotinfor.TestDate = GetStrDev(result , 10, 2285);
            // GetStrDev keeps as many characters as there are nonzero bytes, so a zero inside the
            // time field would stay in the string. Splitting on the zero char keeps only the text
            // before it.
            plotinfor.TestTime = GetStrDev(result, 10, 2296).Split(new char[1] { '\0' })[0];

            // Fixed-width text fields, each read with the same nonzero-count rule. The widths
            // leave room for trailing zero bytes.
            plotinfor.CableName = GetStrDev(result, 51, 2080);
            plotinfor.Operator = GetStrDev(result, 31, 2182);
            plotinfor.Company = GetStrDev(result, 51, 2131);
            plotinfor.Sitename = GetStrDev(result, 51, 2049);
            plotinfor.Email = GetStrDev(result, 51, 2234);
            plotinfor.Telephone = GetStrDev(result, 21, 2213);


            // Insert loss is the double at 1297, the slot UpdateDeviceInfro writes.
            plotinfor.InsertLoss = (float)BitConverter.ToDouble(result, 1297);
            


            // All markers and limits start off, so only those flagged in the file are switched on
            // below. The default marker positions 0, 0.125 and so on up to 0.625 are fractions of
            // the x range and stay in place while a marker is off.
            plotinfor.LimitStatus = 0;
            plotinfor.SigLimitStatus = false;
            plotinfor.SigLimitValue = 0.5F;
            plotinfor.Marker1Status = false;
            plotinfor.Marker1Value = 0;
            plotinfor.Marker2Status = false;
            plotinfor.Marker2Value = 0.125F;
            plotinfor.Marker3Status = false;
            plotinfor.Marker3Value = 0.25F;
            plotinfor.Marker4Status = false;
            plotinfor.Marker4Value = 0.375F;
            plotinfor.Marker5Status = false;
            plotinfor.Marker5Value = 0.5F;
            plotinfor.Marker6Status = false;
            plotinfor.Marker6Value = 0.625F;
            plotinfor.MultLimit1Status = false;
            plotinfor.MultLimit2Status = false;
            plotinfor.MultLimit3Status = false;
            plotinfor.MultLimit4Status = false;
            plotinfor.MultLimit5Status = false;

            plotinfor.MultLimit6Status = false;
            plotinfor.MultLimit7Status = false;
            plotinfor.MultLimit8Status = false;
            plotinfor.MultLimit9Status = false;
            plotinfor.MultLimit10Status = false;

            plotinfor.zDeltaMarker1Flag = false;
            plotinfor.zDeltaMarker2Flag = false;
            plotinfor.zDeltaMarker3Flag = false;
            plotinfor.zDeltaMarker4Flag = false;
            plotinfor.zDeltaMarker5Flag = false;
            plotinfor.zDeltaMarker6Flag = false;



            // Trace codes: 0 is frequency VSWR, 1 frequency return loss, 2 frequency cable loss, 3
            // distance VSWR and 4 distance return loss. The per-type slots below step by a fixed
            // stride with this code t, for example the display maximum at 299 + 16 * t.
            traceCode = BitConverter.ToInt16(result, 260);

            switch (traceCode)
            {
                case 0:
                    plotinfor.TestDomain = "Frequency";
                    plotinfor.DisplayMode = "vswr";
                    plotinfor.TestPattern = "VSWR";
                    plotinfor.TraceType = "vswr";
                    // Frequency traces keep their x range at 267 and 275. The same pair is copied
                    // into the distance range, so both fields hold the axis.
                    plotinfor.FrequencyRangeF1 = (float)BitConverter.ToDouble(result, 267);
                    plotinfor.FrequencyRangeF2 = (float)BitConverter.ToDouble(result, 275);
                    plotinfor.DistanceRangeD1 = plotinfor.FrequencyRangeF1;
                    plotinfor.DistanceRangeD2 = plotinfor.FrequencyRangeF2;
                    // Display maximum and minimum for VSWR. The other types use the following
                    // 16-byte pairs at 315, 331, 347 and 363.
                    max = BitConverter.ToDouble(result, 299);
                    min = BitConverter.ToDouble(result , 307);
                    // Marker m of trace t has its on flag at 1715 + 5 * (m - 1) + t and its
                    // position double at 1475 + 40 * (m - 1) + 8 * t. For t = 0, marker 2 has its
                    // flag at 1720 and its value at 1515.
                    if (result[1715] != 0)
                    {
                        plotinfor.Marker1Status = true; ;
                        // Positions become fractions of the x range. With F1 = 100, F2 = 500 and a
                        // stored 200, Marker1Value = (200 - 100) / 400 = 0.25.
                        plotinfor.Marker1Value = ((float)BitConverter.ToDouble(result, 1475) - plotinfor.FrequencyRangeF1) / (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1);
                    }
                    if (result[1720] != 0)
                    {
                        plotinfor.Marker2Status = true;
                        plotinfor.Marker2Value = ((float)BitConverter.ToDouble(result, 1515) - plotinfor.FrequencyRangeF1) / (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1);
                    }
                    if (result[1725] != 0)
                    {
                        plotinfor.Marker3Status = true;
                        plotinfor.Marker3Value = ((float)BitConverter.ToDouble(result, 1555) - plotinfor.FrequencyRangeF1) / (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1);
                    }
                    if (result[1730] != 0)
                    {
                        plotinfor.Marker4Status = true;
                        plotinfor.Marker4Value = ((float)BitConverter.ToDouble(result, 1595) - plotinfor.FrequencyRangeF1) / (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1);
                    }
                    if (result[1735] != 0)
                    {
                        plotinfor.Marker5Status = true;
                        plotinfor.Marker5Value = ((float)BitConverter.ToDouble(result, 1635) - plotinfor.FrequencyRangeF1) / (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1);
                    }
                    if (result[1740] != 0)
                    {
                        plotinfor.Marker6Status = true;
                        plotinfor.Marker6Value = ((float)BitConverter.ToDouble(result, 1675) - plotinfor.FrequencyRangeF1) / (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1);
                    }

                    // Delta flags sit at 1745 + 5 * (m - 1) + t for markers 2 to 6. A delta
                    // marker's stored value is an offset added to marker 1's position before
                    // normalising, and its front and back indexes pair it with marker 1, index 0.
                    if (result[1750] != 0)
                    {
                        plotinfor.zDeltaMarker2Flag = true;
                        plotinfor.zDeltaMarker2FrontIndex = 1;
                        plotinfor.zDeltaMarker2BackIndex = 0;
                        plotinfor.Marker2Value = ((float)BitConverter.ToDouble(result, 1515) + (float)BitConverter.ToDouble(result, 1475) - plotinfor.FrequencyRangeF1) / (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1);
                    }
                    if (result[1755] != 0)
                    {
                        plotinfor.zDeltaMarker3Flag = true;
                        plotinfor.zDeltaMarker3FrontIndex = 2;
                        plotinfor.zDeltaMarker3BackIndex = 0;
                        plotinfor.Marker3Value = ((float)BitConverter.ToDouble(result, 1555) + (float)BitConverter.ToDouble(result, 1475) - plotinfor.FrequencyRangeF1) / (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1);
                    }
                    if (result[1760] != 0)
                    {
                        plotinfor.zDeltaMarker4Flag = true;
                        plotinfor.zDeltaMarker4FrontIndex = 3;
                        plotinfor.zDeltaMarker4BackIndex = 0;
                        plotinfor.Marker4Value = ((float)BitConverter.ToDouble(result, 1595) + (float)BitConverter.ToDouble(result, 1475) - plotinfor.FrequencyRangeF1) / (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1);
                    }
                    if (result[1765] != 0)
                    {
                        plotinfor.zDeltaMarker5Flag = true;
                        plotinfor.zDeltaMarker5FrontIndex = 4;
                        plotinfor.zDeltaMarker5BackIndex = 0;
                        plotinfor.Marker5Value = ((float)BitConverter.ToDouble(result, 1635) + (float)BitConverter.ToDouble(result, 1475) - plotinfor.FrequencyRangeF1) / (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1);
                    }
                    if (result[1770] != 0)
                    {
                        plotinfor.zDeltaMarker6Flag = true;
                        plotinfor.zDeltaMarker6FrontIndex = 5;
                        plotinfor.zDeltaMarker6BackIndex = 0;
                        plotinfor.Marker6Value = ((float)BitConverter.ToDouble(result, 1675) + (float)BitConverter.ToDouble(result, 1475) - plotinfor.FrequencyRangeF1) / (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1);
                    }


                    // The single limit uses the flag at 423 with the value at 426 + 8 * t, or else
                    // the flag at 381 with the value at 382 + 8 * t. With neither flag set, the
                    // value at 426 is still loaded but SigLimitStatus stays false.
                    if (result[423] != 0)
                    {
                        plotinfor.SigLimitStatus = true; ;
                        plotinfor.SigLimitValue = (float)(BitConverter.ToDouble(result, 426));
                    }
                    else if (result[381] != 0)
                    {
                        plotinfor.SigLimitStatus = true; ;
                        plotinfor.SigLimitValue = (float)(BitConverter.ToDouble(result, 382));
                    }
                    else
                    {
                        plotinfor.SigLimitValue = (float)(BitConverter.ToDouble(result, 426));
                    }

               

                    // Up to five segment limits per type. Flags are at 466 + 5 * t + (k - 1) and
                    // start X at 491 + 40 * t + 8 * (k - 1). Start Y, stop X and stop Y lie 200,
                    // 400 and 600 bytes further on.
                    if (result[466] != 0)
                    {
                        plotinfor.MultLimit1Status = true;
                        plotinfor.MultLimit1StartX = (float)BitConverter.ToDouble(result, 491);
                        plotinfor.MultLimit1StartY = (float)BitConverter.ToDouble(result, 691);
                        plotinfor.MultLimit1StopX = (float)BitConverter.ToDouble(result, 891);
                        plotinfor.MultLimit1StopY = (float)BitConverter.ToDouble(result, 1091);
                    }
                    if (result[467] != 0)
                    {
                        plotinfor.MultLimit2Status = true;
                        plotinfor.MultLimit2StartX = (float)BitConverter.ToDouble(result, 499);
                        plotinfor.MultLimit2StartY = (float)BitConverter.ToDouble(result, 699);
                        plotinfor.MultLimit2StopX = (float)BitConverter.ToDouble(result, 899);
                        plotinfor.MultLimit2StopY = (float)BitConverter.ToDouble(result, 1099);
                    }
                    if (result[468] != 0)
                    {
                        plotinfor.MultLimit3Status = true;
                        plotinfor.MultLimit3StartX = (float)BitConverter.ToDouble(result, 507);
                        plotinfor.MultLimit3StartY = (float)BitConverter.ToDouble(result, 707);
                        plotinfor.MultLimit3StopX = (float)BitConverter.ToDouble(result, 907);
                        plotinfor.MultLimit3StopY = (float)BitConverter.ToDouble(result, 1107);
                    }
                    if (result[469] != 0)
                    {
                        plotinfor.MultLimit4Status = true;
                        plotinfor.MultLimit4StartX = (float)BitConverter.ToDouble(result, 515);
                        plotinfor.MultLimit4StartY = (float)BitConverter.ToDouble(result, 715);
                        plotinfor.MultLimit4StopX = (float)BitConverter.ToDouble(result, 915);
                        plotinfor.MultLimit4StopY = (float)BitConverter.ToDouble(result, 1115);
                    }
                    if (result[470] != 0)
                    {
                        plotinfor.MultLimit5Status = true;
                        plotinfor.MultLimit5StartX = (float)BitConverter.ToDouble(result, 523);
                        plotinfor.MultLimit5StartY = (float)BitConverter.ToDouble(result, 723);
                        plotinfor.MultLimit5StopX = (float)BitConverter.ToDouble(result, 923);
                        plotinfor.MultLimit5StopY = (float)BitConverter.ToDouble(result, 1123);
                    }
                    break;
                case 1:
                    plotinfor.TestDomain = "Frequency";
                    plotinfor.DisplayMode = "returnloss";
                    plotinfor.TestPattern = "Return Loss";
                    plotinfor.TraceType = "returnloss";
                    plotinfor.FrequencyRangeF1 = (float)BitConverter.ToDouble(result, 267);
                    plotinfor.FrequencyRangeF2 = (float)BitConverter.ToDouble(result, 275);
                    plotinfor.DistanceRangeD1 = plotinfor.FrequencyRangeF1;
                    plotinfor.DistanceRangeD2 = plotinfor.FrequencyRangeF2;
                    // Return-loss levels are stored positive. magFlag -1 makes the
                    // stored points negative dB as well.
                    max = BitConverter.ToDouble(result, 315) * -1;
                    min = BitConverter.ToDouble(result , 323) * -1;
                    magFlag = -1;
                    if (result[1716] != 0)
                    {
                        plotinfor.Marker1Status = true;
                        plotinfor.Marker1Value = ((float)BitConverter.ToDouble(result, 1483) - plotinfor.FrequencyRangeF1) / (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1);
                    }
                    if (result[1721] != 0)
                    {
                        plotinfor.Marker2Status = true;
                        plotinfor.Marker2Value = ((float)BitConverter.ToDouble(result, 1523) - plotinfor.FrequencyRangeF1) / (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1);
                    }
                    if (result[1726] != 0)
                    {
                        plotinfor.Marker3Status = true;
                        plotinfor.Marker3Value = ((float)BitConverter.ToDouble(result, 1563) - plotinfor.FrequencyRangeF1) / (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1);
                    }
                    if (result[1731] != 0)
                    {
                        plotinfor.Marker4Status = true;
                        plotinfor.Marker4Value = ((float)BitConverter.ToDouble(result, 1603) - plotinfor.FrequencyRangeF1) / (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1);
                    }
                    if (result[1736] != 0)
                    {
                        plotinfor.Marker5Status = true;
                        plotinfor.Marker5Value = ((float)BitConverter.ToDouble(result, 1643) - plotinfor.FrequencyRangeF1) / (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1);
                    }
                    if (result[1741] != 0)
                    {
                        plotinfor.Marker6Status = true;
                        plotinfor.Marker6Value = ((float)BitConverter.ToDouble(result, 1683) - plotinfor.FrequencyRangeF1) / (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1);
                    }

                    if (result[1751] != 0)
                    {
                        plotinfor.zDeltaMarker2Flag = true;
                        plotinfor.zDeltaMarker2FrontIndex = 1;
                        plotinfor.zDeltaMarker2BackIndex = 0;
                        plotinfor.Marker2Value = ((float)BitConverter.ToDouble(result, 1523) + (float)BitConverter.ToDouble(result, 1483) - plotinfor.FrequencyRangeF1) / (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1);
                    }
                    if (result[1756] != 0)
                    {
                        plotinfor.zDeltaMarker3Flag = true;
                        plotinfor.zDeltaMarker3FrontIndex = 2;
                        plotinfor.zDeltaMarker3BackIndex = 0;
                        plotinfor.Marker3Value = ((float)BitConverter.ToDouble(result, 1563) + (float)BitConverter.ToDouble(result, 1483) - plotinfor.FrequencyRangeF1) / (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1);
                    }
                    if (result[1761] != 0)
                    {
                        plotinfor.zDeltaMarker4Flag = true;
                        plotinfor.zDeltaMarker4FrontIndex = 3;
                        plotinfor.zDeltaMarker4BackIndex = 0;
                        plotinfor.Marker4Value = ((float)BitConverter.ToDouble(result, 1603) + (float)BitConverter.ToDouble(result, 1483) - plotinfor.FrequencyRangeF1) / (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1);
                    }
                    if (result[1766] != 0)
                    {
                        plotinfor.zDeltaMarker5Flag = true;
                        plotinfor.zDeltaMarker5FrontIndex = 4;
                        plotinfor.zDeltaMarker5BackIndex = 0;
                        plotinfor.Marker5Value = ((float)BitConverter.ToDouble(result, 1643) + (float)BitConverter.ToDouble(result, 1483) - plotinfor.FrequencyRangeF1) / (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1);
                    }
                    if (result[1771] != 0)
                    {
                        plotinfor.zDeltaMarker6Flag = true;
                        plotinfor.zDeltaMarker6FrontIndex = 5;
                        plotinfor.zDeltaMarker6BackIndex = 0;
                        plotinfor.Marker6Value = ((float)BitConverter.ToDouble(result, 1683) + (float)BitConverter.ToDouble(result, 1483) - plotinfor.FrequencyRangeF1) / (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1);
                    }


                    if (result[423] != 0)
                    {
                        plotinfor.SigLimitStatus = true; ;
                        // Return-loss limit values are stored positive like the display range, so
                        // they are negated to match the negative trace.
                        plotinfor.SigLimitValue = (float)(BitConverter.ToDouble(result, 434)) * -1.0F;
                    }
                    else if (result[381] != 0)
                    {
                        plotinfor.SigLimitStatus = true; ;
                        plotinfor.SigLimitValue = (float)(BitConverter.ToDouble(result, 390)) * -1.0F;
                    }
                    else
                    {
                        plotinfor.SigLimitValue = (float)(BitConverter.ToDouble(result, 434)) * -1.0F;
                    }


                    if (result[471] != 0)
                    {
                        plotinfor.MultLimit1Status = true;
                        plotinfor.MultLimit1StartX = (float)BitConverter.ToDouble(result, 531);
                        // Only the Y values are negated; X positions stay as stored.
                        plotinfor.MultLimit1StartY = (float)BitConverter.ToDouble(result, 731) * -1.0F;
                        plotinfor.MultLimit1StopX = (float)BitConverter.ToDouble(result, 931);
                        plotinfor.MultLimit1StopY = (float)BitConverter.ToDouble(result, 1131) * -1.0F;
                    }
                    if (result[472] != 0)
                    {
                        plotinfor.MultLimit2Status = true;
                        plotinfor.MultLimit2StartX = (float)BitConverter.ToDouble(result, 539);
                        plotinfor.MultLimit2StartY = (float)BitConverter.ToDouble(result, 739) * -1.0F;
                        plotinfor.MultLimit2StopX = (float)BitConverter.ToDouble(result, 939);
                        plotinfor.MultLimit2StopY = (float)BitConverter.ToDouble(result, 1139) * -1.0F;
                    }
                    if (result[473] != 0)
                    {
                        plotinfor.MultLimit3Status = true;
                        plotinfor.MultLimit3StartX = (float)BitConverter.ToDouble(result, 547);
                        plotinfor.MultLimit3StartY = (float)BitConverter.ToDouble(result, 747) * -1.0F;
                        plotinfor.MultLimit3StopX = (float)BitConverter.ToDouble(result, 947);
                        plotinfor.MultLimit3StopY = (float)BitConverter.ToDouble(result, 1147) * -1.0F;
                    }
                    if (result[474] != 0)
                    {
                        plotinfor.MultLimit4Status = true;
                        plotinfor.MultLimit4StartX = (float)BitConverter.ToDouble(result, 555);
                        plotinfor.MultLimit4StartY = (float)BitConverter.ToDouble(result, 755) * -1.0F;
                        plotinfor.MultLimit4StopX = (float)BitConverter.ToDouble(result, 955);
                        plotinfor.MultLimit4StopY = (float)BitConverter.ToDouble(result, 1155) * -1.0F;
                    }
                    if (result[475] != 0)
                    {
                        plotinfor.MultLimit5Status = true;
                        plotinfor.MultLimit5StartX = (float)BitConverter.ToDouble(result, 563);
                        plotinfor.MultLimit5StartY = (float)BitConverter.ToDouble(result, 763) * -1.0F;
                        plotinfor.MultLimit5StopX = (float)BitConverter.ToDouble(result, 963);
                        plotinfor.MultLimit5StopY = (float)BitConverter.ToDouble(result, 1163) * -1.0F;

                    }
                    break;
                case 2:
                    plotinfor.TestDomain = "Frequency";
                    plotinfor.DisplayMode = "cableloss";
                    plotinfor.TestPattern = "Cable Loss";
                    plotinfor.TraceType = "cableloss";
                    plotinfor.FrequencyRangeF1 = (float)BitConverter.ToDouble(result, 267);
                    plotinfor.FrequencyRangeF2 = (float)BitConverter.ToDouble(result, 275);
                    plotinfor.DistanceRangeD1 = plotinfor.FrequencyRangeF1;
                    plotinfor.DistanceRangeD2 = plotinfor.FrequencyRangeF2;
                    // Cable loss uses the same positive storage as return loss, so its range,
                    // limits and points are all negated.
                    max = BitConverter.ToDouble(result, 331) * -1;
                    min = BitConverter.ToDouble(result , 339) * -1;
                    magFlag = -1;
                    if (result[1717] != 0)
                    {
                        plotinfor.Marker1Status = true;
                        plotinfor.Marker1Value = ((float)BitConverter.ToDouble(result, 1491) - plotinfor.FrequencyRangeF1) / (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1);
                    }
                    if (result[1722] != 0)
                    {
                        plotinfor.Marker2Status = true;
                        plotinfor.Marker2Value = ((float)BitConverter.ToDouble(result, 1531) - plotinfor.FrequencyRangeF1) / (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1);
                    }
                    if (result[1727] != 0)
                    {
                        plotinfor.Marker3Status = true;
                        plotinfor.Marker3Value = ((float)BitConverter.ToDouble(result, 1571) - plotinfor.FrequencyRangeF1) / (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1);
                    }
                    if (result[1732] != 0)
                    {
                        plotinfor.Marker4Status = true;
                        plotinfor.Marker4Value = ((float)BitConverter.ToDouble(result, 1611) - plotinfor.FrequencyRangeF1) / (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1);
                    }
                    if (result[1737] != 0)
                    {
                        plotinfor.Marker5Status = true;
                        plotinfor.Marker5Value = ((float)BitConverter.ToDouble(result, 1651) - plotinfor.FrequencyRangeF1) / (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1);
                    }
                    if (result[1742] != 0)
                    {
                        plotinfor.Marker6Status = true;
                        plotinfor.Marker6Value = ((float)BitConverter.ToDouble(result, 1691) - plotinfor.FrequencyRangeF1) / (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1);
                    }

                    if (result[1752] != 0)
                    {
                        plotinfor.zDeltaMarker2Flag = true;
                        plotinfor.zDeltaMarker2FrontIndex = 1;
                        plotinfor.zDeltaMarker2BackIndex = 0;
                        plotinfor.Marker2Value = ((float)BitConverter.ToDouble(result, 1531) + (float)BitConverter.ToDouble(result, 1491) - plotinfor.FrequencyRangeF1) / (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1);
                    }
                    if (result[1757] != 0)
                    {
                        plotinfor.zDeltaMarker3Flag = true;
                        plotinfor.zDeltaMarker3FrontIndex = 2;
                        plotinfor.zDeltaMarker3BackIndex = 0;
                        plotinfor.Marker3Value = ((float)BitConverter.ToDouble(result, 1571) + (float)BitConverter.ToDouble(result, 1491) - plotinfor.FrequencyRangeF1) / (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1);
                    }
                    if (result[1762] != 0)
                    {
                        plotinfor.zDeltaMarker4Flag = true;
                        plotinfor.zDeltaMarker4FrontIndex = 3;
                        plotinfor.zDeltaMarker4BackIndex = 0;
                        plotinfor.Marker4Value = ((float)BitConverter.ToDouble(result, 1611) + (float)BitConverter.ToDouble(result, 1491) - plotinfor.FrequencyRangeF1) / (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1);
                    }
                    if (result[1767] != 0)
                    {
                        plotinfor.zDeltaMarker5Flag = true;
                        plotinfor.zDeltaMarker5FrontIndex = 4;
                        plotinfor.zDeltaMarker5BackIndex = 0;
                        plotinfor.Marker5Value = ((float)BitConverter.ToDouble(result, 1651) + (float)BitConverter.ToDouble(result, 1491) - plotinfor.FrequencyRangeF1) / (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1);
                    }
                    if (result[1772] != 0)
                    {
                        plotinfor.zDeltaMarker6Flag = true;
                        plotinfor.zDeltaMarker6FrontIndex = 5;
                        plotinfor.zDeltaMarker6BackIndex = 0;
                        plotinfor.Marker6Value = ((float)BitConverter.ToDouble(result, 1691) + (float)BitConverter.ToDouble(result, 1491) - plotinfor.FrequencyRangeF1) / (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1);
                    }


                    if (result[423] != 0)
                    {
                        plotinfor.SigLimitStatus = true; ;
                        plotinfor.SigLimitValue = (float)(BitConverter.ToDouble(result, 442)) * -1.0F;
                    }
                    else if (result[381] != 0)
                    {
                        plotinfor.SigLimitStatus = true; ;
                        plotinfor.SigLimitValue = (float)(BitConverter.ToDouble(result, 398)) * -1.0F;
                    }
                    else
                    {
                        plotinfor.SigLimitValue = (float)(BitConverter.ToDouble(result, 442)) * -1.0F;
                    }



                    if (result[476] != 0)
                    {
                        plotinfor.MultLimit1Status = true;
                        plotinfor.MultLimit1StartX = (float)BitConverter.ToDouble(result, 571);
                        plotinfor.MultLimit1StartY = (float)BitConverter.ToDouble(result, 771) * -1.0F;
                        plotinfor.MultLimit1StopX = (float)BitConverter.ToDouble(result, 971);
                        plotinfor.MultLimit1StopY = (float)BitConverter.ToDouble(result, 1171) * -1.0F;
                    }
                    if (result[477] != 0)
                    {
                        plotinfor.MultLimit2Status = true;
                        plotinfor.MultLimit2StartX = (float)BitConverter.ToDouble(result, 579);
                        plotinfor.MultLimit2StartY = (float)BitConverter.ToDouble(result, 779) * -1.0F;
                        plotinfor.MultLimit2StopX = (float)BitConverter.ToDouble(result, 979);
                        plotinfor.MultLimit2StopY = (float)BitConverter.ToDouble(result, 1179) * -1.0F;
                    }
                    if (result[478] != 0)
                    {
                        plotinfor.MultLimit3Status = true;
                        plotinfor.MultLimit3StartX = (float)BitConverter.ToDouble(result, 587);
                        plotinfor.MultLimit3StartY = (float)BitConverter.ToDouble(result, 787) * -1.0F;
                        plotinfor.MultLimit3StopX = (float)BitConverter.ToDouble(result, 987);
                        plotinfor.MultLimit3StopY = (float)BitConverter.ToDouble(result, 1187) * -1.0F;
                    }
                    if (result[479] != 0)
                    {
                        plotinfor.MultLimit4Status = true;
                        plotinfor.MultLimit4StartX = (float)BitConverter.ToDouble(result, 595);
                        plotinfor.MultLimit4StartY = (float)BitConverter.ToDouble(result, 795) * -1.0F;
                        plotinfor.MultLimit4StopX = (float)BitConverter.ToDouble(result, 995);
                        plotinfor.MultLimit4StopY = (float)BitConverter.ToDouble(result, 1195) * -1.0F;
                    }
                    if (result[480] != 0)
                    {
                        plotinfor.MultLimit5Status = true;
                        plotinfor.MultLimit5StartX = (float)BitConverter.ToDouble(result, 603);
                        plotinfor.MultLimit5StartY = (float)BitConverter.ToDouble(result, 803) * -1.0F;
                        plotinfor.MultLimit5StopX = (float)BitConverter.ToDouble(result, 1003);
                        plotinfor.MultLimit5StopY = (float)BitConverter.ToDouble(result, 1203) * -1.0F;
                    }
                    break;
                case 3:
                    // Distance traces keep the distance range at 267 and 275 and the sweep
                    // frequencies at 283 and 291, the slots UpdateDeviceInfro writes for
                    // DisplayType 4 and above.
                    plotinfor.TestDomain = "Distance";
                    plotinfor.DisplayMode = "vswr";
                    plotinfor.TestPattern = "Distance-to-fault";
                    plotinfor.TraceType = "vswr";
                    plotinfor.DistanceRangeD1 = (float)BitConverter.ToDouble(result, 267);
                    plotinfor.DistanceRangeD2 = (float)BitConverter.ToDouble(result, 275);
                    plotinfor.FrequencyRangeF1 = (float)BitConverter.ToDouble(result, 283);
                    plotinfor.FrequencyRangeF2 = (float)BitConverter.ToDouble(result, 291);


                    max = BitConverter.ToDouble(result, 347);
                    min = BitConverter.ToDouble(result , 355);
                    if (result[1718] != 0)
                    {
                        plotinfor.Marker1Status = true;
                        // Markers are normalised against FrequencyRangeF1 and F2 here too, not
                        // against the distance range.
                        plotinfor.Marker1Value = ((float)BitConverter.ToDouble(result, 1499) - plotinfor.FrequencyRangeF1) / (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1);
                    }
                    if (result[1723] != 0)
                    {
                        plotinfor.Marker2Status = true;
                        plotinfor.Marker2Value = ((float)BitConverter.ToDouble(result, 1539) - plotinfor.FrequencyRangeF1) / (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1);
                    }
                    if (result[1728] != 0)
                    {
                        plotinfor.Marker3Status = true;
                        plotinfor.Marker3Value = ((float)BitConverter.ToDouble(result, 1579) - plotinfor.FrequencyRangeF1) / (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1);
                    }
                    if (result[1733] != 0)
                    {
                        plotinfor.Marker4Status = true;
                        plotinfor.Marker4Value = ((float)BitConverter.ToDouble(result, 1619) - plotinfor.FrequencyRangeF1) / (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1);
                    }
                    if (result[1738] != 0)
                    {
                        plotinfor.Marker5Status = true;
                        plotinfor.Marker5Value = ((float)BitConverter.ToDouble(result, 1659) - plotinfor.FrequencyRangeF1) / (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1);
                    }
                    if (result[1743] != 0)
                    {
                        plotinfor.Marker6Status = true;
                        plotinfor.Marker6Value = ((float)BitConverter.ToDouble(result, 1699) - plotinfor.FrequencyRangeF1) / (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1);
                    }
                    if (result[1753] != 0)
                    {
                        plotinfor.zDeltaMarker2Flag = true;
                        plotinfor.zDeltaMarker2FrontIndex = 1;
                        plotinfor.zDeltaMarker2BackIndex = 0;
                        plotinfor.Marker2Value = ((float)BitConverter.ToDouble(result, 1539) + (float)BitConverter.ToDouble(result, 1499) - plotinfor.FrequencyRangeF1) / (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1);
                    }
                    if (result[1758] != 0)
                    {
                        plotinfor.zDeltaMarker3Flag = true;
                        plotinfor.zDeltaMarker3FrontIndex = 2;
                        plotinfor.zDeltaMarker3BackIndex = 0;
                        plotinfor.Marker3Value = ((float)BitConverter.ToDouble(result, 1579) + (float)BitConverter.ToDouble(result, 1499) - plotinfor.FrequencyRangeF1) / (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1);
                    }
                    if (result[1763] != 0)
                    {
                        plotinfor.zDeltaMarker4Flag = true;
                        plotinfor.zDeltaMarker4FrontIndex = 3;
                        plotinfor.zDeltaMarker4BackIndex = 0;
                        plotinfor.Marker4Value = ((float)BitConverter.ToDouble(result, 1619) + (float)BitConverter.ToDouble(result, 1499) - plotinfor.FrequencyRangeF1) / (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1);
                    }
                    if (result[1768] != 0)
                    {
                        plotinfor.zDeltaMarker5Flag = true;
                        plotinfor.zDeltaMarker5FrontIndex = 4;
                        plotinfor.zDeltaMarker5BackIndex = 0;
                        plotinfor.Marker5Value = ((float)BitConverter.ToDouble(result, 1659) + (float)BitConverter.ToDouble(result, 1499) - plotinfor.FrequencyRangeF1) / (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1);
                    }
                    if (result[1773] != 0)
                    {
                        plotinfor.zDeltaMarker6Flag = true;
                        plotinfor.zDeltaMarker6FrontIndex = 5;
                        plotinfor.zDeltaMarker6BackIndex = 0;
                        plotinfor.Marker6Value = ((float)BitConverter.ToDouble(result, 1699) + (float)BitConverter.ToDouble(result, 1499) - plotinfor.FrequencyRangeF1) / (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1);
                    }



                    if (result[423] != 0)
                    {
                        plotinfor.SigLimitStatus = true; ;
                        plotinfor.SigLimitValue = (float)(BitConverter.ToDouble(result, 450));
                    }
                    else if (result[381] != 0)
                    {
                        plotinfor.SigLimitStatus = true; ;
                        plotinfor.SigLimitValue = (float)(BitConverter.ToDouble(result, 406));
                    }
                    else
                    {
                        plotinfor.SigLimitValue = (float)(BitConverter.ToDouble(result, 450));
                    }

              



                    if (result[481] != 0)
                    {
                        plotinfor.MultLimit1Status = true;
                        plotinfor.MultLimit1StartX = (float)BitConverter.ToDouble(result, 611);
                        plotinfor.MultLimit1StartY = (float)BitConverter.ToDouble(result, 811);
                        plotinfor.MultLimit1StopX = (float)BitConverter.ToDouble(result, 1011);
                        plotinfor.MultLimit1StopY = (float)BitConverter.ToDouble(result, 1211);
                    }
                    if (result[482] != 0)
                    {
                        plotinfor.MultLimit2Status = true;
                        plotinfor.MultLimit2StartX = (float)BitConverter.ToDouble(result, 619);
                        plotinfor.MultLimit2StartY = (float)BitConverter.ToDouble(result, 819);
                        plotinfor.MultLimit2StopX = (float)BitConverter.ToDouble(result, 1019);
                        plotinfor.MultLimit2StopY = (float)BitConverter.ToDouble(result, 1219);
                    }
                    if (result[483] != 0)
                    {
                        plotinfor.MultLimit3Status = true;
                        plotinfor.MultLimit3StartX = (float)BitConverter.ToDouble(result, 627);
                        plotinfor.MultLimit3StartY = (float)BitConverter.ToDouble(result, 827);
                        plotinfor.MultLimit3StopX = (float)BitConverter.ToDouble(result, 1027);
                        plotinfor.MultLimit3StopY = (float)BitConverter.ToDouble(result, 1227);
                    }
                    if (result[484] != 0)
                    {
                        plotinfor.MultLimit4Status = true;
                        plotinfor.MultLimit4StartX = (float)BitConverter.ToDouble(result, 635);
                        plotinfor.MultLimit4StartY = (float)BitConverter.ToDouble(result, 835);
                        plotinfor.MultLimit4StopX = (float)BitConverter.ToDouble(result, 1035);
                        plotinfor.MultLimit4StopY = (float)BitConverter.ToDouble(result, 1235);
                    }
                    if (result[485] != 0)
                    {
                        plotinfor.MultLimit5Status = true;
                        plotinfor.MultLimit5StartX = (float)BitConverter.ToDouble(result, 643);
                        plotinfor.MultLimit5StartY = (float)BitConverter.ToDouble(result, 843);
                        plotinfor.MultLimit5StopX = (float)BitConverter.ToDouble(result, 1043);
                        plotinfor.MultLimit5StopY = (float)BitConverter.ToDouble(result, 1243);
                    }
                    break;
                case 4:
                    plotinfor.TestDomain = "Distance";
                    plotinfor.DisplayMode = "returnloss";
                    plotinfor.TestPattern = "Distance-to-fault";
                    plotinfor.TraceType = "returnloss";
                    plotinfor.DistanceRangeD1 = (float)BitConverter.ToDouble(result, 267);
                    plotinfor.DistanceRangeD2 = (float)BitConverter.ToDouble(result, 275);
                    plotinfor.FrequencyRangeF1 = (float)BitConverter.ToDouble(result, 283);
                    plotinfor.FrequencyRangeF2 = (float)BitConverter.ToDouble(result, 291);


                    // Return loss over distance uses the same positive storage and negation as
                    // code 1.
                    max = BitConverter.ToDouble(result, 363) * -1;
                    min = BitConverter.ToDouble(result , 371) * -1;
                    magFlag = -1;
                    if (result[1719] != 0)
                    {
                        plotinfor.Marker1Status = true;
                        plotinfor.Marker1Value = ((float)BitConverter.ToDouble(result, 1507) - plotinfor.FrequencyRangeF1) / (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1);
                    }
                    if (result[1724] != 0)
                    {
                        plotinfor.Marker2Status = true;
                        plotinfor.Marker2Value = ((float)BitConverter.ToDouble(result, 1547) - plotinfor.FrequencyRangeF1) / (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1);
                    }
                    if (result[1729] != 0)
                    {
                        plotinfor.Marker3Status = true;
                        plotinfor.Marker3Value = ((float)BitConverter.ToDouble(result, 1587) - plotinfor.FrequencyRangeF1) / (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1);
                    }
                    if (result[1734] != 0)
                    {
                        plotinfor.Marker4Status = true;
                        plotinfor.Marker4Value = ((float)BitConverter.ToDouble(result, 1627) - plotinfor.FrequencyRangeF1) / (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1);
                    }
                    if (result[1739] != 0)
                    {
                        plotinfor.Marker5Status = true;
                        plotinfor.Marker5Value = ((float)BitConverter.ToDouble(result, 1667) - plotinfor.FrequencyRangeF1) / (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1);
                    }
                    if (result[1744] != 0)
                    {
                        plotinfor.Marker6Status = true;
                        plotinfor.Marker6Value = ((float)BitConverter.ToDouble(result, 1707) - plotinfor.FrequencyRangeF1) / (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1);
                    }

                    if (result[1754] != 0)
                    {
                        plotinfor.zDeltaMarker2Flag = true;
                        plotinfor.zDeltaMarker2FrontIndex = 1;
                        plotinfor.zDeltaMarker2BackIndex = 0;
                        plotinfor.Marker2Value = ((float)BitConverter.ToDouble(result, 1547) + (float)BitConverter.ToDouble(result, 1507) - plotinfor.FrequencyRangeF1) / (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1);
                    }
                    if (result[1759] != 0)
                    {
                        plotinfor.zDeltaMarker3Flag = true;
                        plotinfor.zDeltaMarker3FrontIndex = 2;
                        plotinfor.zDeltaMarker3BackIndex = 0;
                        plotinfor.Marker3Value = ((float)BitConverter.ToDouble(result, 1587) + (float)BitConverter.ToDouble(result, 1507) - plotinfor.FrequencyRangeF1) / (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1);
                    }
                    if (result[1764] != 0)
                    {
                        plotinfor.zDeltaMarker4Flag = true;
                        plotinfor.zDeltaMarker4FrontIndex = 3;
                        plotinfor.zDeltaMarker4BackIndex = 0;
                        plotinfor.Marker4Value = ((float)BitConverter.ToDouble(result, 1627) + (float)BitConverter.ToDouble(result, 1507) - plotinfor.FrequencyRangeF1) / (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1);
                    }
                    if (result[1769] != 0)
                    {
                        plotinfor.zDeltaMarker5Flag = true;
                        plotinfor.zDeltaMarker5FrontIndex = 4;
                        plotinfor.zDeltaMarker5BackIndex = 0;
                        plotinfor.Marker5Value = ((float)BitConverter.ToDouble(result, 1667) + (float)BitConverter.ToDouble(result, 1507) - plotinfor.FrequencyRangeF1) / (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1);
                    }
                    if (result[1774] != 0)
                    {
                        plotinfor.zDeltaMarker6Flag = true;
                        plotinfor.zDeltaMarker6FrontIndex = 5;
                        plotinfor.zDeltaMarker6BackIndex = 0;
                        plotinfor.Marker6Value = ((float)BitConverter.ToDouble(result, 1707) + (float)BitConverter.ToDouble(result, 1507) - plotinfor.FrequencyRangeF1) / (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1);
                    }


                    if (result[423] != 0)
                    {
                        plotinfor.SigLimitStatus = true; ;
                        plotinfor.SigLimitValue = (float)(BitConverter.ToDouble(result, 458)) * -1.0F;
                    }
                    else if (result[381] != 0)
                    {
                        plotinfor.SigLimitStatus = true; ;
                        plotinfor.SigLimitValue = (float)(BitConverter.ToDouble(result, 414)) * -1.0F;
                    }
                    else
                    {
                        plotinfor.SigLimitValue = (float)(BitConverter.ToDouble(result, 458)) * -1.0F;
                    }

                    

                    if (result[486] != 0)
                    {
                        plotinfor.MultLimit1Status = true;
                        plotinfor.MultLimit1StartX = (float)BitConverter.ToDouble(result, 651);
                        plotinfor.MultLimit1StartY = (float)BitConverter.ToDouble(result, 851) * -1.0F;
                        plotinfor.MultLimit1StopX = (float)BitConverter.ToDouble(result, 1051);
                        plotinfor.MultLimit1StopY = (float)BitConverter.ToDouble(result, 1251) * -1.0F;
                    }
                    if (result[487] != 0)
                    {
                        plotinfor.MultLimit2Status = true;
                        plotinfor.MultLimit2StartX = (float)BitConverter.ToDouble(result, 659);
                        plotinfor.MultLimit2StartY = (float)BitConverter.ToDouble(result, 859) * -1.0F;
                        plotinfor.MultLimit2StopX = (float)BitConverter.ToDouble(result, 1059);
                        plotinfor.MultLimit2StopY = (float)BitConverter.ToDouble(result, 1259) * -1.0F;
                    }
                    if (result[488] != 0)
                    {
                        plotinfor.MultLimit3Status = true;
                        plotinfor.MultLimit3StartX = (float)BitConverter.ToDouble(result, 667);
                        plotinfor.MultLimit3StartY = (float)BitConverter.ToDouble(result, 867) * -1.0F;
                        plotinfor.MultLimit3StopX = (float)BitConverter.ToDouble(result, 1067);
                        plotinfor.MultLimit3StopY = (float)BitConverter.ToDouble(result, 1267) * -1.0F;
                    }
                    if (result[489] != 0)
                    {
                        plotinfor.MultLimit4Status = true;
                        plotinfor.MultLimit4StartX = (float)BitConverter.ToDouble(result, 675);
                        plotinfor.MultLimit4StartY = (float)BitConverter.ToDouble(result, 875) * -1.0F;
                        plotinfor.MultLimit4StopX = (float)BitConverter.ToDouble(result, 1075);
                        plotinfor.MultLimit4StopY = (float)BitConverter.ToDouble(result, 1275) * -1.0F;
                    }
                    if (result[490] != 0)
                    {
                        plotinfor.MultLimit5Status = true;
                        plotinfor.MultLimit5StartX = (float)BitConverter.ToDouble(result, 683);
                        plotinfor.MultLimit5StartY = (float)BitConverter.ToDouble(result, 883) * -1.0F;
                        plotinfor.MultLimit5StopX = (float)BitConverter.ToDouble(result, 1083);
                        plotinfor.MultLimit5StopY = (float)BitConverter.ToDouble(result, 1283) * -1.0F;
                    }
                    break;


            }
            


            // Orders the pair whatever its sign. For return loss, a stored 0 and 60 become max 0
            // and min -60, giving the range -60 to 0.
            plotinfor.zMagitudeRange1 = Convert.ToSingle(Math.Min(max, min));
            plotinfor.zMagitudeRange2 = Convert.ToSingle(Math.Max(max, min));



            // The limit becomes a fraction of the magnitude range: -15 in a range of -60 to 0
            // gives (-15 + 60) / 60 = 0.75. An empty range, with max equal to min, makes the float
            // division give NaN or infinity rather than throw.
            plotinfor.SigLimitValue = (plotinfor.SigLimitValue - plotinfor.zMagitudeRange1) / (plotinfor.zMagitudeRange2 - plotinfor.zMagitudeRange1);

            // Calibration flag at 264 and Int16 point count at 265. ds.Length, not Resolution,
            // bounds the point loop below.
            plotinfor.CALStarus = BitConverter.ToBoolean(result, 264);
            plotinfor.Resolution = BitConverter.ToInt16(result, 265);
            plotinfor.AverageCableLoss = 0F;
            plotinfor.Velocity = (float)BitConverter.ToDouble(result, 1305);
            plotinfor.zUnit = result[1313] > 0 ? false : true;
            // CW is kept as text from bool.ToString, so it is True or False here, while GetPlot
            // stores TRUE or FALSE.
            plotinfor.CW = BitConverter.ToBoolean(result, 1880).ToString();
            // Window codes run 0 to 4 in this layout. Codes outside that range leave Windows
            // unchanged.
            switch (BitConverter.ToInt16(result, 1801))
            {
                case 0:
                    plotinfor.Windows = "Rectangular Window";
                    break;
                case 1:
                    plotinfor.Windows = "Hamming Window";
                    break;
                case 2:
                    plotinfor.Windows = "3-Sample-Blackman Window";
                    break;
                case 3:
                    plotinfor.Windows = "4-Sample-Blackman Window";
                    break;
                case 4:
                    plotinfor.Windows = "";
                    break;               
            }

            // zMtitle comes from a 10-byte field at 1988 in this layout, while GetPlot derives it
            // from the Domain instead.
            plotinfor.zMtitle = GetStrDev(result, 10, 1988);
            plotinfor.Id   = 1;
            plotinfor.DBName = "";
            // These fields are set to constants and are not read from the file.
            plotinfor.FileFormatVersion = "2.0";
            plotinfor.FileName = "";

            plotinfor.FirmwareVersion = "";
            // Six bytes from 132 are taken as they are, with no stop at a zero byte, so zero
            // padding becomes part of the string.
            for(i=0;i<6;i++)
            {
                plotinfor.FirmwareVersion += (char)result[132 + i];                 
            }

            plotinfor.LinkPort = "";
            // Link port text is up to 16 bytes from 112 and ends at the first zero.
            for (i = 0; i < 16; i++)
            {
                if(result[112 + i]==0)
                {
                    break;
                }
                plotinfor.LinkPort += (char)result[112 + i];
            }

            plotinfor.Pre = GetStrDev(result, 51, 1998);


            // Points are spread over N - 1 gaps, so the first sits at F1 and the last at F2.
            datacounter = ds.Length - 1;

            for (i = 0; i < ds.Length; i++)
            {
                // With F1 = 1, F2 = 3 and three points, i = 0, 1 and 2 give 1, 2 and 3.
                ds[i].Frequency = ((plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1) * i) / datacounter + plotinfor.FrequencyRangeF1;
                // Magnitudes are doubles at 3332 + 8 * i, narrowed to float after magFlag is
                // applied.
                ds[i].Magitude = Convert.ToSingle(BitConverter.ToDouble(result, 3332 + 8 * i) * magFlag);
                // Clamps by type: VSWR to 1 through 65.53, return loss to -60 through 0, and cable
                // loss to -30 through 0.
                if(traceCode==0 || traceCode==3)
                {
                    if (ds[i].Magitude > 65.53F)
                    {
                        ds[i].Magitude = 65.53F;
                    }
                    else if (ds[i].Magitude < 1)
                    {
                        ds[i].Magitude = 1;
                    }
                }
                else if(traceCode==1 || traceCode==4)
                {
                    if (ds[i].Magitude < -60)
                    {
                        ds[i].Magitude = -60;
                    }
                    else if (ds[i].Magitude > 0)
                    {
                        ds[i].Magitude = 0;
                    }           
                }
                else if(traceCode==2)
                {
                    if (ds[i].Magitude < -30)
                    {
                        ds[i].Magitude = -30;
                    }
                    else if (ds[i].Magitude > 0)
                    {
                        ds[i].Magitude = 0;
                    }
                }


                // Phases follow all N magnitudes, so the first phase is at 3332 + 8 * N.
                ds[i].Phase = (float)BitConverter.ToDouble(result, 3332 + 8 * (ds.Length) + 8 * i);
            }
            // Setting the last point to F2 exactly removes any rounding left by the division
            // above.
            ds[ds.Length - 1].Frequency = plotinfor.FrequencyRangeF2;
        }


        /// <summary>
        /// Reads a file in the sequential layout. It starts from fixed anchors at 32, 400 and 419
        /// and then moves one offset, start, through every field. SetPlot writes the same sequence,
        /// so a change to any width or skip here needs the same change in SetPlot. ds must hold at
        /// least plotinfor.Resolution elements, and Resolution must be at least 1 for the final
        /// last-point assignment.
        /// </summary>
        public static void GetPlot(byte[] buffer, ref _DataSource[] ds, ref InfoStruct plotinfor)
        {
            int i = 0;
            // Text fields begin at 34, right after the Int16 file version at 32.
            int start = 34;
            int DataToMemEn = 0;
            int magFlag = 1;
            int Domain = 0;
            int counter = 0;
            int LimitEn = 0;
            float max = 0, min = 0;
            float f1 = 0, f2 = 0;
            string str = "";


            // Same reset as in GetPlot0, plus the second single limit, so only fields present in
            // this file switch features on.
            plotinfor.LimitStatus = 0;
            plotinfor.SigLimitStatus = false;
            plotinfor.SigLimitValue = 0.4F;
            plotinfor.SigLimitStatus1 = false;
            plotinfor.SigLimitValue1 = 0.6F;
            plotinfor.Marker1Status = false;
            plotinfor.Marker1Value = 0;
            plotinfor.Marker2Status = false;
            plotinfor.Marker2Value = 0.125F;
            plotinfor.Marker3Status = false;
            plotinfor.Marker3Value = 0.25F;
            plotinfor.Marker4Status = false;
            plotinfor.Marker4Value = 0.375F;
            plotinfor.Marker5Status = false;
            plotinfor.Marker5Value = 0.5F;
            plotinfor.Marker6Status = false;
            plotinfor.Marker6Value = 0.625F;
            plotinfor.MultLimit1Status = false;
            plotinfor.MultLimit2Status = false;
            plotinfor.MultLimit3Status = false;
            plotinfor.MultLimit4Status = false;
            plotinfor.MultLimit5Status = false;

            plotinfor.MultLimit6Status = false;
            plotinfor.MultLimit7Status = false;
            plotinfor.MultLimit8Status = false;
            plotinfor.MultLimit9Status = false;
            plotinfor.MultLimit10Status = false;

            plotinfor.zDeltaMarker1Flag = false;
            plotinfor.zDeltaMarker2Flag = false;
            plotinfor.zDeltaMarker3Flag = false;
            plotinfor.zDeltaMarker4Flag = false;
            plotinfor.zDeltaMarker5Flag = false;
            plotinfor.zDeltaMarker6Flag = false;

            plotinfor.Id = 1;
            plotinfor.DBName = "";
            plotinfor.FileFormatVersion = "2.0";
            plotinfor.FileName = "";
            plotinfor.LinkPort = "";
            plotinfor.fileversion = BitConverter.ToInt16(buffer, 32);
            // Thirteen text fields with widths of 35, 35, 35, 16, 35, 3, 10, 16, 20, 10, 10, 21
            // and 10 bytes move start from 34 to 290.
            plotinfor.rfno = ToFormatStr(buffer, ref start, 35);
            plotinfor.lono = ToFormatStr(buffer, ref start, 35);
            plotinfor.tgno = ToFormatStr(buffer, ref start, 35);
            plotinfor.SN = ToFormatStr(buffer, ref start , 16);
            plotinfor.consn = ToFormatStr(buffer, ref start, 35);
            plotinfor.cbversion = ToFormatStr(buffer, ref start, 3);
            plotinfor.bspversion = ToFormatStr(buffer, ref start, 10);
            plotinfor.mcuversion = ToFormatStr(buffer, ref start, 16);
            plotinfor.dspversion = ToFormatStr(buffer, ref start, 20);
            plotinfor.fpgaversion = ToFormatStr(buffer, ref start, 10);
            plotinfor.rfcalversion = ToFormatStr(buffer, ref start, 10);
            plotinfor.compiletime = ToFormatStr(buffer, ref start, 21);
            plotinfor.hostid = ToFormatStr(buffer, ref start, 10);
            // Read at 290 without moving start. Each later Counter call first steps past the field
            // just read, so longitude is at 298 and latitude at 306.
            plotinfor.gpsmsl = BitConverter.ToDouble(buffer, start);
            plotinfor.gpslongitude = BitConverter.ToDouble(buffer, Counter(ref start,8));
            plotinfor.gpslatitude = BitConverter.ToDouble(buffer, Counter(ref start,8));

            // Counter(ref start, 8) steps past the latitude double to 314. The next byte, 315, is
            // read after a step of 1.
            plotinfor.gpsns = buffer[Counter(ref start,8)];
            plotinfor.gpsew = buffer[Counter(ref start,1)];

            plotinfor.Fversion = plotinfor.mcuversion;
            // Day, date and month take one byte each at 316 to 318, and the Int16 year follows at
            // 319.
            plotinfor.sysdate.day = buffer[Counter(ref start,1)];
            plotinfor.sysdate.date = buffer[Counter(ref start,1)];
            plotinfor.sysdate.month = buffer[Counter(ref start,1)];
            plotinfor.sysdate.year = BitConverter.ToInt16(buffer, Counter(ref start,1));

            // The step of 2 skips the 2-byte year, so the time bytes run from 321 to 324. The GPS
            // date and time repeat the same pattern from 325 to 333.
            plotinfor.systime.msecond = buffer[Counter(ref start,2)];
            plotinfor.systime.second = buffer[Counter(ref start,1)];
            plotinfor.systime.minute = buffer[Counter(ref start,1)];
            plotinfor.systime.hour = buffer[Counter(ref start,1)];

            plotinfor.gpsdate.day = buffer[Counter(ref start,1)];
            plotinfor.gpsdate.date = buffer[Counter(ref start,1)];
            plotinfor.gpsdate.month = buffer[Counter(ref start,1)];
            plotinfor.gpsdate.year = BitConverter.ToInt16(buffer, Counter(ref start,1));
            plotinfor.gpstime.msecond = buffer[Counter(ref start,2)];
            plotinfor.gpstime.second = buffer[Counter(ref start,1)];
            plotinfor.gpstime.minute = buffer[Counter(ref start,1)];
            plotinfor.gpstime.hour = buffer[Counter(ref start,1)];

            // Jumps to the fixed anchor at 400. Bytes 334 to 399 are not read.
            start = 400;
            // Counter(ref start, 16) reads the byte at 416. The volume byte follows at 418.
            plotinfor.GPSInfoEn = buffer[Counter(ref start,16)];
            plotinfor.Speakervol = buffer[Counter(ref start,2)];
            // DataToMemEn moves Domain to different ranges. Value 1 forces cable loss (3), value 2
            // gives distance types 5-7 (12 for sub-mode 4, cable loss), and value 3 gives Smith
            // types 8-11.
            DataToMemEn = BitConverter.ToInt32(buffer, Counter(ref start,1));

            // Skips the 4 bytes of that Int32, so the 20-byte serial text starts at 423.
            start = start + 4;
            plotinfor.MainSNStr = ToFormatStr(buffer, ref start,20);
            // The calibration byte is at 447, the type flag Int32 at 448, the CW byte at 468 and
            // Domain at 469.
            plotinfor.CALStarus = buffer[Counter(ref start,4)] > 0 ? true : false;
            plotinfor.CaledTypeFlag = BitConverter.ToInt32(buffer, Counter(ref start,1));

            plotinfor.CW = buffer[Counter(ref start,20)] > 0 ? "TRUE" : "FALSE";
            Domain = BitConverter.ToInt32(buffer, Counter(ref start,1));
            // For example, DataToMemEn 2 with a stored Domain of 1 gives 6, distance VSWR, and
            // with a stored 4 gives 12, distance cable loss. DataToMemEn 0 keeps the stored value
            // as it is.
            if (DataToMemEn == 1)
            {
                Domain = 3;
            }
            else if (DataToMemEn == 2)
            {
                Domain += Domain == 4 ? 8 : 5;
            }
            else if (DataToMemEn == 3)
            {
                Domain += 8;
            }

            // Point count at 473 and cable code at 477, the same Resolution slot
            // GetInitialPlotValue and GetCurrentPlot read.
            plotinfor.Resolution = BitConverter.ToInt32(buffer, Counter(ref start,4));
            i = BitConverter.ToInt32(buffer, Counter(ref start,4));

            // Codes 0 to 2 map to named cables and every other value to Custom. SetPlot writes 3
            // for Custom.
            if (i == 0)
            {
                plotinfor.CableType = ("Coax 1000MHz");
            }
            else if(i == 1)
            {
                plotinfor.CableType = ("Coax 2000MHz");
            }
            else if (i == 2)
            {
                plotinfor.CableType = ("Coax 2500MHz");
            }
            else
            {
                plotinfor.CableType = ("Custom");
            }
            // Skips 8 bytes past the cable code to the cable name at 485.
            start = start + 8;

            // The cable name spans 485 to 514. InsertLoss and Velocity follow as 4-byte singles at
            // 515 and 519.
            plotinfor.CableName = ToFormatStr(buffer, ref start, 30);
            plotinfor.InsertLoss = BitConverter.ToSingle(buffer, start);
            plotinfor.Velocity = BitConverter.ToSingle(buffer, Counter(ref start, 4));
            // Window code at 523. This layout numbers the windows 1 to 4, one higher than the
            // fixed layout, and any other value means no window.
            switch (BitConverter.ToInt32(buffer, Counter(ref start, 4)))
            {
                case 1:
                    plotinfor.Windows = "Rectangular Window";
                    break;
                case 2:
                    plotinfor.Windows = "Hamming Window";
                    break;
                case 3:
                    plotinfor.Windows = "3-Sample-Blackman Window";
                    break;
                case 4:
                    plotinfor.Windows = "4-Sample-Blackman Window";
                    break;
                default:
                    plotinfor.Windows = "";
                    break;                             
            }

            // Counter(ref start, 5) skips the 4-byte window code and one more byte, so the first
            // range double is at 528 and the second at 536. Both are divided by 1e6.
            plotinfor.FrequencyRangeF1 = (float)(BitConverter.ToDouble(buffer, Counter(ref start, 5)) / 1000000F);
            plotinfor.FrequencyRangeF2 = (float)(BitConverter.ToDouble(buffer, Counter(ref start, 8)) / 1000000F);
            // The step of 24 covers the second double and 16 unused bytes, so the other range pair
            // sits at 560 and 568 and is read without scaling.
            plotinfor.DistanceRangeD1 = (float)BitConverter.ToDouble(buffer, Counter(ref start, 24));
            plotinfor.DistanceRangeD2 = (float)BitConverter.ToDouble(buffer, Counter(ref start, 8));
            // The unit flag is the Int32 at 577. Adding 4 more leaves start at 581, the display
            // range block.
            plotinfor.zUnit = BitConverter.ToInt32(buffer, Counter(ref start,9)) > 0 ? true : false;
            start = start + 4;

            // The block at 581 holds three 8-byte pairs of singles, each a top and a per-tenth
            // step. Return loss and cable loss share the first pair, VSWR uses the second at +8,
            // and rho the third at +16. Domain values 0 to 3 are frequency types, 5 to 7 and 12
            // are distance types, and 8 to 11 are Smith chart types.
            switch (Domain)
            {
                case 0:
                    plotinfor.TestDomain = "Frequency";
                    plotinfor.DisplayMode = "returnloss";
                    plotinfor.TestPattern = "Return Loss";
                    plotinfor.zMtitle = "FREQ-RL";
                    plotinfor.TraceType = "returnloss";
                    f1 = plotinfor.FrequencyRangeF1;
                    f2 = plotinfor.FrequencyRangeF2;
                    // The top is stored positive for return-loss style traces, so it is negated
                    // here. The step is kept as stored.
                    max = BitConverter.ToSingle(buffer, start) * -1.0F;
                    min = BitConverter.ToSingle(buffer, start + 4);



                    magFlag = -1;
                    break;
                case 1:
                    plotinfor.TestDomain = "Frequency";
                    plotinfor.DisplayMode = "vswr";
                    plotinfor.TestPattern = "VSWR";
                    plotinfor.zMtitle = "FREQ-SWR";
                    plotinfor.TraceType = "vswr";
                    f1 = plotinfor.FrequencyRangeF1;
                    f2 = plotinfor.FrequencyRangeF2;
                    max = BitConverter.ToSingle(buffer, start + 8);
                    min = BitConverter.ToSingle(buffer, start + 12);
                    break;
                case 2:
                    plotinfor.TestDomain = "Frequency";
                    plotinfor.DisplayMode = "rho";
                    plotinfor.TestPattern = "Rho";
                    plotinfor.zMtitle = "FREQ-Rho";
                    plotinfor.TraceType = "rho";
                    f1 = plotinfor.FrequencyRangeF1;
                    f2 = plotinfor.FrequencyRangeF2;
                    max = BitConverter.ToSingle(buffer, start + 16);
                    min = BitConverter.ToSingle(buffer, start + 20);

                    break;
                case 3:
                    plotinfor.TestDomain = "Frequency";
                    plotinfor.DisplayMode = "cableloss";
                    plotinfor.TestPattern = "Cable Loss";
                    plotinfor.zMtitle = "FREQ-CL";
                    plotinfor.TraceType = "cableloss";
                    f1 = plotinfor.FrequencyRangeF1;
                    f2 = plotinfor.FrequencyRangeF2;
                    max = BitConverter.ToSingle(buffer, start) * -1.0F;
                    min = BitConverter.ToSingle(buffer, start + 4);

                    magFlag = -1;
                    break;
                case 5:
                    plotinfor.TestDomain = "Distance";
                    plotinfor.DisplayMode = "returnloss";
                    plotinfor.TestPattern = "Distance-to-fault";
                    plotinfor.zMtitle = "DTF-RL";
                    plotinfor.TraceType = "returnloss";

                    // For distance types, the pair read at 528 moves to DistanceRangeD1 and D2,
                    // and the pair at 560 moves to FrequencyRangeF1 and F2. After this swap,
                    // FrequencyRangeF1 and F2 equal f1 and f2 in every case, and that is the x
                    // range used for markers and points.
                    f1 = plotinfor.DistanceRangeD1;
                    f2 = plotinfor.DistanceRangeD2;
                    plotinfor.DistanceRangeD1 = plotinfor.FrequencyRangeF1;
                    plotinfor.DistanceRangeD2 = plotinfor.FrequencyRangeF2;
                    plotinfor.FrequencyRangeF1 = f1;
                    plotinfor.FrequencyRangeF2 = f2;
                    max = BitConverter.ToSingle(buffer, start) * -1.0F;
                    min = BitConverter.ToSingle(buffer, start + 4);
                    magFlag = -1;
                    break;
                case 6:
                    plotinfor.TestDomain = "Distance";
                    plotinfor.DisplayMode = "vswr";
                    plotinfor.TestPattern = "Distance-to-fault";
                    plotinfor.zMtitle = "DTF-SWR";
                    plotinfor.TraceType = "vswr";
                    f1 = plotinfor.DistanceRangeD1;
                    f2 = plotinfor.DistanceRangeD2;
                    plotinfor.DistanceRangeD1 = plotinfor.FrequencyRangeF1;
                    plotinfor.DistanceRangeD2 = plotinfor.FrequencyRangeF2;
                    plotinfor.FrequencyRangeF1 = f1;
                    plotinfor.FrequencyRangeF2 = f2; 
                    max = BitConverter.ToSingle(buffer, start + 8);
                    min = BitConverter.ToSingle(buffer, start + 12);
                    break;
                case 7:
                    plotinfor.TestDomain = "Distance";
                    plotinfor.DisplayMode = "rho";
                    plotinfor.TestPattern = "Distance-to-fault";
                    plotinfor.zMtitle = "DTF-Rho";
                    plotinfor.TraceType = "rho";
                    f1 = plotinfor.DistanceRangeD1;
                    f2 = plotinfor.DistanceRangeD2;
                    plotinfor.DistanceRangeD1 = plotinfor.FrequencyRangeF1;
                    plotinfor.DistanceRangeD2 = plotinfor.FrequencyRangeF2;
                    plotinfor.FrequencyRangeF1 = f1;
                    plotinfor.FrequencyRangeF2 = f2;
                    max = BitConverter.ToSingle(buffer, start + 16);
                    min = BitConverter.ToSingle(buffer, start + 20);
                    break;
                case 12:
                    plotinfor.TestDomain = "Distance";
                    plotinfor.DisplayMode = "cableloss";
                    plotinfor.TestPattern = "Distance-to-fault";
                    plotinfor.zMtitle = "DTF-CL";
                    plotinfor.TraceType = "cableloss";
                    f1 = plotinfor.DistanceRangeD1;
                    f2 = plotinfor.DistanceRangeD2;
                    plotinfor.DistanceRangeD1 = plotinfor.FrequencyRangeF1;
                    plotinfor.DistanceRangeD2 = plotinfor.FrequencyRangeF2;
                    plotinfor.FrequencyRangeF1 = f1;
                    plotinfor.FrequencyRangeF2 = f2;
                    max = BitConverter.ToSingle(buffer, start) * -1.0F;
                    min = BitConverter.ToSingle(buffer, start + 4);
                    magFlag = -1;
                    break;

                case 8:
                    plotinfor.TestDomain = "Frequency";
                    plotinfor.DisplayMode = "returnloss";
                    plotinfor.TestPattern = "Smith";
                    plotinfor.zMtitle = "Smith Chart";
                    plotinfor.TraceType = "smith";
                    f1 = plotinfor.FrequencyRangeF1;
                    f2 = plotinfor.FrequencyRangeF2;
                    max = BitConverter.ToSingle(buffer, start) * -1.0F;
                    min = BitConverter.ToSingle(buffer, start + 4);
                    magFlag = -1;
                    break;
                case 9:
                    plotinfor.TestDomain = "Frequency";
                    plotinfor.DisplayMode = "vswr";
                    plotinfor.TestPattern = "Smith";
                    plotinfor.zMtitle = "Smith Chart";
                    plotinfor.TraceType = "smith";
                    f1 = plotinfor.FrequencyRangeF1;
                    f2 = plotinfor.FrequencyRangeF2;
                    max = BitConverter.ToSingle(buffer, start + 8);
                    min = BitConverter.ToSingle(buffer, start + 12);
                    break;
                case 10:
                    plotinfor.TestDomain = "Frequency";
                    plotinfor.DisplayMode = "rho";
                    plotinfor.TestPattern = "Smith";
                    plotinfor.zMtitle = "Smith Chart";
                    plotinfor.TraceType = "smith";
                    f1 = plotinfor.FrequencyRangeF1;
                    f2 = plotinfor.FrequencyRangeF2;
                    max = BitConverter.ToSingle(buffer, start + 16);
                    min = BitConverter.ToSingle(buffer, start + 20);

                    break;
                case 11:
                    plotinfor.TestDomain = "Frequency";
                    plotinfor.DisplayMode = "cableloss";
                    plotinfor.TestPattern = "Smith";
                    plotinfor.zMtitle = "Smith Chart";
                    plotinfor.TraceType = "smith";
                    f1 = plotinfor.FrequencyRangeF1;
                    f2 = plotinfor.FrequencyRangeF2;
                    max = BitConverter.ToSingle(buffer, start) * -1.0F;
                    min = BitConverter.ToSingle(buffer, start + 4);

                    magFlag = -1;
                    break;
            }
            // All three pairs are skipped together, leaving start at 605.
            start = start + 24;

            #region Range1

            // Turns the step into the bottom of a ten-step range. A top of 0 with a step of 6
            // gives min 0 - 60 = -60, and a VSWR top of 11 with a step of 1 gives 1.
            min = max - min * 10;
           plotinfor.zMagitudeRange1 = Convert.ToSingle(Math.Min(max, min));
            plotinfor.zMagitudeRange2 = Convert.ToSingle(Math.Max(max, min));

            // DataToMemFlag is the byte at 613. The skip of 27 reaches the first marker block at
            // 632.
            plotinfor.DataToMemFlag=buffer[start + 8];
            start = start + 27;
            // Six marker blocks of 41 bytes each. Each holds an Int32 state at +0, position
            // doubles at +10 and +26, a delta flag byte at +38 and an Int16 back index at +39.
            i = (BitConverter.ToInt32(buffer, start));
            plotinfor.Marker1Status = i > 0 ? true : false;
            if (plotinfor.Marker1Status )
            {
                // A state above 1 selects the position at +26, otherwise the one at +10. SetPlot
                // writes state 1 and puts its position at +10.
                plotinfor.Marker1Value = (float)(i > 1 ? BitConverter.ToDouble(buffer, start + 26) / 1000000F : BitConverter.ToDouble(buffer, start + 10) / 1000000F);
                // Normalised against f1 and f2 after dividing by 1e6: a stored 2e8 with f1 = 100
                // and f2 = 500 gives 0.25.
                plotinfor.Marker1Value = (plotinfor.Marker1Value - f1) / (f2 - f1);
            }
            // The front index is the marker's own index, 0 for marker 1, and the back index comes
            // from the file.
            plotinfor.zDeltaMarker1Flag = buffer[start + 38] > 0 ? true : false;
            if (plotinfor.zDeltaMarker1Flag)
            {             
                plotinfor.zDeltaMarker1FrontIndex =0;
                plotinfor.zDeltaMarker1BackIndex = BitConverter.ToInt16(buffer, start + 39);
            }
            // At 41 bytes per block, start is 632 + 246 = 878 after all six blocks.
            start = start + 41;




            i = (BitConverter.ToInt32(buffer, start));
            plotinfor.Marker2Status = i > 0 ? true : false;
            if (plotinfor.Marker2Status)
            {
                plotinfor.Marker2Value = (float)(i > 1 ? BitConverter.ToDouble(buffer, start + 26) / 1000000F : BitConverter.ToDouble(buffer, start + 10) / 1000000F);
                plotinfor.Marker2Value = (plotinfor.Marker2Value - f1) / (f2 - f1);
            }
            plotinfor.zDeltaMarker2Flag = buffer[start + 38] > 0 ? true : false;
            if (plotinfor.zDeltaMarker2Flag)
            {
                plotinfor.zDeltaMarker2FrontIndex = 1;
                plotinfor.zDeltaMarker2BackIndex = BitConverter.ToInt16(buffer, start + 39);
            }
            start = start + 41;




            i = (BitConverter.ToInt32(buffer, start));
            plotinfor.Marker3Status = i > 0 ? true : false;
            if (plotinfor.Marker3Status)
            {
                plotinfor.Marker3Value = (float)(i > 1 ? BitConverter.ToDouble(buffer, start + 26) / 1000000F : BitConverter.ToDouble(buffer, start + 10) / 1000000F);
                plotinfor.Marker3Value = (plotinfor.Marker3Value - f1) / (f2 - f1);
            }
            plotinfor.zDeltaMarker3Flag = buffer[start + 38] > 0 ? true : false;
            if (plotinfor.zDeltaMarker3Flag)
            {
                plotinfor.zDeltaMarker3FrontIndex = 2;
                plotinfor.zDeltaMarker3BackIndex = BitConverter.ToInt16(buffer, start + 39);
            }
            start = start + 41;




            i = (BitConverter.ToInt32(buffer, start));
            plotinfor.Marker4Status = i > 0 ? true : false;
            if (plotinfor.Marker4Status)
            {
                plotinfor.Marker4Value = (float)(i > 1 ? BitConverter.ToDouble(buffer, start + 26) / 1000000F : BitConverter.ToDouble(buffer, start + 10) / 1000000F);
                plotinfor.Marker4Value = (plotinfor.Marker4Value - f1) / (f2 - f1);
            }
            plotinfor.zDeltaMarker4Flag = buffer[start + 38] > 0 ? true : false;
            if (plotinfor.zDeltaMarker4Flag)
            {
                plotinfor.zDeltaMarker4FrontIndex = 3;
                plotinfor.zDeltaMarker4BackIndex = BitConverter.ToInt16(buffer, start + 39);
            }
            start = start + 41;





            i = (BitConverter.ToInt32(buffer, start));
            plotinfor.Marker5Status = i > 0 ? true : false;
            if (plotinfor.Marker5Status)
            {
                plotinfor.Marker5Value = (float)(i > 1 ? BitConverter.ToDouble(buffer, start + 26) / 1000000F : BitConverter.ToDouble(buffer, start + 10) / 1000000F);
                plotinfor.Marker5Value = (plotinfor.Marker5Value - f1) / (f2 - f1);
            }
            plotinfor.zDeltaMarker5Flag = buffer[start + 38] > 0 ? true : false;
            if (plotinfor.zDeltaMarker5Flag)
            {
                plotinfor.zDeltaMarker5FrontIndex = 4;
                plotinfor.zDeltaMarker5BackIndex = BitConverter.ToInt16(buffer, start + 39);
            }
            start = start + 41;



            i = (BitConverter.ToInt32(buffer, start));
            plotinfor.Marker6Status = i > 0 ? true : false;
            if (plotinfor.Marker6Status)
            {
                plotinfor.Marker6Value = (float)(i > 1 ? BitConverter.ToDouble(buffer, start + 26) / 1000000F: BitConverter.ToDouble(buffer, start + 10) / 1000000F);
                plotinfor.Marker6Value = (plotinfor.Marker6Value - f1) / (f2 - f1);
            }
            plotinfor.zDeltaMarker6Flag = buffer[start + 38] > 0 ? true : false;
            if (plotinfor.zDeltaMarker6Flag)
            {
                plotinfor.zDeltaMarker6FrontIndex = 5;
                plotinfor.zDeltaMarker6BackIndex = BitConverter.ToInt16(buffer, start + 39);
            }          
            start = start + 41;

            #endregion

            i = 0;
            // First limit group: Counter(ref start, 29) reads the status Int32 at 907, and the
            // limit value double follows at 911.
            plotinfor.SigLimitStatus = BitConverter.ToInt32(buffer, Counter(ref start, 29)) > 0 ? true : false;

            // The value takes the trace's sign and is then normalised against the magnitude range,
            // as in GetPlot0.
            plotinfor.SigLimitValue = (float)BitConverter.ToDouble(buffer, Counter(ref start,4)) * magFlag;
            plotinfor.SigLimitValue = (plotinfor.SigLimitValue - plotinfor.zMagitudeRange1) / (plotinfor.zMagitudeRange2 - plotinfor.zMagitudeRange1);

            // LimitEn is at 921 and the Int16 point count at 929. The point records start at 931,
            // 16 bytes each, an X double and a Y double.
            LimitEn = BitConverter.ToInt32(buffer, Counter(ref start,10));           
            counter = BitConverter.ToInt16(buffer, Counter(ref start,8));
            start = start + 2;
            // A count of 0 or less reads no points and leaves start at 931.
            if (counter > 0)
            {
                // An even count is read as independent segments of two points each. An odd count
                // is read as a chain of points, where each segment starts where the previous one
                // ended.
                i = counter%2;     
                if (i == 0)
                {
                    #region Multi Limits
                    // Four points give two segments, and at most five segments are read.
                    counter = counter / 2;
                    plotinfor.MultLimit1Status = LimitEn > 0 ? true : false; ;
                    // The first X is read at start without moving it. Each Counter step then moves
                    // 8 bytes before its read, so start ends on the last Y read, not past it.
                    plotinfor.MultLimit1StartX = (float)(BitConverter.ToDouble(buffer, start) / 1000000F);
                    // X values are divided by 1e6, and Y values take the trace sign.
                    plotinfor.MultLimit1StartY = (float)BitConverter.ToDouble(buffer, Counter(ref start,8)) * magFlag;

                    plotinfor.MultLimit1StopX = (float)(BitConverter.ToDouble(buffer, Counter(ref start, 8)) / 1000000F);
                    plotinfor.MultLimit1StopY = (float)BitConverter.ToDouble(buffer, Counter(ref start, 8)) * magFlag;

                    counter--;
                    if (counter > 0)
                    {
                        plotinfor.MultLimit2Status = LimitEn > 0 ? true : false; ;
                        plotinfor.MultLimit2StartX = (float)(BitConverter.ToDouble(buffer, Counter(ref start, 8)) / 1000000F);
                        plotinfor.MultLimit2StartY = (float)BitConverter.ToDouble(buffer, Counter(ref start, 8)) * magFlag;

                        plotinfor.MultLimit2StopX = (float)(BitConverter.ToDouble(buffer, Counter(ref start, 8)) / 1000000F);
                        plotinfor.MultLimit2StopY = (float)BitConverter.ToDouble(buffer, Counter(ref start, 8)) * magFlag;
                        counter--;
                        if (counter > 0)
                        {
                            plotinfor.MultLimit3Status = LimitEn > 0 ? true : false; ;
                            plotinfor.MultLimit3StartX = (float)(BitConverter.ToDouble(buffer, Counter(ref start, 8)) / 1000000F);
                            plotinfor.MultLimit3StartY = (float)BitConverter.ToDouble(buffer, Counter(ref start, 8)) * magFlag;

                            plotinfor.MultLimit3StopX = (float)(BitConverter.ToDouble(buffer, Counter(ref start, 8)) / 1000000F);
                            plotinfor.MultLimit3StopY = (float)BitConverter.ToDouble(buffer, Counter(ref start, 8)) * magFlag;
                            counter--;
                            if (counter > 0)
                            {
                                plotinfor.MultLimit4Status = LimitEn > 0 ? true : false; ;
                                plotinfor.MultLimit4StartX = (float)(BitConverter.ToDouble(buffer, Counter(ref start, 8)) / 1000000F);
                                plotinfor.MultLimit4StartY = (float)BitConverter.ToDouble(buffer, Counter(ref start, 8)) * magFlag;

                                plotinfor.MultLimit4StopX = (float)(BitConverter.ToDouble(buffer, Counter(ref start, 8)) / 1000000F);
                                plotinfor.MultLimit4StopY = (float)BitConverter.ToDouble(buffer, Counter(ref start, 8)) * magFlag;
                                counter--;
                                if (counter > 0)
                                {
                                    plotinfor.MultLimit5Status = LimitEn > 0 ? true : false; ;
                                    plotinfor.MultLimit5StartX = (float)(BitConverter.ToDouble(buffer, Counter(ref start, 8)) / 1000000F);
                                    plotinfor.MultLimit5StartY = (float)BitConverter.ToDouble(buffer, Counter(ref start, 8)) * magFlag;
                                    plotinfor.MultLimit5StopX = (float)(BitConverter.ToDouble(buffer, Counter(ref start, 8)) / 1000000F);
                                    plotinfor.MultLimit5StopY = (float)BitConverter.ToDouble(buffer, Counter(ref start, 8)) * magFlag;
                                    counter--;
                                }
                            }
                        }
                    }
                    #endregion
                }
                else
                {
                    #region Multi Limits
                    // In the odd-count chain, one point makes a zero-length segment. Three points
                    // make segment 1 from point 0 to point 1 and segment 2 from point 1 to point
                    // 2.
                    plotinfor.MultLimit1Status = LimitEn > 0 ? true : false; ;
                    plotinfor.MultLimit1StartX = (float)(BitConverter.ToDouble(buffer, start) / 1000000F);
                    plotinfor.MultLimit1StartY = (float)BitConverter.ToDouble(buffer, Counter(ref start, 8)) * magFlag;
                    if (counter == 1)
                    {
                        plotinfor.MultLimit1StopX = plotinfor.MultLimit1StartX;
                        plotinfor.MultLimit1StopY = plotinfor.MultLimit1StartY;
                    }
                    else
                    {
                        plotinfor.MultLimit1StopX = (float)(BitConverter.ToDouble(buffer, Counter(ref start, 8)) / 1000000F);
                        plotinfor.MultLimit1StopY = (float)BitConverter.ToDouble(buffer, Counter(ref start, 8)) * magFlag;
                        plotinfor.MultLimit2Status = LimitEn > 0 ? true : false;
                        if (counter == 3)
                        {
                            plotinfor.MultLimit2StartX = plotinfor.MultLimit1StopX;
                            plotinfor.MultLimit2StartY = plotinfor.MultLimit1StopY;
                            plotinfor.MultLimit2StopX = (float)(BitConverter.ToDouble(buffer, Counter(ref start, 8)) / 1000000F);
                            plotinfor.MultLimit2StopY = (float)BitConverter.ToDouble(buffer, Counter(ref start, 8)) * magFlag;
                        }
                    }
                    #endregion
                }
                // Moves past the last Y read to the byte after the point records, for example 931
                // + 32 = 963 after one segment.
                start = start + 8;
            }

            // When the Int16 after the points equals 0x23ce, seven bytes are skipped before the
            // next group. SetPlot repeats this skip using the value stored here.
            plotinfor.limitpatch = BitConverter.ToInt16(buffer, start);
            if (plotinfor.limitpatch == 0x23ce)//extra white space
            {
                start = start + 7;
            }

            #region Limit 2
            i = 0;
            // The second limit group has the same layout and rules as the first and fills
            // MultLimit6 to 10 and SigLimitValue1.
            plotinfor.SigLimitStatus1 = BitConverter.ToInt32(buffer, Counter(ref start, 29)) > 0 ? true : false;

            plotinfor.SigLimitValue1 = (float)BitConverter.ToDouble(buffer, Counter(ref start, 4)) * magFlag;
            plotinfor.SigLimitValue1 = (plotinfor.SigLimitValue1 - plotinfor.zMagitudeRange1) / (plotinfor.zMagitudeRange2 - plotinfor.zMagitudeRange1);
         

            LimitEn = BitConverter.ToInt32(buffer, Counter(ref start, 10));
            counter = BitConverter.ToInt16(buffer, Counter(ref start, 8));
            start = start + 2;
            if (counter > 0)
            {
                i = counter % 2;
                if (i == 0)
                {
                    #region Multi Limits
                    counter = counter / 2;
                    plotinfor.MultLimit6Status = LimitEn > 0 ? true : false; ;
                    plotinfor.MultLimit6StartX = (float)(BitConverter.ToDouble(buffer, start) / 1000000F);
                    plotinfor.MultLimit6StartY = (float)BitConverter.ToDouble(buffer, Counter(ref start, 8)) * magFlag;

                    plotinfor.MultLimit6StopX = (float)(BitConverter.ToDouble(buffer, Counter(ref start, 8)) / 1000000F);
                    plotinfor.MultLimit6StopY = (float)BitConverter.ToDouble(buffer, Counter(ref start, 8)) * magFlag;

                    counter--;
                    if (counter > 0)
                    {
                        plotinfor.MultLimit7Status = LimitEn > 0 ? true : false; ;
                        plotinfor.MultLimit7StartX = (float)(BitConverter.ToDouble(buffer, Counter(ref start, 8)) / 1000000F);
                        plotinfor.MultLimit7StartY = (float)BitConverter.ToDouble(buffer, Counter(ref start, 8)) * magFlag;

                        plotinfor.MultLimit7StopX = (float)(BitConverter.ToDouble(buffer, Counter(ref start, 8)) / 1000000F);
                        plotinfor.MultLimit7StopY = (float)BitConverter.ToDouble(buffer, Counter(ref start, 8)) * magFlag;
                        counter--;
                        if (counter > 0)
                        {
                            plotinfor.MultLimit8Status = LimitEn > 0 ? true : false; ;
                            plotinfor.MultLimit8StartX = (float)(BitConverter.ToDouble(buffer, Counter(ref start, 8)) / 1000000F);
                            plotinfor.MultLimit8StartY = (float)BitConverter.ToDouble(buffer, Counter(ref start, 8)) * magFlag;

                            plotinfor.MultLimit8StopX = (float)(BitConverter.ToDouble(buffer, Counter(ref start, 8)) / 1000000F);
                            plotinfor.MultLimit8StopY = (float)BitConverter.ToDouble(buffer, Counter(ref start, 8)) * magFlag;
                            counter--;
                            if (counter > 0)
                            {
                                plotinfor.MultLimit9Status = LimitEn > 0 ? true : false; ;
                                plotinfor.MultLimit9StartX = (float)(BitConverter.ToDouble(buffer, Counter(ref start, 8)) / 1000000F);
                                plotinfor.MultLimit9StartY = (float)BitConverter.ToDouble(buffer, Counter(ref start, 8)) * magFlag;

                                plotinfor.MultLimit9StopX = (float)(BitConverter.ToDouble(buffer, Counter(ref start, 8)) / 1000000F);
                                plotinfor.MultLimit9StopY = (float)BitConverter.ToDouble(buffer, Counter(ref start, 8)) * magFlag;
                                counter--;
                                if (counter > 0)
                                {
                                    plotinfor.MultLimit10Status = LimitEn > 0 ? true : false; ;
                                    plotinfor.MultLimit10StartX = (float)(BitConverter.ToDouble(buffer, Counter(ref start, 8)) / 1000000F);
                                    plotinfor.MultLimit10StartY = (float)BitConverter.ToDouble(buffer, Counter(ref start, 8)) * magFlag;
                                    plotinfor.MultLimit10StopX = (float)(BitConverter.ToDouble(buffer, Counter(ref start, 8)) / 1000000F);
                                    plotinfor.MultLimit10StopY = (float)BitConverter.ToDouble(buffer, Counter(ref start, 8)) * magFlag;
                                    counter--;
                                }
                            }
                        }
                    }
                    #endregion
                }
                else
                {
                    #region Multi Limits
                    plotinfor.MultLimit6Status = LimitEn > 0 ? true : false; ;
                    plotinfor.MultLimit6StartX = (float)(BitConverter.ToDouble(buffer, start) / 1000000F);
                    plotinfor.MultLimit6StartY = (float)BitConverter.ToDouble(buffer, Counter(ref start, 8)) * magFlag;
                    if (counter == 1)
                    {
                        plotinfor.MultLimit6StopX = plotinfor.MultLimit6StartX;
                        plotinfor.MultLimit6StopY = plotinfor.MultLimit6StartY;
                    }
                    else
                    {
                        plotinfor.MultLimit6StopX = (float)(BitConverter.ToDouble(buffer, Counter(ref start, 8)) / 1000000F);
                        plotinfor.MultLimit6StopY = (float)BitConverter.ToDouble(buffer, Counter(ref start, 8)) * magFlag;
                        plotinfor.MultLimit7Status = LimitEn > 0 ? true : false;
                        if (counter == 3)
                        {
                            plotinfor.MultLimit7StartX = plotinfor.MultLimit6StopX;
                            plotinfor.MultLimit7StartY = plotinfor.MultLimit6StopY;
                            plotinfor.MultLimit7StopX = (float)(BitConverter.ToDouble(buffer, Counter(ref start, 8)) / 1000000F);
                            plotinfor.MultLimit7StopY = (float)BitConverter.ToDouble(buffer, Counter(ref start, 8)) * magFlag;
                        }
                    }
                    #endregion
                }
                start = start + 8;
            }

            plotinfor.limitpatch = BitConverter.ToInt16(buffer, start);
            if (plotinfor.limitpatch == 0x23ce)//extra white space
            {
                start = start + 7;
            }
            #endregion   

            // Two optional blocks are skipped. With DataToMemFlag set there is an Int32 plus 4
            // bytes per point. With calibration on and a nonzero type flag there is an Int32 plus
            // 24 bytes per point.
            if (plotinfor.DataToMemFlag > 0)
            {
                start = start + 4 + plotinfor.Resolution * 4;
            }

            if (plotinfor.CALStarus && plotinfor.CaledTypeFlag>0)
            {
                start = start + 4 + plotinfor.Resolution * 24;
            }
            // Text fields follow at fixed widths. The 10-byte field after FileName is read and
            // discarded, and SetPlot stores zMtitle there.
            plotinfor.FirmwareVersion = ToFormatStr(buffer, ref start, 15);          
            plotinfor.FileName = ToFormatStr(buffer, ref start, 21);
            ToFormatStr(buffer, ref start,10);
            plotinfor.Pre = ToFormatStr(buffer, ref start,51);
            plotinfor.Sitename = ToFormatStr(buffer, ref start, 31 );
            plotinfor.DBName = ToFormatStr(buffer, ref start,51);
            plotinfor.Company = ToFormatStr(buffer, ref start,51);
            plotinfor.Operator = ToFormatStr(buffer, ref start,31);
            plotinfor.Telephone = ToFormatStr(buffer, ref start,21);
            plotinfor.Email = ToFormatStr(buffer, ref start,51);
            str = ToFormatStr(buffer, ref start,11);
            // An empty stored date falls back to the BCD system date fields, so a month byte 0x12
            // becomes 12.
            plotinfor.TestDate = str != "" ? str : (BCD2DEC((ushort)plotinfor.sysdate.year) + "-" + BCD2DEC(plotinfor.sysdate.month) + "-" + BCD2DEC(plotinfor.sysdate.day));
            str = ToFormatStr(buffer, ref start,11);
            // An empty stored time likewise falls back to the BCD hour, minute and second bytes.
            plotinfor.TestTime = str != "" ? str : (BCD2DEC(plotinfor.systime.hour) + ":" + BCD2DEC(plotinfor.systime.minute) + ":" + BCD2DEC(plotinfor.systime.second));


            // Skips 32 bytes, reads the average cable loss as a single, then skips 4 + 64 + 4
            // bytes to the point data.
            start = start + 32;
            plotinfor.AverageCableLoss = BitConverter.ToSingle(buffer, start);// read the float 
            start = start + 4;
            start = start + 64;

            start = start + 4;

            DataToMemEn = 0;
            // First point block: Resolution pairs of singles, real then imaginary, 8 bytes per
            // point.
            for ( i = 0; i < plotinfor.Resolution; i++)
            {
                ds[i].real = BitConverter.ToSingle(buffer, start);
                ds[i].image = BitConverter.ToSingle(buffer, start + 4);
                // Phase in degrees from Atan of image / real plus the GetPhase offset, so it lies
                // between -90 and 270 degrees. real = 0 with image > 0 gives 90, because the float
                // division yields infinity.
                ds[i].Phase = (float)((Math.Atan(ds[i].image / ds[i].real) + GetPhase(ds[i].real, ds[i].image)) / Math.PI * 180);
                start = start + 8;
            }
            for ( i = 0; i < plotinfor.Resolution; i++)
            {
                // Evenly spaced x positions from f1 to f2 over Resolution - 1 gaps.
                ds[i].Frequency = ((f2 - f1) * i) / (plotinfor.Resolution - 1) + f1;
                // Second block: one magnitude single per point, signed by magFlag.
                ds[i].Magitude = BitConverter.ToSingle(buffer, start)  * magFlag;
                start = start + 4;
            }

            // i equals Resolution after the loop, so this sets the last point exactly to f2.
            ds[i - 1].Frequency = f2;

        }
        /// <summary>
        /// Writes plotinfor and the point magnitudes back into a file buffer that GetPlot has read,
        /// following GetPlot's field sequence from 419. Fields GetPlot reads but this method does
        /// not change are skipped rather than rewritten, so buffer must hold the file the settings
        /// came from. The limit groups can change length. MoveLimitTail then resizes buffer through
        /// the ref parameter, and all later offsets follow the new size.
        /// </summary>
        public static void SetPlot(ref byte[] buffer, _DataSource[] ds, InfoStruct plotinfor)
        {
            int i = 0;
            int start = 0;
            int tType = 0;
            int magFlag = 1;
            int Domain = -1;
            float min=0, max=0;
            double ftemp = 0, fstart = 0, fend = 0;

            // The first field written is the Int32 at 419, which GetPlot reads as DataToMemEn.
            start = 419;
            // Rebuilds the numeric Domain from the strings GetPlot set. Frequency return loss,
            // VSWR, rho and cable loss are 0 to 3, and a smith trace type adds 8.
            if (plotinfor.TestDomain.Equals("Frequency"))
            {
                if (plotinfor.DisplayMode.Equals("returnloss"))
                    Domain = 0;
                else if (plotinfor.DisplayMode.Equals("vswr"))
                    Domain = 1;
                else if (plotinfor.DisplayMode.Equals("rho"))
                    Domain = 2;
                else if (plotinfor.DisplayMode.Equals("cableloss"))
                    Domain = 3;

                if (plotinfor.TraceType.Equals("smith"))
                {
                    Domain = Domain + 8;
                }
            }
            else if (plotinfor.TestDomain.Equals("Distance"))
            {
                // Distance return loss is 5, VSWR 6 and rho 7, while distance cable loss uses 4.
                if (plotinfor.DisplayMode == "returnloss")
                    Domain = 5;
                else if (plotinfor.DisplayMode == "vswr")
                    Domain = 6;
                else if (plotinfor.DisplayMode == "rho")
                    Domain = 7;
                else if (plotinfor.DisplayMode == "cableloss")
                    Domain = 4;   // distance type, sub-mode 4, as GetPlot reads it
            }
            // tType is the value GetPlot reads back as DataToMemEn. It is 0 for frequency types 0
            // to 2, 1 for cable loss 3, 2 for distance types 4 to 7 and 3 for Smith types. A
            // Domain of -1, when TestDomain matches neither string, also gives 0.
            if (Domain < 3)
                tType = 0;
            else if (Domain < 4)
                tType = 1;
            else if (Domain < 8)
                tType = 2;
            else
                tType = 3;

            SetParameter(ref buffer, BitConverter.GetBytes(tType), ref start, 0);

            // Skips the 46 bytes GetPlot reads as serial text and flags, 423 to 468, reaching
            // Domain at 469.
            start = start + 46;


            // Stores the sub-mode GetPlot expects. 5, 6 and 7 are written as 0, 1 and 2, Smith 8
            // to 11 as 0 to 3, and 0 to 4 as they are.
            if (Domain < 5)
            {
                SetParameter(ref buffer, BitConverter.GetBytes(Domain), ref start, 0);
            }
            else if (Domain < 8)
            {
                SetParameter(ref buffer, BitConverter.GetBytes(Domain - 5), ref start, 0);
            }
            else
            {
                 SetParameter(ref buffer, BitConverter.GetBytes(Domain - 8), ref start, 0);
            }
            // Leaves Resolution at 473 as it is; the cable code then goes to 477.
            start = start + 4;
            // Named cables map to 0, 1 and 2, and anything else to 3, which GetPlot reads as
            // Custom.
            if (plotinfor.CableType == "Coax 1000MHz")
            {
                i = 0;
            }
            else if (plotinfor.CableType ==  "Coax 2000MHz")
            {
                i = 1;
            }
            else if (plotinfor.CableType ==  "Coax 2500MHz")
            {
                i = 2;
            }
            else
            {
                i = 3;
            }
            SetParameter(ref buffer, BitConverter.GetBytes(i), ref start, 0);
            // Steps to the cable name at 485, matching GetPlot's skip of 8 bytes from 477.
            start = start + 4;

            // ASCII text padded with zeros to 30 bytes, so GetPlot's reader stops at the end of
            // the new name.
            SetParameter(ref buffer, System.Text.Encoding.ASCII.GetBytes(plotinfor.CableName), ref start, 30);
            // GetPlot reads these as 4-byte singles at 515 and 519, so each write must produce 4
            // bytes to keep the window code at 523.
            SetParameter(ref buffer, BitConverter.GetBytes(plotinfor.InsertLoss), ref start, 0);
            SetParameter(ref buffer, BitConverter.GetBytes(plotinfor.Velocity ), ref start, 0);

            // Window names map to 1 to 4 and anything else to 0, the numbering GetPlot decodes.
            if (plotinfor.Windows == "Rectangular Window")
                i = 1;
            else if (plotinfor.Windows == "Hamming Window")
                i = 2;
            else if (plotinfor.Windows == "3-Sample-Blackman Window")
                i = 3;
            else if (plotinfor.Windows == "4-Sample-Blackman Window")
                i = 4;
            else
                i = 0;  
            SetParameter(ref buffer, BitConverter.GetBytes(i), ref start, 0);
            // One extra byte, matching GetPlot's Counter(ref start, 5), reaches the first range
            // pair at 528.
            start = start + 1;
           
            // Distance files keep the distance axis in the first pair and the frequencies in the
            // second pair. This undoes the swap done in GetPlot. The frequencies are written in
            // Hz, as MHz times 1e6, and the distances as they are, as GetPlot reads them.
            if (tType != 2)
            {
                fstart = plotinfor.FrequencyRangeF1;
                fend = plotinfor.FrequencyRangeF2;
            }
            else
            {
                fstart = plotinfor.DistanceRangeD1;
                fend = plotinfor.DistanceRangeD2;
            }

            // Example: a first-pair value of 100 is written as 1e8, and GetPlot divides it back to
            // 100.
            ftemp = fstart * 1000000F;
            SetParameter(ref buffer, BitConverter.GetBytes(ftemp), ref start, 0);
            ftemp = fend * 1000000F;
            SetParameter(ref buffer, BitConverter.GetBytes(ftemp), ref start, 0);
            // Skips 16 bytes to the second pair at 560, the gap that GetPlot's step of 24 covers.
            start = start + 16;
            if (tType == 2) //DTYPE_DISTANCE
            {
                fstart = plotinfor.FrequencyRangeF1;
                fend = plotinfor.FrequencyRangeF2;
            }
            else
            {
                fstart = plotinfor.DistanceRangeD1;
                fend = plotinfor.DistanceRangeD2;
            }
            ftemp = fstart;
            SetParameter(ref buffer, BitConverter.GetBytes(ftemp), ref start, 0);
            ftemp = fend;
            SetParameter(ref buffer, BitConverter.GetBytes(ftemp), ref start, 0);
            // A one-byte gap, then the unit flag as an Int32 at 577, written as 1 or 0. start ends
            // at 581, the range block.
            start = start + 1;
            SetParameter(ref buffer, BitConverter.GetBytes((plotinfor.zUnit) ? 1 : 0), ref start, 0);

            // Each case writes a top and a step as two 4-byte singles into the pair GetPlot reads
            // for that Domain, and advances 24 bytes in total. So start reaches 605 in every
            // listed case.
            switch (Domain)
            {

                case 0:
                case 8: //DP_SMITH_RL:     
                    // Return-loss style types store the top negated, with the step at a tenth of
                    // the span. A range of -60 to 0 writes 0 and 6, which GetPlot turns back into
                    // -60 to 0. magFlag -1 then negates the limits and points below.
                    max = plotinfor.zMagitudeRange2 * -1;
                    min = (plotinfor.zMagitudeRange2 - plotinfor.zMagitudeRange1) / 10;
                    magFlag = -1;
                    SetParameter(ref buffer, BitConverter.GetBytes(max), ref start, 0);
                    SetParameter(ref buffer, BitConverter.GetBytes(min), ref start, 0);
                    start = start + 16;                    
                    break;
                case 1:
                case 9:
                    // VSWR pair at +8: a range of 1 to 11 writes 11 and 1.
                    max = plotinfor.zMagitudeRange2;
                    min = (plotinfor.zMagitudeRange2 - plotinfor.zMagitudeRange1) / 10;
                    start = start + 8;
                    SetParameter(ref buffer, BitConverter.GetBytes(max), ref start, 0);
                    SetParameter(ref buffer, BitConverter.GetBytes(min), ref start, 0);
                    start = start + 8;
                    break;
                case 2:
                case 10: //DP_SMITH_PHASE:
                    // Rho pair at +16, written after skipping the first two pairs.
                    max = plotinfor.zMagitudeRange2;
                    min = (plotinfor.zMagitudeRange2 - plotinfor.zMagitudeRange1) / 10;
                    start = start + 16;
                    SetParameter(ref buffer, BitConverter.GetBytes(max), ref start, 0);
                    SetParameter(ref buffer, BitConverter.GetBytes(min), ref start, 0);
                    break;
                case 3:
                case 4:
                case 11: //DP_SMITH_CABLE:
                    max = plotinfor.zMagitudeRange2 * -1;
                    min = (plotinfor.zMagitudeRange2 - plotinfor.zMagitudeRange1) / 10;
                    magFlag = -1;
                    SetParameter(ref buffer, BitConverter.GetBytes(max), ref start, 0);
                    SetParameter(ref buffer, BitConverter.GetBytes(min), ref start, 0);
                    start = start + 16;
                    break;
                case 5:
                    max = plotinfor.zMagitudeRange2 * -1;
                    min = (plotinfor.zMagitudeRange2 - plotinfor.zMagitudeRange1) / 10;
                    magFlag = -1;
                    SetParameter(ref buffer, BitConverter.GetBytes(max), ref start, 0);
                    SetParameter(ref buffer, BitConverter.GetBytes(min), ref start, 0);
                    start = start + 16;
                    break;
                case 6:
                    max = plotinfor.zMagitudeRange2;
                    min = (plotinfor.zMagitudeRange2 - plotinfor.zMagitudeRange1) / 10;
                    start = start + 8;
                    SetParameter(ref buffer, BitConverter.GetBytes(max), ref start, 0);
                    SetParameter(ref buffer, BitConverter.GetBytes(min), ref start, 0);
                    start = start + 8;
                    break;
                case 7:
                    max = plotinfor.zMagitudeRange2;
                    min = (plotinfor.zMagitudeRange2 - plotinfor.zMagitudeRange1) / 10;
                    start = start + 16;
                    SetParameter(ref buffer, BitConverter.GetBytes(max), ref start, 0);
                    SetParameter(ref buffer, BitConverter.GetBytes(min), ref start, 0);
                    break;
            }

            // Skips 27 bytes to 632 as GetPlot does, leaving DataToMemFlag at 613 untouched.
            start = start + 27;






            // A marker block of 41 bytes, laid out as GetPlot reads it: Int32 state at +0,
            // position double at +10, delta flag at +38 and Int16 back index at +39. State is
            // written only as 1 or 0, so GetPlot takes the position from +10.
            SetParameter(ref buffer, BitConverter.GetBytes(plotinfor.Marker1Status ? 1 : 0), ref start, 0);
            start = start + 6;
            if (plotinfor.Marker1Status)
            {
                // Converts the fraction back: 0.25 with F1 = 100 and F2 = 500 gives 200, which is
                // written as 2e8.
                ftemp = ((plotinfor.Marker1Value * (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1) + plotinfor.FrequencyRangeF1) * 1000000F);
                SetParameter(ref buffer, BitConverter.GetBytes(ftemp), ref start, 0);
            }
            else
            {
                // A marker that is off keeps its old position bytes.
                start = start + 8;
            }
            start = start + 20;
            // Written directly into the buffer as one byte at +38.
            buffer[start] = (byte)(plotinfor.zDeltaMarker1Flag ? 1 : 0);
            start = start + 1;
            // The back index is a 2-byte Int16 at +39 and ends the 41-byte block. The front index
            // is not stored, because GetPlot derives it from the block position.
            SetParameter(ref buffer, BitConverter.GetBytes((short)(plotinfor.zDeltaMarker1BackIndex)), ref start, 0);



            
            SetParameter(ref buffer, BitConverter.GetBytes(plotinfor.Marker2Status ? 1 : 0), ref start, 0); 
            start = start + 6;
            if (plotinfor.Marker2Status)
            {
                ftemp = ((plotinfor.Marker2Value * (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1) + plotinfor.FrequencyRangeF1) * 1000000F);
                SetParameter(ref buffer, BitConverter.GetBytes(ftemp), ref start, 0);
            }
            else
            {
                start = start + 8;
            }
            start = start + 20;
            buffer[start] = (byte)(plotinfor.zDeltaMarker2Flag ? 1 : 0);
            start = start + 1;
            SetParameter(ref buffer, BitConverter.GetBytes((short)(plotinfor.zDeltaMarker2BackIndex)), ref start, 0);







            SetParameter(ref buffer, BitConverter.GetBytes(plotinfor.Marker3Status ? 1 : 0), ref start, 0); 
            start = start + 6;
            if (plotinfor.Marker3Status)
            {
                ftemp = ((plotinfor.Marker3Value * (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1) + plotinfor.FrequencyRangeF1) * 1000000F);
                SetParameter(ref buffer, BitConverter.GetBytes(ftemp), ref start, 0);
            }
            else
            {
                start = start + 8;
            }
            start = start + 20;
            buffer[start] = (byte)(plotinfor.zDeltaMarker3Flag ? 1 : 0);
            start = start + 1;
            SetParameter(ref buffer, BitConverter.GetBytes((short)(plotinfor.zDeltaMarker3BackIndex)), ref start, 0);




            SetParameter(ref buffer, BitConverter.GetBytes(plotinfor.Marker4Status ? 1 : 0), ref start, 0); 
            start = start + 6;
            if (plotinfor.Marker4Status)
            {
                ftemp = ((plotinfor.Marker4Value * (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1) + plotinfor.FrequencyRangeF1) * 1000000F);
                SetParameter(ref buffer, BitConverter.GetBytes(ftemp), ref start, 0);
            }
            else
            {
                start = start + 8;
            }
            start = start + 20;
            buffer[start] = (byte)(plotinfor.zDeltaMarker4Flag ? 1 : 0);
            start = start + 1;
            SetParameter(ref buffer, BitConverter.GetBytes((short)(plotinfor.zDeltaMarker4BackIndex)), ref start, 0);




            SetParameter(ref buffer, BitConverter.GetBytes(plotinfor.Marker5Status ? 1 : 0), ref start, 0); 
            start = start + 6;
            if (plotinfor.Marker5Status)
            {
                ftemp = ((plotinfor.Marker5Value * (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1) + plotinfor.FrequencyRangeF1) * 1000000F);
                SetParameter(ref buffer, BitConverter.GetBytes(ftemp), ref start, 0);
            }
            else
            {
                start = start + 8;
            }
            start = start + 20;
            buffer[start] = (byte)(plotinfor.zDeltaMarker5Flag ? 1 : 0);
            start = start + 1;
            SetParameter(ref buffer, BitConverter.GetBytes((short)(plotinfor.zDeltaMarker5BackIndex)), ref start, 0);



            SetParameter(ref buffer, BitConverter.GetBytes(plotinfor.Marker6Status ? 1 : 0), ref start, 0);
            start = start + 6;
            if (plotinfor.Marker6Status)
            {
                ftemp = ((plotinfor.Marker6Value * (plotinfor.FrequencyRangeF2 - plotinfor.FrequencyRangeF1) + plotinfor.FrequencyRangeF1) * 1000000F);
                SetParameter(ref buffer, BitConverter.GetBytes(ftemp), ref start, 0);
            }
            else
            {
                start = start + 8;
            }
            start = start + 20;
            buffer[start] = (byte)(plotinfor.zDeltaMarker6Flag ? 1 : 0);
            start = start + 1;
            SetParameter(ref buffer, BitConverter.GetBytes((short)(plotinfor.zDeltaMarker6BackIndex)), ref start, 0);


            // Skips 29 bytes to the first limit group's status at 907.
            start = start + 29;
            SetParameter(ref buffer, BitConverter.GetBytes(plotinfor.SigLimitStatus ? 1 : 0), ref start, 0); 
            // Undoes GetPlot's normalisation and sign: 0.75 in a range of -60 to 0 gives -15,
            // stored as 15 when magFlag is -1.
            ftemp = (plotinfor.SigLimitValue * (plotinfor.zMagitudeRange2 - plotinfor.zMagitudeRange1) + plotinfor.zMagitudeRange1) * magFlag;
            SetParameter(ref buffer, BitConverter.GetBytes(ftemp), ref start, 0);


            // Skips 2 bytes to LimitEn at 921.
            start = start + 2;
            i = 0;
            // Counts the enabled segment limits, each of which becomes two stored points.
            if (plotinfor.MultLimit1Status) i++;
            if (plotinfor.MultLimit2Status) i++;
            if (plotinfor.MultLimit3Status) i++;
            if (plotinfor.MultLimit4Status) i++;
            if (plotinfor.MultLimit5Status) i++;
            // LimitEn is 1 when any segment is enabled. Then 4 bytes are skipped to the point
            // count at 929.
            SetParameter(ref buffer, BitConverter.GetBytes(i>0 ? 1 : 0), ref start, 0);
            start = start + 4;
            // Must run before the count is written, because MoveLimitTail reads the old count at
            // start to decide how far the rest of the file moves.
            MoveLimitTail(ref buffer, start, i * 2);
            // The number of points, two per segment, as an Int16.
            SetParameter(ref buffer, BitConverter.GetBytes((short)( i* 2)), ref start, 0);
            if (i > 0)
            {
                // Enabled segments are written back to back with no gaps. With limits 1 and 3
                // enabled, they become the first two segments, and GetPlot reads them back as
                // MultLimit1 and MultLimit2.
                if (plotinfor.MultLimit1Status)
                {
                    // X is scaled by 1e6 and Y takes magFlag, the inverse of GetPlot's reads.
                    ftemp = plotinfor.MultLimit1StartX * 1000000F;
                    SetParameter(ref buffer, BitConverter.GetBytes(ftemp), ref start, 0);
                    ftemp = plotinfor.MultLimit1StartY * magFlag;
                    SetParameter(ref buffer, BitConverter.GetBytes(ftemp), ref start, 0);
                    ftemp = plotinfor.MultLimit1StopX * 1000000F;
                    SetParameter(ref buffer, BitConverter.GetBytes(ftemp), ref start, 0);
                    ftemp = plotinfor.MultLimit1StopY * magFlag;
                    SetParameter(ref buffer, BitConverter.GetBytes(ftemp), ref start, 0);
                }
                if (plotinfor.MultLimit2Status)
                {
                    ftemp = plotinfor.MultLimit2StartX * 1000000F;
                    SetParameter(ref buffer, BitConverter.GetBytes(ftemp), ref start, 0);
                    ftemp = plotinfor.MultLimit2StartY * magFlag;
                    SetParameter(ref buffer, BitConverter.GetBytes(ftemp), ref start, 0);
                    ftemp = plotinfor.MultLimit2StopX * 1000000F;
                    SetParameter(ref buffer, BitConverter.GetBytes(ftemp), ref start, 0);
                    ftemp = plotinfor.MultLimit2StopY * magFlag;
                    SetParameter(ref buffer, BitConverter.GetBytes(ftemp), ref start, 0);
                }
                if (plotinfor.MultLimit3Status)
                {
                    ftemp = plotinfor.MultLimit3StartX * 1000000F;
                    SetParameter(ref buffer, BitConverter.GetBytes(ftemp), ref start, 0);
                    ftemp = plotinfor.MultLimit3StartY * magFlag;
                    SetParameter(ref buffer, BitConverter.GetBytes(ftemp), ref start, 0);
                    ftemp = plotinfor.MultLimit3StopX * 1000000F;
                    SetParameter(ref buffer, BitConverter.GetBytes(ftemp), ref start, 0);
                    ftemp = plotinfor.MultLimit3StopY * magFlag;
                    SetParameter(ref buffer, BitConverter.GetBytes(ftemp), ref start, 0);
                }
                if (plotinfor.MultLimit4Status)
                {
                    ftemp = plotinfor.MultLimit4StartX * 1000000F;
                    SetParameter(ref buffer, BitConverter.GetBytes(ftemp), ref start, 0);
                    ftemp = plotinfor.MultLimit4StartY * magFlag;
                    SetParameter(ref buffer, BitConverter.GetBytes(ftemp), ref start, 0);
                    ftemp = plotinfor.MultLimit4StopX * 1000000F;
                    SetParameter(ref buffer, BitConverter.GetBytes(ftemp), ref start, 0);
                    ftemp = plotinfor.MultLimit4StopY * magFlag;
                    SetParameter(ref buffer, BitConverter.GetBytes(ftemp), ref start, 0);
                }
                if (plotinfor.MultLimit5Status)
                {
                    ftemp = plotinfor.MultLimit5StartX * 1000000F;
                    SetParameter(ref buffer, BitConverter.GetBytes(ftemp), ref start, 0);
                    ftemp = plotinfor.MultLimit5StartY * magFlag;
                    SetParameter(ref buffer, BitConverter.GetBytes(ftemp), ref start, 0);
                    ftemp = plotinfor.MultLimit5StopX * 1000000F;
                    SetParameter(ref buffer, BitConverter.GetBytes(ftemp), ref start, 0);
                    ftemp = plotinfor.MultLimit5StopY * magFlag;
                    SetParameter(ref buffer, BitConverter.GetBytes(ftemp), ref start, 0);
                }
            }

            // Repeats GetPlot's 7-byte skip, using the value GetPlot last stored in limitpatch.
            if (plotinfor.limitpatch == 0x23ce)//extra white space
            {
                start = start + 7;
            }
            // The second limit group starts 29 bytes on and is written with the same rules for
            // MultLimit6 to 10 and SigLimitValue1.
            start = start + 29;

            SetParameter(ref buffer, BitConverter.GetBytes(plotinfor.SigLimitStatus1 ? 1 : 0), ref start, 0);
            ftemp = (plotinfor.SigLimitValue1 * (plotinfor.zMagitudeRange2 - plotinfor.zMagitudeRange1) + plotinfor.zMagitudeRange1) * magFlag;
            SetParameter(ref buffer, BitConverter.GetBytes(ftemp), ref start, 0);


            start = start + 2;
            i = 0;
            if (plotinfor.MultLimit6Status) i++;
            if (plotinfor.MultLimit7Status) i++;
            if (plotinfor.MultLimit8Status) i++;
            if (plotinfor.MultLimit9Status) i++;
            if (plotinfor.MultLimit10Status) i++;
            SetParameter(ref buffer, BitConverter.GetBytes(i > 0 ? 1 : 0), ref start, 0);
            start = start + 4;
            // Same order rule as in the first group: resize first, then write the new count.
            MoveLimitTail(ref buffer, start, i * 2);
            SetParameter(ref buffer, BitConverter.GetBytes((short)(i * 2)), ref start, 0);
            if (i > 0)
            {
                if (plotinfor.MultLimit6Status)
                {
                    ftemp = plotinfor.MultLimit6StartX * 1000000F;
                    SetParameter(ref buffer, BitConverter.GetBytes(ftemp), ref start, 0);
                    ftemp = plotinfor.MultLimit6StartY * magFlag;
                    SetParameter(ref buffer, BitConverter.GetBytes(ftemp), ref start, 0);
                    ftemp = plotinfor.MultLimit6StopX * 1000000F;
                    SetParameter(ref buffer, BitConverter.GetBytes(ftemp), ref start, 0);
                    ftemp = plotinfor.MultLimit6StopY * magFlag;
                    SetParameter(ref buffer, BitConverter.GetBytes(ftemp), ref start, 0);
                }
                if (plotinfor.MultLimit7Status)
                {
                    ftemp = plotinfor.MultLimit7StartX * 1000000F;
                    SetParameter(ref buffer, BitConverter.GetBytes(ftemp), ref start, 0);
                    ftemp = plotinfor.MultLimit7StartY * magFlag;
                    SetParameter(ref buffer, BitConverter.GetBytes(ftemp), ref start, 0);
                    ftemp = plotinfor.MultLimit7StopX * 1000000F;
                    SetParameter(ref buffer, BitConverter.GetBytes(ftemp), ref start, 0);
                    ftemp = plotinfor.MultLimit7StopY * magFlag;
                    SetParameter(ref buffer, BitConverter.GetBytes(ftemp), ref start, 0);
                }
                if (plotinfor.MultLimit8Status)
                {
                    ftemp = plotinfor.MultLimit8StartX * 1000000F;
                    SetParameter(ref buffer, BitConverter.GetBytes(ftemp), ref start, 0);
                    ftemp = plotinfor.MultLimit8StartY * magFlag;
                    SetParameter(ref buffer, BitConverter.GetBytes(ftemp), ref start, 0);
                    ftemp = plotinfor.MultLimit8StopX * 1000000F;
                    SetParameter(ref buffer, BitConverter.GetBytes(ftemp), ref start, 0);
                    ftemp = plotinfor.MultLimit8StopY * magFlag;
                    SetParameter(ref buffer, BitConverter.GetBytes(ftemp), ref start, 0);
                }
                if (plotinfor.MultLimit9Status)
                {
                    ftemp = plotinfor.MultLimit9StartX * 1000000F;
                    SetParameter(ref buffer, BitConverter.GetBytes(ftemp), ref start, 0);
                    ftemp = plotinfor.MultLimit9StartY * magFlag;
                    SetParameter(ref buffer, BitConverter.GetBytes(ftemp), ref start, 0);
                    ftemp = plotinfor.MultLimit9StopX * 1000000F;
                    SetParameter(ref buffer, BitConverter.GetBytes(ftemp), ref start, 0);
                    ftemp = plotinfor.MultLimit9StopY * magFlag;
                    SetParameter(ref buffer, BitConverter.GetBytes(ftemp), ref start, 0);
                }
                if (plotinfor.MultLimit10Status)
                {
                    ftemp = plotinfor.MultLimit10StartX * 1000000F;
                    SetParameter(ref buffer, BitConverter.GetBytes(ftemp), ref start, 0);
                    ftemp = plotinfor.MultLimit10StartY * magFlag;
                    SetParameter(ref buffer, BitConverter.GetBytes(ftemp), ref start, 0);
                    ftemp = plotinfor.MultLimit10StopX * 1000000F;
                    SetParameter(ref buffer, BitConverter.GetBytes(ftemp), ref start, 0);
                    ftemp = plotinfor.MultLimit10StopY * magFlag;
                    SetParameter(ref buffer, BitConverter.GetBytes(ftemp), ref start, 0);
                }
            }

            if (plotinfor.limitpatch == 0x23ce)//extra white space
            {
                start = start + 7;
            }

            // Skips the optional blocks under the same conditions and with the same sizes GetPlot
            // uses.
            if (plotinfor.DataToMemFlag > 0)
            {
                start = start + 4 + plotinfor.Resolution * 4;
            }

            if (plotinfor.CALStarus && plotinfor.CaledTypeFlag>0)
            {
                start = start + 4 + plotinfor.Resolution * 24;
            }
            // The 15-byte firmware text is left as stored.
            start = start + 15;
            // Text fields are ASCII and padded to their widths. Each value must be non-null, since
            // Encoding.ASCII.GetBytes throws on null, and characters outside ASCII become question
            // marks.
            SetParameter(ref buffer, System.Text.Encoding.ASCII.GetBytes(plotinfor.FileName), ref start, 21);
            // zMtitle goes into the 10-byte field that GetPlot reads and discards.
            SetParameter(ref buffer, System.Text.Encoding.ASCII.GetBytes(plotinfor.zMtitle), ref start, 10);
            SetParameter(ref buffer, System.Text.Encoding.ASCII.GetBytes(plotinfor.Pre), ref start, 51);
            SetParameter(ref buffer, System.Text.Encoding.ASCII.GetBytes(plotinfor.Sitename), ref start, 31);
            SetParameter(ref buffer, System.Text.Encoding.ASCII.GetBytes(plotinfor.DBName), ref start, 51);
            SetParameter(ref buffer, System.Text.Encoding.ASCII.GetBytes(plotinfor.Company), ref start, 51);
            SetParameter(ref buffer, System.Text.Encoding.ASCII.GetBytes(plotinfor.Operator), ref start, 31);
            SetParameter(ref buffer, System.Text.Encoding.ASCII.GetBytes(plotinfor.Telephone), ref start, 21);
            SetParameter(ref buffer, System.Text.Encoding.ASCII.GetBytes(plotinfor.Email), ref start, 51);
            SetParameter(ref buffer, System.Text.Encoding.ASCII.GetBytes(plotinfor.TestDate), ref start, 11);
            SetParameter(ref buffer, System.Text.Encoding.ASCII.GetBytes(plotinfor.TestTime), ref start, 11);

            // Skips 32 bytes, writes the average cable loss into the slot GetPlot reads as a
            // 4-byte single, then skips 64.
            start = start + 32;
            SetParameter(ref buffer, BitConverter.GetBytes(plotinfor.AverageCableLoss), ref start, 0);
            start = start + 64;
            // Skips the Int32 and the real and imaginary pairs, 8 bytes per point, which are left
            // unchanged.
            start = start + 4 + plotinfor.Resolution * 8;





            // Each magnitude returns to its stored sign through magFlag and must be a 4-byte
            // single to match GetPlot's read.
            for (i = 0; i < plotinfor.Resolution; i++)
            {
                SetParameter(ref buffer, BitConverter.GetBytes(ds[i].Magitude * magFlag), ref start, 0);
            }


        }

        /// <summary>
        /// A limit block holds 16 bytes per point after its Int16 point count at start. When the
        /// new count differs from the one in buffer, the buffer grows or shrinks and everything
        /// after the old points moves with the change, so the fields SetPlot skips stay in place.
        /// </summary>
        static void MoveLimitTail(ref byte[] buffer, int start, int count)
        {
            // Example: a count of 4 points at start 929 gives old = 64 bytes and tail = 995. A new
            // count of 2 gives now = 32, so the array shrinks by 32 and the bytes from 995 onward
            // move to 963.
            int old = BitConverter.ToInt16(buffer, start) * 16, now = count * 16, tail = start + 2 + old;
            if (old == now)
                return;
            // A new array is built whenever the size changes. It starts zeroed, so added point
            // bytes stay 0 until SetPlot writes them.
            byte[] moved = new byte[buffer.Length + now - old];
            // Copies everything before the point records, plus as much of the old records as fits
            // in the new size.
            Array.Copy(buffer, moved, Math.Min(tail, start + 2 + now));
            // Moves the tail to its new position, right after the new records.
            Array.Copy(buffer, tail, moved, start + 2 + now, buffer.Length - tail);
            // Replaces the caller's array through ref. SetPlot and UpdateDeviceData pass this on,
            // so any other reference to the old array keeps the old bytes.
            buffer = moved;
        }

        /// <summary>
        /// Treats each 4-bit group as one decimal digit, up to four digits. 0x1234 gives 4 + 30 +
        /// 200 + 1000 = 1234, and a byte 0x59 gives 59. Bits above the lowest 16 are ignored.
        /// </summary>
        static int BCD2DEC(int bcdvalue)
        {
            return (bcdvalue & 0xF) + ((bcdvalue >> 4) & 0xF) * 10 + ((bcdvalue >> 8) & 0xF) * 100 + ((bcdvalue >> 12) & 0xF) * 1000;
        }


    }
}
