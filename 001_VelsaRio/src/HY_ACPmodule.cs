/*
 * Writes the module's settings, limit lines and measured traces into binary files: a state file, a
 * single-limit file and a trace file. SaveState(string) and SaveTrace each write a 32-byte prefix
 * and then call SaveState(Stream). That method lays out system information and the shared
 * hy_sapara parameters, then calls SaveLimit(Stream, int) for two limit records and appends
 * correction tables and ACP channel settings. SaveState(Stream) seeks to absolute offsets 400 and
 * 1280, so it needs the caller to have written exactly 32 bytes first. SaveTrace then appends
 * point data from tracedata and the ACP results, while SaveLimit(string) writes a 32-byte header
 * and one limit record.
 */
using System;
using System.Text;

using System.IO;
using System.Windows.Forms;

namespace VelsaRio
{
    public partial class HY_ACPmodule:HySpectrumModule 
    {
        /// <summary>
        /// Writes one state block starting at the stream's current position, but its fixed sections
        /// use absolute offsets, so the block must begin at offset 32. Every Write passes an
        /// explicit byte count, so each field has a fixed width whatever its value, and Write
        /// throws if GetBytes returns fewer bytes than that count. Everything after offset 1280 has
        /// variable length, so later data can only be located by parsing the limit and correction
        /// sections.
        /// </summary>
        private void SaveState(Stream sm)
        {
            if (null == sm) return;

            int i = 0;
            int j = 0;
            // The shared sysinfor object is changed before it is written, so the stored version is
            // always 6 and the new value stays after the call; only 2 bytes of it are written.
            sysinfor.fileversion = 6;
            sm.Write(BitConverter.GetBytes(sysinfor.fileversion), 0, 2);
            // Exactly 35 bytes are written, so ToFormatBytes must return at least that many; the
            // string fields below follow the same rule with their own widths.
            sm.Write(ToFormatBytes(sysinfor.rfno, 35), 0, 35);
            sm.Write(ToFormatBytes(sysinfor.lono, 35), 0, 35);
            sm.Write(ToFormatBytes(sysinfor.tgno, 35), 0, 35);
            sm.Write(ToFormatBytes(sysinfor.mainsn, 16), 0, 16);
            sm.Write(ToFormatBytes(sysinfor.consn, 35), 0, 35);
            sm.Write(ToFormatBytes(sysinfor.cbversion, 3), 0, 3);
            sm.Write(ToFormatBytes(sysinfor.bspversion, 10), 0, 10);
            sm.Write(ToFormatBytes(sysinfor.mcuversion, 16), 0, 16);
            sm.Write(ToFormatBytes(sysinfor.dspversion, 20), 0, 20);
            sm.Write(ToFormatBytes(sysinfor.fpgaversion, 10), 0, 10);
            sm.Write(ToFormatBytes(sysinfor.rfcalversion, 10), 0, 10);
            sm.Write(ToFormatBytes(sysinfor.compiletime, 21), 0, 21);
            sm.Write(ToFormatBytes(sysinfor.hostid, 10), 0, 10);
            sm.Write(BitConverter.GetBytes(sysinfor.gpsmsl), 0, 8);
            sm.Write(BitConverter.GetBytes(sysinfor.gpslongitude), 0, 8);
            sm.Write(BitConverter.GetBytes(sysinfor.gpslatitude), 0, 8);
            sm.WriteByte(sysinfor.gpsns);
            sm.WriteByte(sysinfor.gpsew);
            sm.WriteByte(sysinfor.sysdate.day);
            sm.WriteByte(sysinfor.sysdate.date);
            sm.WriteByte(sysinfor.sysdate.month);
            sm.Write(BitConverter.GetBytes(sysinfor.sysdate.year), 0, 2);
            sm.WriteByte(sysinfor.systime.msecond);
            sm.WriteByte(sysinfor.systime.second);
            sm.WriteByte(sysinfor.systime.minute);
            sm.WriteByte(sysinfor.systime.hour);
            sm.WriteByte(sysinfor.gpsdate.day);
            sm.WriteByte(sysinfor.gpsdate.date);
            sm.WriteByte(sysinfor.gpsdate.month);
            sm.Write(BitConverter.GetBytes(sysinfor.gpsdate.year), 0, 2);
            sm.WriteByte(sysinfor.gpstime.msecond);
            sm.WriteByte(sysinfor.gpstime.second);
            sm.WriteByte(sysinfor.gpstime.minute);
            sm.WriteByte(sysinfor.gpstime.hour);
            // Worked count: with the 32-byte prefix, the fields above take 302 bytes (2 version,
            // 256 string bytes, 24 for the three 8-byte GPS values, 2 for gpsns and gpsew, 18 date
            // and time bytes), ending at offset 334. The seek jumps to 400, leaving 66 bytes that
            // nothing here writes, and it needs a seekable stream.
            sm.Position = 400;
            sm.Write(BitConverter.GetBytes(hy_sapara.InputZ), 0, 4);
            sm.Write(BitConverter.GetBytes(hy_sapara.AmpLogUnit), 0, 4);
            sm.Write(BitConverter.GetBytes(hy_sapara.AmpLinUnit), 0, 4);
            sm.Write(BitConverter.GetBytes(hy_sapara.ScaleType), 0, 4);
            sm.WriteByte(hy_sapara.GPSInfoEn);
            // A literal zero byte sits between GPSInfoEn and Speakervol, so Speakervol and the
            // fields after it keep their offsets.
            sm.WriteByte(0);
            sm.WriteByte(hy_sapara.Speakervol);
            sm.WriteByte(hy_sapara.AmpAttMode);
            sm.WriteByte(hy_sapara.AmpAttValue);
            sm.WriteByte(hy_sapara.PreAmpEn);
            sm.Write(BitConverter.GetBytes(hy_sapara.AmpScaleDiv), 0, 4);
            sm.WriteByte(hy_sapara.RbwMode);
            sm.WriteByte(hy_sapara.VbwMode);
            sm.WriteByte(hy_sapara.VrbwMode);
            sm.Write(BitConverter.GetBytes(hy_sapara.VrbwValue), 0, 4);
            sm.WriteByte(hy_sapara.CfStepMode);
            sm.WriteByte(hy_sapara.SweepTimeMode);
            sm.Write(BitConverter.GetBytes(hy_sapara.SwpSingleMode), 0, 4);
            sm.Write(BitConverter.GetBytes(hy_sapara.SwpSpeedMode), 0, 4);
            // SweepTimeValue is a float, so the value fills exactly the 4-byte slot.
            sm.Write(BitConverter.GetBytes(hy_sapara.SweepTimeValue), 0, 4);
            sm.Write(BitConverter.GetBytes(hy_sapara.SwpSweepFlag), 0, 4);
            sm.Write(BitConverter.GetBytes(hy_sapara.AvgType), 0, 4);
            sm.Write(BitConverter.GetBytes(hy_sapara.InputZ), 0, 4);
            sm.Write(BitConverter.GetBytes(hy_sapara.RefLevelValue), 0, 8);
            sm.Write(BitConverter.GetBytes(hy_sapara.RefLevelOffset), 0, 8);
            sm.WriteByte(hy_sapara.HiSenseEn);
            sm.Write(BitConverter.GetBytes(hy_sapara.CorrEn), 0, 4);
            sm.Write(BitConverter.GetBytes(hy_sapara.CentFreqValue), 0, 8);
            sm.Write(BitConverter.GetBytes(hy_sapara.CfStepValue), 0, 8);
            sm.Write(BitConverter.GetBytes(hy_sapara.SpanValue), 0, 8);
            sm.Write(BitConverter.GetBytes(hy_sapara.StartFreqValue), 0, 8);
            sm.Write(BitConverter.GetBytes(hy_sapara.StopFreqValue), 0, 8);
            sm.Write(BitConverter.GetBytes(hy_sapara.FreqOffsetValue), 0, 8);
            sm.Write(BitConverter.GetBytes(hy_sapara.LastSpanValue), 0, 8);
            sm.Write(BitConverter.GetBytes(hy_sapara.CentFreqChnVal), 0, 2);
            sm.Write(BitConverter.GetBytes(hy_sapara.CfStepChnVal), 0, 2);
            // These zero-filled 2-byte slots hold the positions of SpanChnVal and every later
            // field fixed.
            sm.Write(BitConverter.GetBytes((UInt16)0), 0, 2);
            sm.Write(BitConverter.GetBytes((UInt16)0), 0, 2);
            sm.Write(BitConverter.GetBytes((UInt16)0), 0, 2);
            sm.Write(BitConverter.GetBytes(hy_sapara.SpanChnVal), 0, 2);
            sm.Write(BitConverter.GetBytes((UInt16)0), 0, 2);
            sm.Write(BitConverter.GetBytes(hy_sapara.RbwValue), 0, 8);
            sm.Write(BitConverter.GetBytes(hy_sapara.VbwValue), 0, 8);
            sm.Write(BitConverter.GetBytes(hy_sapara.Xaxisunit), 0, 4);
            // The constant 461 is the same count of points that SavePoints writes per trace,
            // stored as a 2-byte short.
            sm.Write(BitConverter.GetBytes((short)461), 0, 2);
            sm.WriteByte(hy_sapara.LowfrechnEn);
            sm.WriteByte(hy_sapara.PSDModeflag);
            sm.WriteByte(hy_sapara.CalOut);
            sm.Write(BitConverter.GetBytes(hy_sapara.TrigModeSelect), 0, 4);
            sm.Write(BitConverter.GetBytes(hy_sapara.TrigSlopeMode), 0, 4);
            sm.WriteByte(hy_sapara.TrigOffsetEn);
            sm.Write(BitConverter.GetBytes(hy_sapara.TrigOffsetValue), 0, 8);
            sm.Write(BitConverter.GetBytes(hy_sapara.TrigLevelValue), 0, 8);
            sm.WriteByte(hy_sapara.GatesweepEn);
            sm.Write(BitConverter.GetBytes(hy_sapara.Gatedelayval), 0, 8);
            sm.Write(BitConverter.GetBytes(hy_sapara.Gatelengthval), 0, 8);
            sm.WriteByte(hy_sapara.GateviewEn);
            sm.Write(BitConverter.GetBytes(hy_sapara.TrigSlopeMode), 0, 4);
            sm.Write(BitConverter.GetBytes(hy_sapara.Gatesourcemode), 0, 4);
            sm.Write(BitConverter.GetBytes(hy_sapara.Rfbursttrigslopemode), 0, 4);
            sm.Write(BitConverter.GetBytes(hy_sapara.Viewsweeptimeval), 0, 4);
            sm.Write(BitConverter.GetBytes(hy_sapara.Rfburstlevel), 0, 8);
            sm.Write(BitConverter.GetBytes(hy_sapara.Peritimerperival), 0, 8);
            sm.Write(BitConverter.GetBytes(hy_sapara.Peritimeroffsval), 0, 8);
            sm.WriteByte(hy_sapara.GridEn);
            sm.WriteByte(hy_sapara.ScaleEn);
            sm.WriteByte(hy_sapara.GridEn);
            sm.WriteByte(hy_sapara.ScaleEn);
            sm.WriteByte(hy_sapara.DisplayLineEn);
            sm.Write(BitConverter.GetBytes(hy_sapara.DispLineValue), 0, 8);
            // There are exactly 6 marker records of 68 bytes each, so Mark must hold at least 6
            // entries.
            for (i = 0; i < 6; i++)
            {
                // Each 4-byte slot takes the first 4 bytes of GetBytes, so any field whose bytes
                // are shorter than 4 makes Write throw.
                sm.Write(BitConverter.GetBytes(hy_sapara.Mark[i].modeFlag), 0, 4);
                sm.Write(BitConverter.GetBytes(hy_sapara.Mark[i].markertotrace), 0, 4);
                sm.Write(BitConverter.GetBytes(hy_sapara.Mark[i].refOrDel), 0, 4);
                sm.Write(BitConverter.GetBytes(hy_sapara.Mark[i].CentOrSpan), 0, 4);
                sm.Write(BitConverter.GetBytes(hy_sapara.Mark[i].FuncModeFlag), 0, 4);
                sm.Write(BitConverter.GetBytes(hy_sapara.Mark[i].ReadOut), 0, 4); 
                sm.Write(BitConverter.GetBytes(hy_sapara.Mark[i].contPkEn), 0, 4);
                // A 4-byte zero pad follows contPkEn in every marker record.
                sm.Write(BitConverter.GetBytes(0), 0, 4);
                // The casts to short make GetBytes yield exactly the 2 bytes written for each
                // point index.
                sm.Write(BitConverter.GetBytes((short)hy_sapara.Mark[i].MkPtX), 0, 2);
                sm.Write(BitConverter.GetBytes((short)hy_sapara.Mark[i].MkPtDelX), 0, 2);
                sm.Write(BitConverter.GetBytes(hy_sapara.Mark[i].MkValX), 0, 8);    
                sm.Write(BitConverter.GetBytes(hy_sapara.Mark[i].MkValY), 0, 8);
                sm.Write(BitConverter.GetBytes(hy_sapara.Mark[i].MkValDelX), 0, 8);
                sm.Write(BitConverter.GetBytes(hy_sapara.Mark[i].MkValDelY), 0, 8);
            }

            sm.Write(BitConverter.GetBytes(hy_sapara.DemodType), 0, 4);
            sm.Write(BitConverter.GetBytes(hy_sapara.DemodDelayTimeVal), 0, 8);
            sm.WriteByte(hy_sapara.MarkTableEn);
            sm.WriteByte(hy_sapara.PeakTableEn);
            sm.Write(BitConverter.GetBytes(hy_sapara.PeakThValue), 0, 4);
            sm.Write(BitConverter.GetBytes(hy_sapara.PeakExValue), 0, 4);
            sm.Write(BitConverter.GetBytes(hy_sapara.PeakType), 0, 4);
            // There are 4 trace records of 30 bytes each, including 6 bytes of zero padding.
            for (i = 0; i < 4; i++)
            {
                // The arrays are indexed 0 to 3, so each trace array must hold at least 4 entries.
                sm.Write(BitConverter.GetBytes(hy_sapara.TraceModeFlag[i]), 0, 4);
                sm.Write(BitConverter.GetBytes(hy_sapara.DetModeSelect[i]), 0, 4);
                sm.Write(BitConverter.GetBytes(hy_sapara.AvgValue[i]), 0, 2);
                sm.Write(BitConverter.GetBytes(hy_sapara.AvgEn[i]), 0, 4);
                sm.Write(BitConverter.GetBytes(hy_sapara.AvgDuraValue[i]), 0, 4);
                sm.Write(BitConverter.GetBytes(hy_sapara.AvgDuraEn[i]), 0, 4);
                sm.Write(BitConverter.GetBytes(hy_sapara.AvgValueD[i]), 0, 2);
                sm.Write(BitConverter.GetBytes((UInt16)0), 0, 2);
                sm.Write(BitConverter.GetBytes(0), 0, 4);
            }
            sm.Write(BitConverter.GetBytes(hy_sapara.TraceMathA), 0, 4);
            sm.Write(BitConverter.GetBytes(hy_sapara.TraceMathB), 0, 4);
            sm.Write(BitConverter.GetBytes(hy_sapara.TraceMathC), 0, 4);
            sm.Write(BitConverter.GetBytes(hy_sapara.TraceMathType), 0, 4);
            sm.Write(BitConverter.GetBytes(hy_sapara.TraceMathBy), 0, 4);
            // Worked count: the fields from offset 400 through TraceMathBy total 845 bytes and end
            // at 1245, so this seek skips 35 bytes. Anything added above must keep that section
            // within 880 bytes, or the limit records written next will overwrite it.
            sm.Position = 1280;
            // The two limit records are written back to back. Each takes 99 + 16 × pointNumber
            // bytes, so the offset of everything after them depends on both point counts.
            SaveLimit(sm, 0);
            SaveLimit(sm, 1);
            // Any positive CorrEn is stored as 1 and zero or negative as 0; its full value was
            // already written in the 4-byte slot earlier.
            sm.WriteByte((byte)(hy_sapara.CorrEn > 0 ? 1 : 0));
            sm.WriteByte(hy_sapara.AntennaUnit);
            // The count field holds one byte, so it records Corr.Length only up to 255. CorrState
            // is indexed by the same j, so it must be at least as long as Corr.
            sm.WriteByte((byte)hy_sapara.Corr.Length);
            for (j = 0;j < hy_sapara.Corr.Length;j++)
            {
                sm.WriteByte(hy_sapara.CorrState[j]);
                // An inactive table adds only its state byte. An active one adds the byte 0x0A,
                // which equals the 10-byte width of the label that follows, plus the label, a
                // 2-byte point count and 16 bytes per point. Example: an active table with 3
                // points takes 1 + 1 + 10 + 2 + 48 = 62 bytes.
                if (hy_sapara.CorrState[j] > 0)
                {
                    sm.WriteByte(0x0A);
                    sm.Write(ToFormatBytes("CORRECTION", 10), 0, 10);
                    sm.Write(BitConverter.GetBytes((UInt16)hy_sapara.Corr[j].Count), 0, 2);
                    for (i = 0;i < hy_sapara.Corr[j].Count;i++)
                    {
                        sm.Write(BitConverter.GetBytes(hy_sapara.Corr[j][i].X), 0, 8);
                        sm.Write(BitConverter.GetBytes(hy_sapara.Corr[j][i].Y), 0, 8);
                    }
                }
            }
            // The ACP settings take 25 bytes here, followed by six 28-byte channel records (193
            // bytes in all), so every Acpadjchn array needs at least 6 entries.
            sm.Write(BitConverter.GetBytes(hy_sapara.Acpmainchapwrval), 0, 8);
            sm.Write(BitConverter.GetBytes(hy_sapara.Acpcurrentchannel), 0, 4);
            sm.WriteByte(hy_sapara.AcpRRCEn);
            sm.Write(BitConverter.GetBytes(hy_sapara.AcpRRCAlpha), 0, 4);
            sm.Write(BitConverter.GetBytes(hy_sapara.AcpRRCFilterBW), 0, 8);
            for (i=0;i<6;i ++)
            {
                sm.Write(BitConverter.GetBytes(hy_sapara.AcpadjchnEN[i]), 0, 4);
                sm.Write(BitConverter.GetBytes(hy_sapara.Acpadjchnbwmode[i]), 0, 4);
                sm.Write(BitConverter.GetBytes(hy_sapara.Acpadjchnspacemode[i]), 0, 4);
                sm.Write(BitConverter.GetBytes(hy_sapara.Acpadjchnbwval[i]), 0, 8);
                sm.Write(BitConverter.GetBytes(hy_sapara.Acpadjchnspaceval[i]), 0, 8);
            }
        }

