/*
 * Parses a binary instrument buffer into the shared sysinfor and hy_Sempara objects for the
 * spectrum emission mask module, and supplies a factory that creates the module. LoadTrace reads a
 * system information block that begins at offset 32. It then jumps to 400 for sweep, trigger,
 * marker and trace settings, and to 1280 for limit lines, correction tables and mask offset
 * settings. Several record sizes depend on the file version read at offset 32. The end of the
 * settings is stored in stateend and traceend. When byte 13 is 'T', parsing goes on to trace
 * points, per-offset results and the live fields read by ReadLive, and any exception is shown in a
 * message box.
 */
using System;
using System.Windows.Forms;
using System.IO;


using System.Data.Odbc;
using System.Data.OleDb;
using System.Xml.Schema;
using System.Data.SqlClient;

namespace VelsaRio
{
    public partial class HY_SEMmodule : HySpectrumModule
    {
        /// <summary>
        /// Reads a state or trace file (or the parameter block of the instrument, which is a trace
        /// file followed by the live fields).
        /// </summary>
        private void LoadTrace(byte[] hydata1)
        {
            #region
            // Every read indexes the buffer directly, so a buffer shorter than this layout makes
            // BitConverter or the array index throw. The catch below then reports it, and the
            // fields read up to that point stay assigned.
            try
            {
                int i = 0;
                int j = 0;
                // Site is the read cursor and starts at 34, just past the two-byte file version at
                // 32. ToFormatStr and Counter take it by ref, and the number given to Counter
                // usually matches the width of the field read just before it (8 after a double, 4
                // after an Int32, 1 after a byte).
                int Site = 34;
                int Count = 0;
                int extra = 0;
                double ValueX = 0;
                double ValueY = 0;
                // Every field below is taken from the buffer by absolute offset.

                #region

                sysinfor.fileversion = BitConverter.ToInt16(hydata1, 32);
                sysinfor.rfno = ToFormatStr(hydata1, ref Site, 35);
                sysinfor.lono = ToFormatStr(hydata1, ref Site, 35);
                sysinfor.tgno = ToFormatStr(hydata1, ref Site, 35);
                sysinfor.mainsn = ToFormatStr(hydata1, ref Site, 16);
                sysinfor.consn = ToFormatStr(hydata1, ref Site, 35);
                sysinfor.cbversion = ToFormatStr(hydata1, ref Site, 3);
                sysinfor.bspversion = ToFormatStr(hydata1, ref Site, 10);
                sysinfor.mcuversion = ToFormatStr(hydata1, ref Site, 16);
                sysinfor.dspversion = ToFormatStr(hydata1, ref Site, 20);
                sysinfor.fpgaversion = ToFormatStr(hydata1, ref Site, 10);
                sysinfor.rfcalversion = ToFormatStr(hydata1, ref Site, 10);
                sysinfor.compiletime = ToFormatStr(hydata1, ref Site, 21);
                sysinfor.hostid = ToFormatStr(hydata1, ref Site, 10);
                sysinfor.gpsmsl = BitConverter.ToDouble(hydata1, Site);
                sysinfor.gpslongitude = BitConverter.ToDouble(hydata1, Counter(ref Site, 8));
                sysinfor.gpslatitude = BitConverter.ToDouble(hydata1, Counter(ref Site, 8));
                sysinfor.gpsns = hydata1[Counter(ref Site, 8)];
                sysinfor.gpsew = hydata1[Counter(ref Site, 1)];
                sysinfor.sysdate.day = hydata1[Counter(ref Site, 1)];
                sysinfor.sysdate.date = hydata1[Counter(ref Site, 1)];
                sysinfor.sysdate.month = hydata1[Counter(ref Site, 1)];
                // The year is a two-byte Int16 that follows the single month byte, which is why
                // the millisecond read after it steps by 2.
                sysinfor.sysdate.year = BitConverter.ToInt16(hydata1, Counter(ref Site, 1));
                sysinfor.systime.msecond = hydata1[Counter(ref Site, 2)];
                sysinfor.systime.second = hydata1[Counter(ref Site, 1)];
                sysinfor.systime.minute = hydata1[Counter(ref Site, 1)];
                sysinfor.systime.hour = hydata1[Counter(ref Site, 1)];
                sysinfor.gpsdate.day = hydata1[Counter(ref Site, 1)];
                sysinfor.gpsdate.date = hydata1[Counter(ref Site, 1)];
                sysinfor.gpsdate.month = hydata1[Counter(ref Site, 1)];
                sysinfor.gpsdate.year = BitConverter.ToInt16(hydata1, Counter(ref Site, 1));
                sysinfor.gpstime.msecond = hydata1[Counter(ref Site, 2)];
                sysinfor.gpstime.second = hydata1[Counter(ref Site, 1)];
                sysinfor.gpstime.minute = hydata1[Counter(ref Site, 1)];
                sysinfor.gpstime.hour = hydata1[Counter(ref Site, 1)];
                // The parameter block starts at the fixed offset 400, however long the system
                // information strings were.
                Site = 400;

                // InputZ is read again further down the block, and that second read replaces the
                // value taken here.
                hy_Sempara.InputZ = BitConverter.ToInt32(hydata1, Site);
                hy_Sempara.AmpLogUnit = BitConverter.ToInt32(hydata1, Counter(ref Site, 4));
                hy_Sempara.AmpLinUnit = BitConverter.ToInt32(hydata1, Counter(ref Site, 4));
                hy_Sempara.ScaleType = BitConverter.ToInt32(hydata1, Counter(ref Site, 4));
                hy_Sempara.GPSInfoEn = hydata1[Counter(ref Site, 4)];

                // Only files of version 3 and later carry a speaker volume byte here, so every
                // later offset in this block depends on the version.
                if (sysinfor.fileversion > 2) { hy_Sempara.Speakervol = hydata1[Counter(ref Site, 2)]; }
                hy_Sempara.AmpAttMode = hydata1[Counter(ref Site, 1)];
                hy_Sempara.AmpAttValue = hydata1[Counter(ref Site, 1)];
                hy_Sempara.PreAmpEn = hydata1[Counter(ref Site, 1)];
                hy_Sempara.AmpScaleDiv = BitConverter.ToInt32(hydata1, Counter(ref Site, 1));
                hy_Sempara.RbwMode = hydata1[Counter(ref Site, 4)];
                hy_Sempara.VbwMode = hydata1[Counter(ref Site, 1)];
                hy_Sempara.VrbwMode = hydata1[Counter(ref Site, 1)];
                hy_Sempara.VrbwValue = BitConverter.ToSingle(hydata1, Counter(ref Site, 1));
                hy_Sempara.CfStepMode = hydata1[Counter(ref Site, 4)];
                hy_Sempara.SweepTimeMode = hydata1[Counter(ref Site, 1)];
                hy_Sempara.SwpSingleMode = BitConverter.ToInt32(hydata1, Counter(ref Site, 1));
                hy_Sempara.SwpSpeedMode = BitConverter.ToInt32(hydata1, Counter(ref Site, 4));
                hy_Sempara.SweepTimeValue = BitConverter.ToSingle(hydata1, Counter(ref Site, 4));
                hy_Sempara.SwpSweepFlag = BitConverter.ToInt32(hydata1, Counter(ref Site, 4));
                hy_Sempara.AvgType = BitConverter.ToInt32(hydata1, Counter(ref Site, 4));
                hy_Sempara.InputZ = BitConverter.ToInt32(hydata1, Counter(ref Site, 4));
                hy_Sempara.RefLevelValue = BitConverter.ToDouble(hydata1, Counter(ref Site, 4));
                hy_Sempara.RefLevelOffset = BitConverter.ToDouble(hydata1, Counter(ref Site, 8));
                hy_Sempara.HiSenseEn = hydata1[Counter(ref Site, 8)];
                // For files whose version is not 1, this CorrEn value is replaced by the byte read
                // at the start of the correction section.
                hy_Sempara.CorrEn = BitConverter.ToInt32(hydata1, Counter(ref Site, 1));
                hy_Sempara.CentFreqValue = BitConverter.ToDouble(hydata1, Counter(ref Site, 4));
                hy_Sempara.CfStepValue = BitConverter.ToDouble(hydata1, Counter(ref Site, 8));
                hy_Sempara.SpanValue = BitConverter.ToDouble(hydata1, Counter(ref Site, 8));
                hy_Sempara.StartFreqValue = BitConverter.ToDouble(hydata1, Counter(ref Site, 8));
                hy_Sempara.StopFreqValue = BitConverter.ToDouble(hydata1, Counter(ref Site, 8));
                hy_Sempara.FreqOffsetValue = BitConverter.ToDouble(hydata1, Counter(ref Site, 8));
                hy_Sempara.LastSpanValue = BitConverter.ToDouble(hydata1, Counter(ref Site, 8));
                hy_Sempara.CentFreqChnVal = BitConverter.ToInt16(hydata1, Counter(ref Site, 8));
                hy_Sempara.CfStepChnVal = BitConverter.ToInt16(hydata1, Counter(ref Site, 2));
                hy_Sempara.SpanChnVal = BitConverter.ToInt16(hydata1, Counter(ref Site, 8));
                hy_Sempara.RbwValue = BitConverter.ToDouble(hydata1, Counter(ref Site, 4));
                hy_Sempara.VbwValue = BitConverter.ToDouble(hydata1, Counter(ref Site, 8));
                hy_Sempara.Xaxisunit = BitConverter.ToInt32(hydata1, Counter(ref Site, 8));
                // The writer puts the point count and three bytes after the x axis unit.
                hy_Sempara.LowfrechnEn = hydata1[Counter(ref Site, 6)];
                hy_Sempara.PSDModeflag = hydata1[Counter(ref Site, 1)];
                hy_Sempara.CalOut = hydata1[Counter(ref Site, 1)];
                hy_Sempara.TrigModeSelect = BitConverter.ToInt32(hydata1, Counter(ref Site, 1));
                hy_Sempara.TrigSlopeMode = BitConverter.ToInt32(hydata1, Counter(ref Site, 4));
                hy_Sempara.TrigOffsetEn = hydata1[Counter(ref Site, 4)];
                hy_Sempara.TrigOffsetValue = BitConverter.ToDouble(hydata1, Counter(ref Site, 1));
                hy_Sempara.TrigLevelValue = BitConverter.ToDouble(hydata1, Counter(ref Site, 8));
                hy_Sempara.GatesweepEn = hydata1[Counter(ref Site, 8)];
                hy_Sempara.Gatedelayval = BitConverter.ToDouble(hydata1, Counter(ref Site, 1));
                hy_Sempara.Gatelengthval = BitConverter.ToDouble(hydata1, Counter(ref Site, 8));
                // Only version 3 and later files hold this gate and trigger-source group. For
                // older files these hy_Sempara fields keep whatever values they had, and
                // TrigSlopeMode keeps the value read above.
                if (sysinfor.fileversion > 2)
                {
                    hy_Sempara.GateviewEn = hydata1[Counter(ref Site, 8)];
                    // In the writer's order.
                    hy_Sempara.TrigSlopeMode = BitConverter.ToInt32(hydata1, Counter(ref Site, 1));
                    hy_Sempara.Gatesourcemode = BitConverter.ToInt32(hydata1, Counter(ref Site, 4));
                    hy_Sempara.Rfbursttrigslopemode = BitConverter.ToInt32(hydata1, Counter(ref Site, 4));
                    hy_Sempara.Viewsweeptimeval = BitConverter.ToSingle(hydata1, Counter(ref Site, 4));
                    hy_Sempara.Rfburstlevel = BitConverter.ToDouble(hydata1, Counter(ref Site, 4));
                    hy_Sempara.Peritimerperival = BitConverter.ToDouble(hydata1, Counter(ref Site, 8));
                    hy_Sempara.Peritimeroffsval = BitConverter.ToDouble(hydata1, Counter(ref Site, 8));
                }

                // GridEn and ScaleEn are each read twice from consecutive bytes, and the second
                // pair of reads is the one kept.
                hy_Sempara.GridEn = hydata1[Counter(ref Site, 8)];
                hy_Sempara.ScaleEn = hydata1[Counter(ref Site, 1)];
                hy_Sempara.GridEn = hydata1[Counter(ref Site, 1)];
                hy_Sempara.ScaleEn = hydata1[Counter(ref Site, 1)];
                hy_Sempara.DisplayLineEn = hydata1[Counter(ref Site, 1)];
                hy_Sempara.DispLineValue = BitConverter.ToDouble(hydata1, Counter(ref Site, 1));
                // The next field is read at an explicit offset rather than through Counter, so the
                // eight bytes of DispLineValue are stepped over by hand.
                Site += 8;
                extra = 0;
                // There are six marker records of 64 bytes each, or 68 in version 4 and later,
                // where four bytes sit before MkPtX. For example, the loop moves Site by 6 × 68 =
                // 408 for version 4 instead of 384.
                for (i = 0; i < 6; i++)
                {
                    hy_Sempara.Mark[i].modeFlag = BitConverter.ToInt32(hydata1, Site);
                    hy_Sempara.Mark[i].markertotrace = BitConverter.ToInt32(hydata1, Site + 4);
                    hy_Sempara.Mark[i].refOrDel = BitConverter.ToInt32(hydata1, Site + 8);
                    hy_Sempara.Mark[i].CentOrSpan = BitConverter.ToInt32(hydata1, Site + 12);
                    hy_Sempara.Mark[i].FuncModeFlag = BitConverter.ToInt32(hydata1, Site + 16);
                    hy_Sempara.Mark[i].ReadOut = BitConverter.ToInt32(hydata1, Site + 20);
                    hy_Sempara.Mark[i].contPkEn = BitConverter.ToInt32(hydata1, Site + 24);
                    // extra is reset only before the loop, so for newer files it stays 4 for every
                    // marker.
                    if (sysinfor.fileversion > 3) { extra = 4; }
                    hy_Sempara.Mark[i].MkPtX = BitConverter.ToInt16(hydata1, Site + 28 + extra);
                    hy_Sempara.Mark[i].MkPtDelX = BitConverter.ToInt16(hydata1, Site + 30 + extra);
                    hy_Sempara.Mark[i].MkValX = BitConverter.ToDouble(hydata1, Site + 32 + extra);
                    hy_Sempara.Mark[i].MkValY = BitConverter.ToDouble(hydata1, Site + 40 + extra);
                    hy_Sempara.Mark[i].MkValDelX = BitConverter.ToDouble(hydata1, Site + 48 + extra);
                    hy_Sempara.Mark[i].MkValDelY = BitConverter.ToDouble(hydata1, Site + 56 + extra);
                    Site = Site + 64 + extra;
                }
                // The marker loop leaves Site at the end of the last record, so DemodType is read
                // there without stepping.
                hy_Sempara.DemodType = BitConverter.ToInt32(hydata1, Site);
                hy_Sempara.DemodDelayTimeVal = BitConverter.ToDouble(hydata1, Counter(ref Site, 4));
                hy_Sempara.MarkTableEn = hydata1[Counter(ref Site, 8)];
                hy_Sempara.PeakTableEn = hydata1[Counter(ref Site, 1)];
                hy_Sempara.PeakThValue = BitConverter.ToSingle(hydata1, Counter(ref Site, 1));
                hy_Sempara.PeakExValue = BitConverter.ToSingle(hydata1, Counter(ref Site, 4));
                hy_Sempara.PeakType = BitConverter.ToInt32(hydata1, Counter(ref Site, 4));
                // Steps over the four bytes of PeakType, which was read without moving Site.
                Site += 4;
                extra = 0;
                // There are four trace settings records of 24 bytes, or 30 in version 4 and later,
                // where six unread bytes follow AvgValueD. The loop advances 96 or 120 bytes in
                // all.
                for (i = 0; i < 4; i++)
                {
                    hy_Sempara.TraceModeFlag[i] = BitConverter.ToInt32(hydata1, Site);
                    hy_Sempara.DetModeSelect[i] = BitConverter.ToInt32(hydata1, Site + 4);
                    hy_Sempara.AvgValue[i] = BitConverter.ToInt16(hydata1, Site + 8);
                    hy_Sempara.AvgEn[i] = BitConverter.ToInt32(hydata1, Site + 10);
                    hy_Sempara.AvgDuraValue[i] = BitConverter.ToSingle(hydata1, Site + 14);
                    hy_Sempara.AvgDuraEn[i] = BitConverter.ToInt32(hydata1, Site + 18);
                    hy_Sempara.AvgValueD[i] = BitConverter.ToInt16(hydata1, Site + 22);
                    if (sysinfor.fileversion > 3) { extra = 6; }
                    Site += (24 + extra);
                }
                hy_Sempara.TraceMathA = BitConverter.ToInt32(hydata1, Site);
                hy_Sempara.TraceMathB = BitConverter.ToInt32(hydata1, Counter(ref Site, 4));
                hy_Sempara.TraceMathC = BitConverter.ToInt32(hydata1, Counter(ref Site, 4));
                hy_Sempara.TraceMathType = BitConverter.ToInt32(hydata1, Counter(ref Site, 4));
                hy_Sempara.TraceMathBy = BitConverter.ToInt32(hydata1, Counter(ref Site, 4));
                Site += 4;

                // Limit lines start at the fixed offset 1280, so the cursor value reached above is
                // dropped. Each LoadLimit call gets Site by ref, so limit 1 starts where limit 0
                // ended.
                Site = 1280;
                LoadLimit(hydata1, ref Site, 0);
                LoadLimit(hydata1, ref Site, 1);
                // Version 1 files hold a single correction table. Later versions start with the
                // CorrEn and AntennaUnit bytes and one skipped byte, then hold one table for each
                // entry of Corr.
                if (sysinfor.fileversion == 1)
                {
                    hy_Sempara.CorrState[0] = hydata1[Site];
                    Site++;
                    // A table is read only when its state byte is nonzero. Otherwise its list is
                    // not cleared and keeps the points it already held.
                    if (hy_Sempara.CorrState[0] > 0)
                    {
                        ValueX = 0;
                        ValueY = 0;
                        hy_Sempara.Corr[0].Clear();
                        // The first byte is a length, and the Int16 point count lies Count + 1
                        // bytes on. For example, a length byte of 5 puts the count at the sixth
                        // byte after it, and Site += 2 then steps past the count to the points.
                        Count = hydata1[Site];
                        Count = BitConverter.ToInt16(hydata1, Counter(ref Site, Count + 1));
                        Site += 2;
                        // Each point is two doubles, X then Y, so a table of 3 points takes 48
                        // bytes.
                        for (i = 0; i < Count; i++)
                        {
                            ValueX = BitConverter.ToDouble(hydata1, Site);
                            ValueY = BitConverter.ToDouble(hydata1, Site + 8);
                            hy_Sempara.Corr[0].Add(new PointD(ValueX, ValueY));
                            Site += 16;
                        }
                    }
                }
                else
                {
                    hy_Sempara.CorrEn = hydata1[Site];
                    Site++;
                    hy_Sempara.AntennaUnit = hydata1[Site];
                    Site++;
                    Site++;
                    for (j = 0; j < hy_Sempara.Corr.Length; j++)
                    {
                        hy_Sempara.CorrState[j] = hydata1[Site];
                        Site++;
                        if (hy_Sempara.CorrState[j] > 0)
                        {
                            ValueX = 0;
                            ValueY = 0;
                            hy_Sempara.Corr[j].Clear();
                            Count = hydata1[Site];
                            Count = BitConverter.ToInt16(hydata1, Counter(ref Site, Count + 1));
                            Site += 2;
                            for (i = 0; i < Count; i++)
                            {
                                ValueX = BitConverter.ToDouble(hydata1, Site);
                                ValueY = BitConverter.ToDouble(hydata1, Site + 8);
                                hy_Sempara.Corr[j].Add(new PointD(ValueX, ValueY));
                                Site += 16;
                            }
                        }
                    }
                }

                // The mask settings follow the correction tables directly, so their position
                // depends on how many tables and points were read.
                hy_Sempara.SemAverageNumEn = hydata1[Site];
                hy_Sempara.SemAverageNum = BitConverter.ToInt16(hydata1, Counter(ref Site, 1));
                hy_Sempara.SemMeasType = BitConverter.ToInt32(hydata1, Counter(ref Site, 2));
                // SpanValue here, and CentFreqValue a few lines below, replace the values read in
                // the parameter block.
                hy_Sempara.SpanValue = BitConverter.ToDouble(hydata1, Counter(ref Site, 4));
                hy_Sempara.Sem_FailSetting_LogEn = hydata1[Counter(ref Site, 8)];
                hy_Sempara.Sem_FailSetting_HoldEn = hydata1[Counter(ref Site, 1)];
                hy_Sempara.Sem_FailSetting_BeepEn = hydata1[Counter(ref Site, 1)];
                hy_Sempara.Sem_RefChan_SweepTimeMode = hydata1[Counter(ref Site, 1)];
                hy_Sempara.Sem_RefChan_RBWMode = hydata1[Counter(ref Site, 1)];
                hy_Sempara.Sem_RefChan_TotalPwrRefMode = hydata1[Counter(ref Site, 1)];
                hy_Sempara.CentFreqValue = BitConverter.ToDouble(hydata1, Counter(ref Site, 1));
                hy_Sempara.Sem_Refchan_IBW = BitConverter.ToDouble(hydata1, Counter(ref Site, 8));
                hy_Sempara.Sem_RefChan_Span = BitConverter.ToDouble(hydata1, Counter(ref Site, 8));
                hy_Sempara.Sem_RefChan_RBW = BitConverter.ToDouble(hydata1, Counter(ref Site, 8));
                hy_Sempara.Sem_RefChan_SweepTime = BitConverter.ToSingle(hydata1, Counter(ref Site, 8));
                hy_Sempara.Sem_RefChan_TotalPwrRef = BitConverter.ToSingle(hydata1, Counter(ref Site, 4));
                hy_Sempara.Sem_RefChan_PSDRef = BitConverter.ToSingle(hydata1, Counter(ref Site, 4));
                // Steps over the four bytes of Sem_RefChan_PSDRef, which was read without moving
                // Site.
                Site += 4;
                // There are five packed offset records of 55 bytes each, 275 bytes in all. Each
                // holds five flag bytes, an Int32 fail mask, an Int16 measure bandwidth, three
                // doubles and five floats.
                for (i = 0; i < 5; i++)
                {
                    hy_Sempara.Sem_Offset_StartFreqState[i] = hydata1[Site];
                    hy_Sempara.Sem_Offset_SweepTimeMode[i] = hydata1[Site + 1];
                    hy_Sempara.Sem_Offset_RBWMode[i] = hydata1[Site + 2];
                    hy_Sempara.Sem_Offset_AbsStopAmptMode[i] = hydata1[Site + 3];
                    hy_Sempara.Sem_Offset_RelStopAmptMode[i] = hydata1[Site + 4];
                    hy_Sempara.Sem_Offset_FailMask[i] = BitConverter.ToInt32(hydata1, Site + 5);
                    hy_Sempara.Sem_Offset_MesBW[i] = BitConverter.ToInt16(hydata1, Site + 9);
                    hy_Sempara.Sem_Offset_RBW[i] = BitConverter.ToDouble(hydata1, Site + 11);
                    hy_Sempara.Sem_Offset_StartFreq[i] = BitConverter.ToDouble(hydata1, Site + 19);
                    hy_Sempara.Sem_Offset_StopFreq[i] = BitConverter.ToDouble(hydata1, Site + 27);
                    hy_Sempara.Sem_Offset_SweepTime[i] = BitConverter.ToSingle(hydata1, Site + 35);
                    hy_Sempara.Sem_Offset_AbsStartAmpt[i] = BitConverter.ToSingle(hydata1, Site + 39);
                    hy_Sempara.Sem_Offset_AbsStopAmpt[i] = BitConverter.ToSingle(hydata1, Site + 43);
                    hy_Sempara.Sem_Offset_RelStartAmpt[i] = BitConverter.ToSingle(hydata1, Site + 47);
                    hy_Sempara.Sem_Offset_RelStopAmpt[i] = BitConverter.ToSingle(hydata1, Site + 51);
                    Site += 55;
                }
                // Log units keep their own code and linear units are shifted by 4. For example,
                // ScaleType 1 with AmpLinUnit 2 gives AmpUnit 6, while ScaleType 0 with AmpLogUnit
                // 2 gives 2.
                hy_Sempara.AmpUnit = hy_Sempara.ScaleType == 0 ? hy_Sempara.AmpLogUnit : 4 + hy_Sempara.AmpLinUnit;
                // Both marks are set to the end of the settings, and only trace files move
                // traceend further below.
                stateend = traceend = Site;
                // A state file ends here.
                if (hydata1[13] != 'T') return;
                // Traces whose mode flag is 4 have no stored points and are skipped. LoadPoints
                // moves Site past the points of each other trace, so the order 0 to 3 must match
                // the buffer.
                for (i = 0; i < 4; i++)
                {
                    if (hy_Sempara.TraceModeFlag[i] == 4) { continue; }
                    LoadPoints(hydata1, ref Site, i);
                }
                // There are five result records of 38 bytes each. The lower flag is at +4, a float
                // at +5 and a frequency double at +9, then the upper flag at +23, a float at +24
                // and a double at +28. Bytes +0 to +3, +17 to +22 and +36 to +37 are not read.
                for (i = 0; i < 5; i++)
                {
                    hy_Sempara.Sem_Offset_LowerFailFlag[i] = hydata1[Site + 4];
                    // The float goes to the peak array when SemMeasType is 0 and to the PSD array
                    // otherwise, so the array not chosen keeps its earlier contents.
                    if (hy_Sempara.SemMeasType == 0) hy_Sempara.Sem_Offset_PeakLowerdbm[i] = BitConverter.ToSingle(hydata1, Site + 5); else hy_Sempara.Sem_Offset_PSDLowerdbm[i] = BitConverter.ToSingle(hydata1, Site + 5);
                    hy_Sempara.Sem_Offset_PeakLowerFreq[i] = BitConverter.ToDouble(hydata1, Site + 9);
                    hy_Sempara.Sem_Offset_UpperFailFlag[i] = hydata1[Site + 23];
                    if (hy_Sempara.SemMeasType == 0) hy_Sempara.Sem_Offset_PeakUpperdbm[i] = BitConverter.ToSingle(hydata1, Site + 24); else hy_Sempara.Sem_Offset_PSDUpperdbm[i] = BitConverter.ToSingle(hydata1, Site + 24);
                    hy_Sempara.Sem_Offset_PeakUpperFreq[i] = BitConverter.ToDouble(hydata1, Site + 28);
                    Site += 38;
                }
                traceend = Site;
                // A BinaryReader over the same buffer is placed at traceend, so ReadLive continues
                // with the fields that follow the results.
                BinaryReader r = new BinaryReader(new MemoryStream(hydata1));
                r.BaseStream.Position = Site;
                hy_Sempara.ReadLive(r);
                // Peak search runs only when the peak table flag byte is exactly 1, after the
                // trace points have been read.
                if (hy_Sempara.PeakTableEn == 1) CommFunctions.peaksearch(hy_Sempara, tracedata, 6);
                #endregion
            }
            catch (Exception er)
            {
                // The error is shown instead of rethrown, so the caller gets no sign that parsing
                // stopped part way.
                MessageBox.Show(er.Message, "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion
        }
    }

    /// <summary>
    /// Creates HY_SEMmodule instances for the module framework, either with a handle or without
    /// one.
    /// </summary>
    public class HY_SEMModuleFactory : ModuleFactory
    {
        /// <summary>
        /// Passes the handle straight to the HY_SEMmodule constructor.
        /// </summary>
        public override Module GetModule(int handle)
        {
            return new HY_SEMmodule(handle);
        }

        public override Module GetModule()
        {
            return new HY_SEMmodule();
        }
    }
}
