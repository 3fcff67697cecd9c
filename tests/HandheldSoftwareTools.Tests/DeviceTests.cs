/*
 * Tests the main window's instrument commands against a simulated Instrument from Bench.Start:
 * automatic capture into a folder, uploading a plot, listing and sorting stored traces, and the
 * messages shown when an upload is refused or no instrument answers. Each test starts an
 * instrument before building Mainform and stops it at the end. ComFunction is called directly to
 * read back what the instrument holds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CableTester;
using Handheld_Software_Tools;
using Xunit;

namespace HandheldSoftwareTools.Tests
{
    public class DeviceTests
    {
        [Fact]
        public void AutoCaptureSavesEachTraceIntoTheFolderUntilStopped()
        {
            // Main windows of earlier tests were disposed without closing, so they still listen.
            foreach (object hub in new object[] { MessageEvent.GetTraceAutoEvent.Instance(), MessageEvent.KillThreadEvent.Instance() })
                hub.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Single().SetValue(hub, null);
            // Single() fails if a hub ever gains a second instance field, rather than nulling the
            // wrong one.
            Instrument instrument = Bench.Start();
            string folder = Path.GetDirectoryName(Bench.Temp("x"));
            // Recording the folder as the open-file history makes it the folder where the
            // automatic captures are saved, as the file list check shows.
            FileIO.WritePath(folder, "//OpenFilePath/HistoryItem");
            using (Mainform f = new Mainform(""))
            {
                f.Show();
                // A 200 ms interval lets three captures happen within the wait below.
                Bench.Field<System.Windows.Forms.Timer>(f, "autoCaptureTimer").Interval = 200;
                Dialogs.Click(1, "OK");
                Bench.Item(f, "deviceToolStripMenuItem", "captureTraceAutoToolStripMenuItem").PerformClick();
                // Timer ticks only run while messages are pumped, so the loop pumps and sleeps 50
                // ms, up to 100 times, until three captures are counted.
                for (int i = 0; i < 100 && Bench.Field<int>(f, "autoCaptureCount") < 3; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
                // Captures are named Auto_Chart0, 1, 2, and the newest is the active window.
                Assert.Equal("Auto_Chart2", f.ActiveMdiChild.Text);
                // The File menu stays disabled while auto capture runs, and stopping enables it
                // again and closes the chart windows.
                Assert.False(Bench.Item(f, "fileToolStripMenuItem").Enabled);
                Bench.Item(f, "deviceToolStripMenuItem", "stopAutoCaptureToolStripMenuItem").PerformClick();
                Assert.True(Bench.Item(f, "fileToolStripMenuItem").Enabled);
                Assert.Empty(f.MdiChildren);

                string[] files = Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n).ToArray();
                Assert.Equal(new[] { "Auto_Chart0.trc", "Auto_Chart1.trc", "Auto_Chart2.trc" }, files);
                Dialogs.File(Path.Combine(folder, files[2]));
                Bench.Item(f, "fileToolStripMenuItem", "openToolStripMenuItem").PerformClick();
                // Reopening the last saved file gives 517 points, the trace length the instrument
                // produces.
                Assert.Equal(517, Bench.Field<_DataSource[]>(f.ActiveMdiChild, "ds").Length);
            }
            instrument.Stop();
        }

        [Fact]
        public void UploadSendsThePlotWithItsEdits()
        {
            Instrument instrument = Bench.Start();
            using (Mainform f = new Mainform(""))
            {
                f.Show();
                PlotDisplayingForm p = Bench.Capture(f);
                Bench.Item(f, "traceToolStripMenuItem", "markerToolStripMenuItem", "marker2ToolStripMenuItem").PerformClick();
                List<string> seen = Dialogs.Click(1, "OK");
                // Upload sends the active plot with marker 2 now on and shows one confirmation.
                Bench.Item(f, "deviceToolStripMenuItem", "uploadPlotToolStripMenuItem").PerformClick();
                Assert.Equal(new[] { "Congratulation!: Plot saved!" }, seen);

                ArrayList heads = new ArrayList();
                Assert.True(ComFunction.GetAllFileHead(ref heads));
                // The instrument's file heads include the plot under its window title, with mode
                // "FREQ-RL".
                Assert.Equal("FREQ-RL", heads.Cast<FileHead>().Single(h => h.name == p.Text).mode);
                byte[] buffer = new byte[25000];
                int n = 0;
                // GetInitialPlotValue fills the buffer with the stored trace and returns its point
                // count, which sizes ds before GetPlot decodes the buffer.
                _DataSource[] ds = new _DataSource[ComFunction.GetInitialPlotValue("ReadTRace " + p.Text, ref buffer, ref n)];
                InfoStruct info = new InfoStruct();
                ComFunction.GetPlot(buffer, ref ds, ref info);
                // The marker turned on before upload is present in the uploaded trace.
                Assert.True(info.Marker2Status);
            }
            instrument.Stop();
        }

        [Fact]
        public void StoredTracesListSortAndOpen()
        {
            Instrument instrument = Bench.Start();
            DateTime t = new DateTime(2024, 5, 1, 9, 0, 0);
            // The three traces are uploaded out of name order, with save times one hour, two hours
            // and zero hours after t, so each sort gives a different order.
            ComFunction.UploadPlot("SendTRace 15000,FREQ-CL,C_CABLE", TraceBuilder.Build(new CableTester.Settings { Mode = 3 }, t.AddHours(1)));
            ComFunction.UploadPlot("SendTRace 15000,FREQ-SWR,A_FEEDER", TraceBuilder.Build(new CableTester.Settings { Mode = 1 }, t.AddHours(2)));
            ComFunction.UploadPlot("SendTRace 15000,FREQ-RL,B_JUMPER", TraceBuilder.Build(new CableTester.Settings { Mode = 0 }, t));
            using (Mainform f = new Mainform(""))
            {
                f.Show();
                List<string> orders = new List<string>();
                Dialogs.Answer<DeviceTraceList>(d =>
                {
                    ListView list = Bench.Field<ListView>(d, "listView1");
                    foreach (int column in new[] { 0, 2, 3 })
                    {
                        // OnColumnClick is protected, so it is invoked by reflection to sort as a
                        // header click would.
                        typeof(ListView).GetMethod("OnColumnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { new ColumnClickEventArgs(column) });
                        // The expected orders match names ascending, mode strings ascending (CL,
                        // RL, SWR) and save times ascending (t, t+1 h, t+2 h).
                        orders.Add(string.Join(",", list.Items.Cast<ListViewItem>().Select(i => i.Text)));
                    }
                    // After the last sort the first item is B_JUMPER, which btnOpen loads as a new
                    // chart.
                    list.Items[0].Selected = true;
                    Bench.Field<Button>(d, "btnOpen").PerformClick();
                });
                Bench.Item(f, "deviceToolStripMenuItem", "storedTracesToolStripMenuItem").PerformClick();
                Assert.Equal(new[] { "A_FEEDER,B_JUMPER,C_CABLE", "C_CABLE,B_JUMPER,A_FEEDER", "B_JUMPER,C_CABLE,A_FEEDER" }, orders);
                Assert.Equal("B_JUMPER", f.ActiveMdiChild.Text);
                Assert.Equal(517, Bench.Field<_DataSource[]>(f.ActiveMdiChild, "ds").Length);
                Assert.Equal("FREQ-RL", Bench.Field<string[]>(f.ActiveMdiChild, "PlotInformations")[9]);
            }
            instrument.Stop();
        }

        [Fact]
        public void UploadRefusalsAndNoInstrument()
        {
            Instrument instrument = Bench.Start();
            // Saving under this name gives the second capture a title longer than 20 characters.
            string path = Bench.Temp("a_trace_name_over_twenty.trc");
            using (Mainform f = new Mainform(""))
            {
                f.Show();
                PlotDisplayingForm shortName = Bench.Capture(f);
                PlotDisplayingForm longName = Bench.Capture(f);
                Dialogs.File(path);
                Bench.Item(f, "fileToolStripMenuItem", "saveAsToolStripMenuItem").PerformClick();
                instrument.Stop();
                // The plot captured from this instrument has a mode the upload refuses.
                instrument = Bench.Start(2);
                Bench.Capture(f);
                // All four boxes are queued at once: mode refused, name too long, and one USB
                // error each for the upload and the stored-trace listing after the instrument
                // stops.
                List<string> seen = Dialogs.Click(4, "OK");
                Bench.Item(f, "deviceToolStripMenuItem", "uploadPlotToolStripMenuItem").PerformClick();
                longName.Activate();
                Bench.Item(f, "deviceToolStripMenuItem", "uploadPlotToolStripMenuItem").PerformClick();
                instrument.Stop();
                shortName.Activate();
                Bench.Item(f, "deviceToolStripMenuItem", "uploadPlotToolStripMenuItem").PerformClick();
                Bench.Item(f, "deviceToolStripMenuItem", "storedTracesToolStripMenuItem").PerformClick();
                Assert.Equal(new[] {
                    "Error:: Upload is failed because the plot mode is not supported by the device !",
                    "Error!: File name cannot exceed 20 characters!",
                    "Error!: Check USB connection!",
                    "Error!: Check USB connection!" }, seen);
            }
        }
    }
}