        /// <summary>
        /// Writes one record for Limit[n] at the stream's current position, using no absolute seek,
        /// so it works both inside a state block and after a limit file's header. Its size is 53
        /// bytes before the points, 16 per point and 46 after them; for example, pointNumber 3
        /// gives 53 + 48 + 46 = 147 bytes.
        /// </summary>
        private void SaveLimit(Stream sm, int n)
        {
            if (null == sm) return;

            short i = 0;
            // The point loop reads point[0..count-1], so point must hold at least pointNumber entries.
            short count = hy_sapara.Limit[n].pointNumber;
            // The literal 0 here and the literal 1 two writes below are fixed 4-byte values that
            // do not come from the limit.
            sm.Write(BitConverter.GetBytes(0), 0, 4);  
            sm.Write(BitConverter.GetBytes(hy_sapara.LimitXAxisUnit), 0, 4);
            sm.Write(BitConverter.GetBytes(hy_sapara.LimitFixRef), 0, 4);
            // Only the first of pointn's BitConverter bytes is written, so this field is one byte
            // wide whatever pointn's type is.
            sm.WriteByte(BitConverter.GetBytes(hy_sapara.Limit[n].pointn)[0]);
            sm.Write(BitConverter.GetBytes(1), 0, 4); 
            sm.Write(BitConverter.GetBytes(hy_sapara.Limit[n].marginLimitEn), 0, 4);
            sm.Write(BitConverter.GetBytes(hy_sapara.Limit[n].marginLimitValue), 0, 8);
            sm.Write(BitConverter.GetBytes(hy_sapara.Limit[n].limitlineEn), 0, 4);
            sm.Write(BitConverter.GetBytes(hy_sapara.Limit[n].limitlineval), 0, 8); 
            // Two zero bytes separate limitlineval from limitEn.
            sm.Write(BitConverter.GetBytes((UInt16)0), 0, 2);
            sm.Write(BitConverter.GetBytes(hy_sapara.Limit[n].limitEn), 0, 4);
            sm.Write(BitConverter.GetBytes(hy_sapara.Limit[n].limitTypeMode), 0, 4);
            // The stored count and the loop bound both use count, so the count always equals the
            // number of point pairs written.
            sm.Write(BitConverter.GetBytes(count), 0, 2);
            // A zero or negative count writes no point pairs, and the count field above still
            // stores that value unchanged.
            while (i < count)
            {
                sm.Write(BitConverter.GetBytes(hy_sapara.Limit[n].point[i].freq), 0, 8);
                sm.Write(BitConverter.GetBytes(hy_sapara.Limit[n].point[i].amp), 0, 8);
                i++;
            }
            // i is reused as a short so that GetBytes gives exactly the 2 bytes written. The
            // values 9166 and 1206 are stored as they are, as fixed fields.
            i = 9166;
            sm.Write(BitConverter.GetBytes(i), 0, 2);
            sm.WriteByte(hy_sapara.Limit[n].limitThresholdEn);   
            // limitThresholdVal fills a 4-byte slot.
            sm.Write(BitConverter.GetBytes(hy_sapara.Limit[n].limitThresholdVal), 0, 4);
            i = 1206;
            sm.Write(BitConverter.GetBytes(i), 0, 2);
            // The record ends with 37 constant bytes: one zero byte, four 8-byte 0.0 doubles and a
            // 4-byte zero int.
            sm.WriteByte(0x00);
            sm.Write(BitConverter.GetBytes(0.00), 0, 8);
            sm.Write(BitConverter.GetBytes(0.00), 0, 8);
            sm.Write(BitConverter.GetBytes(0.00), 0, 8);
            sm.Write(BitConverter.GetBytes(0.00), 0, 8);
            sm.Write(BitConverter.GetBytes(0), 0, 4);
        }

