/*
 * Edits captured, saved and loaded plots through the Properties dialog pages, the Trace menu and
 * mouse drags, then reads the plot window's private fields to check the results. Properties, Set
 * and Row fill dialog controls by field name. SaveAndOpen round-trips a plot through Save As and
 * Open, so saved values can be compared with reloaded ones. Trace writes TraceBuilder traces with
 * chosen magnitudes overwritten. Levels and the Xcoordinate arithmetic turn the window's
 * fractional coordinates back into data values using the current MBound.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CableTester;
using Handheld_Software_Tools;
using Xunit;

namespace HandheldSoftwareTools.Tests
{
    public class PlotEditTests
    {
        /// <summary>
        /// Opens View ▸ Properties ▸ page on the active plot, lets act fill the dialog, and clicks OK.
        /// </summary>
        internal static void Properties(Mainform f, string page, Action<Plot_properties_frm> act)
        {
            // The answer is registered before the click because the click opens the dialog. act
            // runs before OK, so OK applies its changes.
            Dialogs.Answer<Plot_properties_frm>(d => { act(d); Bench.Field<Button>(d, "btnOK").PerformClick(); });
            Bench.Item(f, "viewToolStripMenuItem", "propertiesToolStripMenuItem", page).PerformClick();
        }

        static void Set(Form d, string control, object value)
        {
            Control c = Bench.Field<Control>(d, control);
            // Chosen by control type: radio buttons and check boxes take a bool, and every other
            // control takes a string as its Text. A value of the wrong type fails with an invalid
            // cast.
            if (c is RadioButton)
                ((RadioButton)c).Checked = (bool)value;
            else if (c is CheckBox)
                ((CheckBox)c).Checked = (bool)value;
            else
                c.Text = (string)value;
        }

        static void Row(Form d, string grid, int row, params object[] cells)
        {
            DataGridView g = Bench.Field<DataGridView>(d, grid);
            // cells[i] goes to column i of the given row. A null entry leaves that cell untouched,
            // so callers can skip leading columns.
            for (int i = 0; i < cells.Length; i++)
                if (cells[i] != null)
                    g.Rows[row].Cells[i].Value = cells[i];
        }

        static PlotDisplayingForm SaveAndOpen(Mainform f, string path)
        {
            Dialogs.File(path);
            Bench.Item(f, "fileToolStripMenuItem", "saveAsToolStripMenuItem").PerformClick();
            Dialogs.File(path);
            Bench.Item(f, "fileToolStripMenuItem", "openToolStripMenuItem").PerformClick();
            // The reloaded window becomes the active child, and it is a different window from the
            // one that was saved.
            return (PlotDisplayingForm)f.ActiveMdiChild;
        }

        /// <summary>
        /// Writes the stand-in's trace for these settings, with the magnitudes from index first on
        /// set to value.
        /// </summary>
        static string Trace(string name, CableTester.Settings s, int first = int.MaxValue, float value = 0)
        {
            byte[] buffer = TraceBuilder.Build(s, DateTime.Now);
            // With the default first of int.MaxValue the loop never runs, and the built trace is
            // written unchanged.
            for (int i = first; i < s.Points; i++)
                BitConverter.GetBytes(value).CopyTo(buffer, 1443 + 8 * s.Points + 4 * i);
            string path = Bench.Temp(name);
            File.WriteAllBytes(path, buffer);
            return path;
        }

        static void Zoom(PlotDisplayingForm p)
        {
            PictureBox pb = Bench.Field<PictureBox>(p, "pictureBox1");
            // Takes the plot area as starting one twelfth across and one sixth down, seven eighths
            // wide and half the height tall. The drag runs from one eighth to five eighths across
            // and from three eighths to seven eighths down, inside that area.
            int x0 = pb.Width / 12, w = pb.Width * 7 / 8, top = pb.Height / 6, h = pb.Height / 2;
            Bench.Mouse(pb, "Down", x0 + w / 8, top + h * 3 / 8);
            Bench.Mouse(pb, "Move", x0 + w / 2, top + h / 2);
            Bench.Mouse(pb, "Up", x0 + w * 5 / 8, top + h * 7 / 8);
        }

        static float[] Levels(PlotDisplayingForm p)
        {
            MBound mb = Bench.Field<MBound>(p, "mb");
            // Ycoordinate holds the limit lines as fractions of the value axis. For example, 0.25
            // with min -40 and max 0 gives 0.25 * 40 - 40 = -30.
            return Bench.Field<float[]>(p, "Ycoordinate").Select(y => y * (mb.max - mb.min) + mb.min).ToArray();
        }

        [Fact]
        public void HeaderTextShowsOnThePlotAndIsSaved()
        {
            Instrument instrument = Bench.Start();
            using (Mainform f = new Mainform(""))
            {
                f.Show();
                PlotDisplayingForm p = Bench.Capture(f);
                Properties(f, "headerToolStripMenuItem", d => { Set(d, "txtSubtitle", "Mast 7 feeder"); Set(d, "txtOperator", "Tester"); });
                // Slot 14 of PlotInformations holds the subtitle, so it is checked on the live
                // window and again after the round trip.
                Assert.Equal("Mast 7 feeder", Bench.Field<string[]>(p, "PlotInformations")[14]);

                PlotDisplayingForm opened = SaveAndOpen(f, Bench.Temp("header.trc"));
                Assert.NotSame(p, opened);
                Assert.Equal("Mast 7 feeder", Bench.Field<string[]>(opened, "PlotInformations")[14]);
                Assert.Equal("Tester", Bench.Field<InfoStruct>(opened, "infoStruct").Operator);
            }
            instrument.Stop();
        }

        [Fact]
        public void DisplayModeConvertsTheValues()
        {
            Instrument instrument = Bench.Start();
            using (Mainform f = new Mainform(""))
            {
                f.Show();
                PlotDisplayingForm p = Bench.Capture(f);
                // Every expected value is derived from rl at index 100: rho = 10^(rl/20), VSWR =
                // (1 + rho) / (1 - rho), and cable loss = rl / 2. For rl = -20 this gives rho 0.1,
                // VSWR 1.222 and cable loss -10.
                float rl = Bench.Field<_DataSource[]>(p, "ds")[100].Magitude;
                double rho = Math.Pow(10, rl / 20);
                string[] modes = { "rbVSWR", "rbRho", "rbCableLoss" };
                double[] expected = { (1 + rho) / (1 - rho), rho, rl / 2 };
                // The modes are switched one after another on the same window, yet each expected
                // value comes from the original rl. So each switch must give the right value
                // whatever mode came before it.
                for (int i = 0; i < modes.Length; i++)
                {
                    Properties(f, "displayModeToolStripMenuItem", d => Set(d, modes[i], true));
                    Assert.Equal(expected[i], Bench.Field<_DataSource[]>(p, "ds")[100].Magitude, 3);
                }
                // Slot 9 names the current mode, which is cable loss after the last switch.
                Assert.Equal("FREQ-CL", Bench.Field<string[]>(p, "PlotInformations")[9]);

                // A VSWR trace with matched samples (clamped to 1) shown as return loss.
                Dialogs.File(Trace("matched.trc", new CableTester.Settings { Mode = 1 }, 500, 0.99f));
                Bench.Item(f, "fileToolStripMenuItem", "openToolStripMenuItem").PerformClick();
                PlotDisplayingForm v = (PlotDisplayingForm)f.ActiveMdiChild;
                Properties(f, "displayModeToolStripMenuItem", d => Set(d, "rbReturnLoss", true));
                // Samples from index 500 onward were written as 0.99. Shown as return loss they
                // read -60, and the lower bound follows them to -60.
                Assert.Equal(-60f, Bench.Field<_DataSource[]>(v, "ds")[510].Magitude);
                Assert.Equal(-60f, Bench.Field<MBound>(v, "mb").min);
            }
            instrument.Stop();
        }

        [Fact]
        public void LimitLinesDrawDragAndAreSavedAndReopened()
        {
            Instrument instrument = Bench.Start();
            using (Mainform f = new Mainform(""))
            {
                f.Show();
                PlotDisplayingForm p = Bench.Capture(f);
                _DataSource[] captured = Bench.Field<_DataSource[]>(p, "ds");
                Properties(f, "limitScaleUnitToolStripMenuItem", d =>
                {
                    // Turns on both single limits, at -10 and -20.
                    Set(d, "rbSingleLimit", true); Set(d, "chkLimit1", true); Set(d, "txtLimit1", "-10"); Set(d, "chkLimit2", true); Set(d, "txtLimit2", "-20");
                });
                // Rounded to three places because the levels pass through the fractional
                // Ycoordinate.
                Assert.Equal(new[] { -10f, -20f }, Levels(p).Select(v => (float)Math.Round(v, 3)));

                PictureBox pb = Bench.Field<PictureBox>(p, "pictureBox1");
                // Aims at limit 1 using the same mapping as the window, with the axis bottom two
                // thirds down and the axis half the height tall. The release 20 pixels lower must
                // pull the level below -10.5.
                int x = pb.Width / 2, y = (int)(pb.Height * 2 / 3f - Bench.Field<float[]>(p, "Ycoordinate")[0] * pb.Height / 2f);
                Bench.Mouse(pb, "Down", x, y);
                for (int i = 0; i < 3; i++)
                    Bench.Mouse(pb, "Move", x, y + 20);
                Bench.Mouse(pb, "Up", x, y + 20);
                float dragged = Levels(p)[0];
                Assert.True(dragged < -10.5f);

                PlotDisplayingForm opened = SaveAndOpen(f, Bench.Temp("single.trc"));
                // Indices 6 and 7 of MarkerOnOff are the two single-limit flags, and both must
                // survive the save.
                Assert.True(Bench.Field<bool[]>(opened, "MarkerOnOff")[6] && Bench.Field<bool[]>(opened, "MarkerOnOff")[7]);
                Assert.Equal(dragged, Levels(opened)[0], 2);
                Assert.Equal(-20f, Levels(opened)[1], 2);

                Properties(f, "limitScaleUnitToolStripMenuItem", d =>
                {
                    Set(d, "rbMultiLimit", true);
                    Row(d, "dgvMultiLimit", 0, true, "100", "-15", "200", "-15");
                    Row(d, "dgvMultiLimit", 1, true, "200", "-12", "300", "-12");
                    Row(d, "dgvMultiLimit", 5, true, "300", "-18", "400", "-18");
                });
                // Switching to multi-limit mode must clear single-limit flag 6.
                Assert.False(Bench.Field<bool[]>(opened, "MarkerOnOff")[6]);
                PlotDisplayingForm again = SaveAndOpen(f, Bench.Temp("multi.trc"));
                MultiLimit[] m = Bench.Field<MultiLimit[]>(again, "mlimit");
                // Only the filled rows 0, 1 and 5 may be on among the first seven segments, and
                // their end points must come back as typed.
                Assert.Equal(new[] { true, true, false, false, false, true, false }, m.Take(7).Select(l => l.OnFlag));
                Assert.Equal(new[] { 200f, -12f, 300f, -12f, 300f, -18f, 400f, -18f }, new[] { m[1].sX, m[1].sY, m[1].eX, m[1].eY, m[5].sX, m[5].sY, m[5].eX, m[5].eY });
                // The trace magnitudes must be unchanged after both round trips.
                Assert.Equal(captured.Select(d => d.Magitude), Bench.Field<_DataSource[]>(again, "ds").Select(d => d.Magitude));
            }
            instrument.Stop();
        }
        [Fact]
        public void SetPlotMovesWhatFollowsTheLimitsWhenTheSegmentCountChanges()
        {
            // Works only on byte buffers, with no windows. SetPlot is applied twice, first with
            // segments 1, 2 and 6 on and then with segment 1 off, so the data after the limits has
            // to shift between the two writes.
            byte[] plain = TraceBuilder.Build(new CableTester.Settings(), DateTime.Now);
            byte[] buffer = (byte[])plain.Clone();
            _DataSource[] ds = new _DataSource[517], back = new _DataSource[517];
            InfoStruct info = new InfoStruct(), again = new InfoStruct();
            ComFunction.GetPlot(buffer, ref ds, ref info);
            info.MultLimit1Status = info.MultLimit2Status = info.MultLimit6Status = true;
            info.MultLimit2StartX = 300;
            ComFunction.SetPlot(ref buffer, ds, info);
            info.MultLimit1Status = false;
            ComFunction.SetPlot(ref buffer, ds, info);

            ComFunction.GetPlot(buffer, ref back, ref again);
            // Read back, the buffer is 64 bytes longer than the plain trace. Segment 1 carries the
            // 300 start that was given to segment 2.
            Assert.Equal(plain.Length + 64, buffer.Length);
            Assert.True(again.MultLimit1Status && !again.MultLimit2Status && again.MultLimit6Status);
            Assert.Equal(300f, again.MultLimit1StartX, 3);
            // TestTime and every sample's real part and magnitude must read back unchanged, so the
            // data following the limits was not overwritten.
            Assert.Equal(info.TestTime, again.TestTime);
            Assert.Equal(ds.Select(d => d.real), back.Select(d => d.real));
            Assert.Equal(ds.Select(d => d.Magitude), back.Select(d => d.Magitude));
        }

        [Fact]
        public void ScaleAutoAndManualAndDistanceUnit()
        {
            Instrument instrument = Bench.Start();
            string dtf = Bench.Temp("dtf.trc");
            using (Mainform f = new Mainform(""))
            {
                f.Show();
                PlotDisplayingForm p = Bench.Capture(f);
                float[] values = Bench.Field<_DataSource[]>(p, "ds").Select(d => d.Magitude).ToArray();
                Properties(f, "limitScaleUnitToolStripMenuItem", d => Set(d, "chkAutoScale", true));
                MBound mb = Bench.Field<MBound>(p, "mb");
                // Auto scale must put the lower bound at 1.5 times the smallest value and the
                // upper at half the largest. For values from -30 to -2 that gives -45 and -1.
                Assert.Equal(new[] { values.Min() * 1.5f, values.Max() * 0.5f }, new[] { mb.min, mb.max });
                Properties(f, "limitScaleUnitToolStripMenuItem", d => { Set(d, "txtTop", "5"); Set(d, "txtBottom", "-40"); });
                mb = Bench.Field<MBound>(p, "mb");
                // Typed top and bottom values replace the automatic bounds exactly.
                Assert.Equal(new[] { -40f, 5f }, new[] { mb.min, mb.max });

                // A distance trace: trace type 2 at 419.
                byte[] buffer = TraceBuilder.Build(new CableTester.Settings(), DateTime.Now);
                BitConverter.GetBytes(2).CopyTo(buffer, 419);
                File.WriteAllBytes(dtf, buffer);
                Dialogs.File(dtf);
                Bench.Item(f, "fileToolStripMenuItem", "openToolStripMenuItem").PerformClick();
                PlotDisplayingForm d2 = (PlotDisplayingForm)f.ActiveMdiChild;
                // The last sample's Frequency is read as a distance in metres. Switching to feet
                // divides by 0.3048, so 30 becomes about 98.43, and slot 10 of PlotInformations
                // takes the unit text.
                float metres = Bench.Field<_DataSource[]>(d2, "ds").Last().Frequency;
                Properties(f, "limitScaleUnitToolStripMenuItem", d => Set(d, "rbFeet", true));
                Assert.Equal(metres / 0.3048f, Bench.Field<_DataSource[]>(d2, "ds").Last().Frequency, 2);
                Assert.Equal(" ft", Bench.Field<string[]>(d2, "PlotInformations")[10]);

                // A trace all at 0 dB keeps an axis to zoom into.
                Dialogs.File(Trace("flat.trc", new CableTester.Settings(), 0, 0f));
                Bench.Item(f, "fileToolStripMenuItem", "openToolStripMenuItem").PerformClick();
                PlotDisplayingForm flat = (PlotDisplayingForm)f.ActiveMdiChild;
                // With every magnitude at 0, both 1.5 times and half of 0 are 0. Auto scale must
                // still leave max above min, so that the zoom drag takes effect.
                Properties(f, "limitScaleUnitToolStripMenuItem", d => Set(d, "chkAutoScale", true));
                mb = Bench.Field<MBound>(flat, "mb");
                Assert.True(mb.max > mb.min);
                Zoom(flat);
                Assert.True(Bench.Field<bool>(flat, "PlotZoomFlag"));
            }
            instrument.Stop();
        }

        [Fact]
        public void MarkersDeltaAndPeakValleyMatchTheData()
        {
            Instrument instrument = Bench.Start();
            using (Mainform f = new Mainform(""))
            {
                f.Show();
                PlotDisplayingForm p = Bench.Capture(f);
                _DataSource[] ds = Bench.Field<_DataSource[]>(p, "ds");
                Properties(f, "markersPageToolStripMenuItem", d =>
                {
                    // Column meanings follow from the checks below. Row 0 becomes a delta marker
                    // against M3, row 2 is marker 3 placed at 250, and rows 3 and 4 search for the
                    // peak and the valley.
                    Row(d, "dgvMarkers", 0, null, null, null, true, "M3");
                    Row(d, "dgvMarkers", 2, null, true, "250");
                    Row(d, "dgvMarkers", 3, null, null, null, null, null, "Peak");
                    Row(d, "dgvMarkers", 4, null, null, null, null, null, "Valley");
                });
                MBound mb = Bench.Field<MBound>(p, "mb");
                // Converts marker i's fractional x back to a frequency. nearest then finds the
                // sample closest to that frequency, so the peak and valley markers can be compared
                // with the data's maximum and minimum.
                Func<int, float> at = i => Bench.Field<float[]>(p, "Xcoordinate")[i] * (mb.last - mb.first) + mb.first;
                Func<int, _DataSource> nearest = i => ds.OrderBy(d => Math.Abs(d.Frequency - at(i))).First();
                // Marker 2 was never touched and must stay off.
                Assert.Equal(new[] { true, false, true, true, true, false }, Bench.Field<bool[]>(p, "MarkerOnOff").Take(6));
                Assert.Equal(250f, at(2), 2);
                DeltaMarkerInfro delta = Bench.Field<DeltaMarkerInfro[]>(p, "DMI")[0];
                Assert.True(delta.flag && delta.FrontIndex == 0 && delta.BackIndex == 2);
                Assert.Equal(ds.Max(d => d.Magitude), nearest(3).Magitude);
                Assert.Equal(ds.Min(d => d.Magitude), nearest(4).Magitude);

                // Turning marker 3 off from the menu must also clear the delta marker that refers
                // to it.
                Bench.Item(f, "traceToolStripMenuItem", "markerToolStripMenuItem", "marker3ToolStripMenuItem").PerformClick();
                Assert.False(Bench.Field<bool[]>(p, "MarkerOnOff")[2] || Bench.Field<DeltaMarkerInfro[]>(p, "DMI")[0].flag);
            }
            instrument.Stop();
        }

        [Fact]
        public void ZoomByDraggingAndUndoZoom()
        {
            Instrument instrument = Bench.Start();
            using (Mainform f = new Mainform(""))
            {
                f.Show();
                PlotDisplayingForm p = Bench.Capture(f);
                MBound before = Bench.Field<MBound>(p, "mb");
                PictureBox pb = Bench.Field<PictureBox>(p, "pictureBox1");
                int x0 = pb.Width / 12, w = pb.Width * 7 / 8, top = pb.Height / 6, h = pb.Height / 2;
                // Uses the same plot-area fractions as Zoom, dragging over the middle half in both
                // directions. The new x range must sit at about 25 and 75 percent of the old span,
                // within 1 percent, and the value range must shrink at both ends.
                Bench.Mouse(pb, "Down", x0 + w / 4, top + h / 4);
                Bench.Mouse(pb, "Move", x0 + w / 2, top + h / 2);
                Bench.Mouse(pb, "Up", x0 + w * 3 / 4, top + h * 3 / 4);
                MBound zoomed = Bench.Field<MBound>(p, "mb");
                float span = before.last - before.first;
                Assert.InRange(zoomed.first, before.first + span * 0.24f, before.first + span * 0.26f);
                Assert.InRange(zoomed.last, before.first + span * 0.74f, before.first + span * 0.76f);
                Assert.True(zoomed.max < before.max && zoomed.min > before.min);

                Bench.Item(f, "traceToolStripMenuItem", "undoZoomToolStripMenuItem").PerformClick();
                MBound undone = Bench.Field<MBound>(p, "mb");
                // Undo must restore all four bounds exactly.
                Assert.Equal(new[] { before.first, before.last, before.min, before.max }, new[] { undone.first, undone.last, undone.min, undone.max });
            }
            instrument.Stop();
        }

        [Fact]
        public void UndoZoomOfAWidenedOverlayKeepsMarkersAndLimits()
        {
            Bench.Folder();
            // The wide trace stops at 1000e6 with loss per metre set, so overlaying it stretches
            // the target's x axis to 1000.
            string wide = Trace("wide.trc", new CableTester.Settings { StopHz = 1000e6, LossDbPerMetre = 1 });
            // Passing a trace path to the constructor opens it as the active child, so this test
            // needs no instrument.
            using (Mainform f = new Mainform(Trace("base.trc", new CableTester.Settings())))
            {
                f.Show();
                PlotDisplayingForm target = (PlotDisplayingForm)f.ActiveMdiChild;
                Dialogs.File(wide);
                Bench.Item(f, "fileToolStripMenuItem", "openToolStripMenuItem").PerformClick();
                Bench.Item(f, "traceToolStripMenuItem", "plotOverlayingToolStripMenuItem").PerformClick();
                // Between the two overlay menu clicks, a release at -5,-5 on the source's picture
                // box followed by a mouse enter on the target's box acts as dragging the source
                // onto the target.
                Bench.Mouse(Bench.Field<PictureBox>(f.ActiveMdiChild, "pictureBox1"), "Up", -5, -5);
                typeof(Control).GetMethod("OnMouseEnter", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(Bench.Field<PictureBox>(target, "pictureBox1"), new object[] { EventArgs.Empty });
                Bench.Item(f, "traceToolStripMenuItem", "plotOverlayingToolStripMenuItem").PerformClick();
                Properties(f, "limitScaleUnitToolStripMenuItem", d => { Set(d, "rbSingleLimit", true); Set(d, "chkLimit1", true); Set(d, "txtLimit1", "-10"); });
                MBound mb = Bench.Field<MBound>(target, "mb");
                Assert.Equal(1000f, mb.last);
                // The marker's frequency is taken on the widened axis before the zoom. Undo must
                // bring back both this frequency and limit 1 at -10.
                float marker = Bench.Field<float[]>(target, "Xcoordinate")[0] * (mb.last - mb.first) + mb.first;

                Zoom(target);
                Bench.Item(f, "traceToolStripMenuItem", "undoZoomToolStripMenuItem").PerformClick();
                mb = Bench.Field<MBound>(target, "mb");
                Assert.Equal(marker, Bench.Field<float[]>(target, "Xcoordinate")[0] * (mb.last - mb.first) + mb.first, 1);
                Assert.Equal(-10f, Levels(target)[0], 2);
            }
        }

        [Fact]
        public void OverlayByDragAndDropTraceInformationAndUndo()
        {
            Instrument instrument = Bench.Start();
            using (Mainform f = new Mainform(""))
            {
                f.Show();
                PlotDisplayingForm target = Bench.Capture(f);
                PlotDisplayingForm second = Bench.Capture(f);
                // The third capture comes after restarting with Bench.Start(1), and the trace
                // information rows below show it as a VSWR trace.
                instrument.Stop();
                instrument = Bench.Start(1);
                PlotDisplayingForm vswr = Bench.Capture(f);
                Bench.Item(f, "traceToolStripMenuItem", "plotOverlayingToolStripMenuItem").PerformClick();
                foreach (PlotDisplayingForm source in new[] { second, vswr })
                {
                    Bench.Mouse(Bench.Field<PictureBox>(source, "pictureBox1"), "Up", -5, -5);
                    typeof(Control).GetMethod("OnMouseEnter", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(Bench.Field<PictureBox>(target, "pictureBox1"), new object[] { EventArgs.Empty });
                }
                Bench.Item(f, "traceToolStripMenuItem", "plotOverlayingToolStripMenuItem").PerformClick();
                // ColorIndex counts the target plus its two overlays, and undoing the overlay
                // brings it back to 1.
                Assert.Equal(3, Bench.Field<int>(target, "ColorIndex"));
                // The VSWR trace is shown in the target's return loss.
                Assert.Equal(Bench.Field<_DataSource[]>(target, "ds")[100].Magitude, Bench.Field<_DataSource[]>(target, "overplotds2")[100].Magitude, 2);

                string[][] rows = null;
                Dialogs.Answer<Trace_Information>(d =>
                {
                    // Flattens each ListView row to its subitem texts. Column 1 holds the window
                    // title and column 2 the trace kind.
                    rows = Bench.Field<ListView>(d, "lvTraces").Items.Cast<ListViewItem>().Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray();
                    d.Close();
                });
                Bench.Item(f, "viewToolStripMenuItem", "traceInformationToolStripMenuItem").PerformClick();
                Assert.Equal(new[] { target.Text, second.Text, vswr.Text }, rows.Select(r => r[1]));
                Assert.Equal(new[] { "Frequency returnloss", "Frequency returnloss", "Frequency vswr" }, rows.Select(r => r[2]));

                Bench.Item(f, "traceToolStripMenuItem", "undoOverlayToolStripMenuItem").PerformClick();
                Assert.Equal(1, Bench.Field<int>(target, "ColorIndex"));
            }
            instrument.Stop();
        }
    }
}