        /// <summary>
        /// Writes a standalone limit file. It has a 32-byte header whose first 12 bytes come from
        /// buffer and whose other 20 are zero, followed by the record for the limit that Limitn
        /// selects. Unlike the other two files, it has no leading 4-byte field and no trailer.
        /// </summary>
        private void SaveLimit(string path)
        {
            Stream sm = null;
            try
            {
                int i = 0;
                byte[] buffer = new byte[] { 0x43, 0x49, 0x44, 0x48, 0x59, 0x33, 0x34, 0x00, 0x00, 0x4c, 0x49, 0x4d };
                byte[] preBuffer = new byte[32];
                for (i = 0; i < buffer.Length; i++) preBuffer[i] = buffer[i];
                
                // File.Create truncates any existing file. If it throws, sm stays null, so finally
                // skips Close and only the message box reports the error.
                sm = File.Create(path);
                sm.Write(preBuffer, 0, preBuffer.Length);
                SaveLimit(sm, hy_sapara.Limitn);
            }
            catch (Exception e)
            {
                // The exception is shown and not rethrown, so the void caller cannot tell the save
                // failed, and a partly written file stays on disk.
                MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (null != sm) sm.Close();
            }
        }
        /// <summary>
        /// 保存状态文件
        /// </summary>
        /// <param name="path"></param>
        private void SaveState(string path)
        {
            // Layout: 4 bytes of Modulenum, then a 28-byte header (12 bytes from buffer, 16 zero),
            // which puts the state block at offset 32 as its absolute seeks need, then the state
            // block and a two-byte trailer.
            Stream sm = null;

            try
            {
                int i = 0;
                byte[] buffer = new byte[]{0x43,0x49,0x44,0x48,0x59,0x33,0x34,0x00,0x00,0x53,0x54,0x41};
                byte[] preBuffer = new byte[28];
                for (i = 0; i < buffer.Length; i++) preBuffer[i] = buffer[i];
                
                sm = File.Create(path);
                sm.Write(BitConverter.GetBytes(hy_sapara.Modulenum), 0, 4);
                sm.Write(preBuffer, 0, preBuffer.Length);
                SaveState(sm);
                // The 0x55, 0xAA trailer lands right after the last ACP channel record, wherever
                // the variable-length sections made that end.
                sm.WriteByte(0x55);
                sm.WriteByte(0xAA);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (null != sm) sm.Close();
            }
        }

        /// <summary>
        /// Writes the 461 values of row n of tracedata, each cast to float so that exactly 4 bytes
        /// are written, giving 1844 bytes per trace. Row n must have at least 461 columns.
        /// </summary>
        private void SavePoints(Stream sm, int n)
        {
            if (sm == null) return;

            for (int i = 0; i < 461; i++)
            {
                sm.Write(BitConverter.GetBytes((float)tracedata[n, i]), 0, 4);
            }
        }

        private void SaveTrace(string path)
        {
            // Uses the same 32-byte prefix shape as the state file, but with the literal 19 in
            // place of Modulenum. It then writes the state block without the 0x55, 0xAA trailer,
            // then the point blocks and then the ACP results.
            Stream sm = null;
            try
            {
                int i = 0;
                byte[] buffer = new byte[] { 0x43, 0x49, 0x44, 0x48, 0x59, 0x33, 0x34, 0x00, 0x00, 0x54, 0x52, 0x43 };
                byte[] preBuffer = new byte[28];
                for (i = 0; i < buffer.Length; i++) preBuffer[i] = buffer[i];
                sm = File.Create(path);
                sm.Write(BitConverter.GetBytes(19), 0, 4);
                sm.Write(preBuffer, 0, preBuffer.Length);
                SaveState(sm);
                //save point value
                for (i = 0; i < 4; i++)
                {
                    // A trace whose mode flag is 4 writes no points, so the number of 1844-byte
                    // blocks varies; the flags stored in the state block's trace records show
                    // which blocks are present. Example: if only trace 2 has flag 4, three blocks
                    // totalling 5532 bytes follow.
                    if (hy_sapara.TraceModeFlag[i] == 4) continue;
                    SavePoints(sm, i);
                }

                // The ACP results take 8 bytes plus six 32-byte records, 200 bytes in all, so each
                // of the four result arrays needs at least 6 entries.
                sm.Write(BitConverter.GetBytes(hy_sapara.Acpmainchapwrval), 0, 8);
                for (i = 0;i < 6;i ++)
                {
                    sm.Write(BitConverter.GetBytes(hy_sapara.Acpchapwrlowerval[i]), 0, 8);
                    sm.Write(BitConverter.GetBytes(hy_sapara.Acpacprlowerval[i]), 0, 8);
                    sm.Write(BitConverter.GetBytes(hy_sapara.Acpchapwrupperval[i]), 0, 8);
                    sm.Write(BitConverter.GetBytes(hy_sapara.Acpacprupperval[i]), 0, 8);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (null != sm) sm.Close();
            }
        }

    }


}
