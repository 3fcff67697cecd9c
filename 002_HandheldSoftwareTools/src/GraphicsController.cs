/*
 * Carries out the plot commands of the menus. Display, conversion, save, copy and print commands
 * go out as MessageEvent singleton messages that carry only their arguments, with no reference to
 * a plot window. The open and save commands act directly instead. Opening reads a .trc file
 * through FileIO, decodes it with ComFunction.GetPlot and shows it in a PlotDisplayingForm under
 * the main form. Save As writes the plot back through FileIO. Both add the file to the recent-file
 * list, and their dialogs start in the folder kept under //OpenFilePath/HistoryItem.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Handheld_Software_Tools
{
    /// <summary>
    /// Carries out the file and display commands of the menus. The display commands and Save are
    /// broadcast as MessageEvent messages, which the active plot window acts on.
    /// </summary>
    class GraphicsController : IDisplay, IFile
    {
        /// <summary>
        /// Set by SaveFileAs: true when the user confirmed a path, which SaveFilePath then holds.
        /// </summary>
        public static bool FileSaveFlag = false;
        /// <summary>
        /// Keeps its old value when the dialog is cancelled, so read it only while FileSaveFlag is
        /// true.
        /// </summary>
        public static string SaveFilePath = "";

        public void DrawMarker(int MarkerNo, string LimitValue, bool limitflag)
        {
            MessageEvent.DrawMarkerEvent.Instance().SendMessage(MarkerNo, LimitValue, limitflag);
        }

        public void UndoZoom()
        {
            MessageEvent.UndoZoomEvent.Instance().SendMessage();
        }

        public void ConvetToSmithChart(Mainform mfrm)
        {
            MessageEvent.ConvertToSmithEvent.Instance().SendMessage(mfrm);
        }

        public void ConvertToDTF(Mainform mfrm)
        {
            MessageEvent.ConvertToDTFEvent.Instance().SendMessage(mfrm);
        }

        public void MarkerToPeak(int Index)
        {
            // Peak and valley share one event: the second argument is true for peak and false for
            // valley.
            MessageEvent.MarkerToPeakValleyEvent.Instance().SendMessage(Index, true);
        }

        public void MarkerToValley(int Index)
        {
            MessageEvent.MarkerToPeakValleyEvent.Instance().SendMessage(Index, false);
        }

        public void DrawMultiLimit(MultiLimit[] mlimit)
        {
            MessageEvent.MultiLimitEvent.Instance().SendMessage(mlimit);
        }

        public void UndoTraceOverlay()
        {
            MessageEvent.UndoTraceOverlayEvent.Instance().SendMessage();
        }

        public void OpenFile(Mainform pfrm)
        {
            OpenFileDialog f = new OpenFileDialog();
            f.Filter = "Trace File(*.trc)|*.trc";
            f.InitialDirectory = FileIO.ReadPath("//OpenFilePath/HistoryItem");
            if (f.ShowDialog() == DialogResult.OK)
            {
                // Only the folder is stored, and the next open and Save As dialogs start in it.
                FileIO.WritePath(Path.GetDirectoryName(f.FileName), "//OpenFilePath/HistoryItem");
                OpenHistoryFile(pfrm, f.FileName);
            }
        }

        /// <summary>
        /// Shows the .trc file s in a new plot window; the point count is the Int32 at 473 of the
        /// trace buffer.
        /// </summary>
        public void OpenHistoryFile(Mainform pfrm, string s)
        {
            if (!File.Exists(s))
            {
                MessageBox.Show("File not found: " + s, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            byte[] buffer = new FileIO(s).ReadFile();
            // The array is sized from the count held in the file before GetPlot fills it, so the
            // file must hold at least 477 bytes for this read.
            _DataSource[] ds = new _DataSource[BitConverter.ToInt32(buffer, 473)];
            InfoStruct info = new InfoStruct();
            ComFunction.GetPlot(buffer, ref ds, ref info);
            // Set after GetPlot so that the plot carries the path it came from. SaveFileAs builds
            // its default name from this path.
            info.FileName = s;
            PlotDisplayingForm frm = new PlotDisplayingForm(ds, info);
            frm.MdiParent = pfrm;
            // Keeps the raw file bytes with the window. WriteFile takes such a buffer and writes
            // the plot settings into a copy of it.
            frm.GetDeviceFile = buffer;
            frm.Text = s;
            frm.Show();
            Mainform.FormCount++;
            // Moves s to the top of the recent list, also when it was opened from that list.
            FileIO.AddHistory(s);
        }

        public void SaveFileAs(_DataSource[] ds, InfoStruct plotinfro, byte[] result)
        {
            SaveFileDialog f = new SaveFileDialog();
            f.Filter = "Trace File(*.trc)|*.trc";
            f.AddExtension = true;
            // Uses the current file's name without its extension; AddExtension adds .trc back.
            f.FileName = Path.GetFileNameWithoutExtension(plotinfro.FileName);
            f.InitialDirectory = FileIO.ReadPath("//OpenFilePath/HistoryItem");
            // Set on every call, false on cancel, so callers always see the result of the last
            // dialog.
            FileSaveFlag = f.ShowDialog() == DialogResult.OK;
            if (FileSaveFlag)
            {
                SaveFilePath = f.FileName;
                SaveFile(ds, SaveFilePath, plotinfro, result);
                FileIO.AddHistory(SaveFilePath);
            }
        }

        public void SaveFile(_DataSource[] ds, string s, InfoStruct plotinfro, byte[] result)
        {
            new FileIO(s).WriteFile(ds, plotinfro, result);
        }

        /// <summary>
        /// Writes the trace as text: a header line, then X and Y of each point, tab separated.
        /// unit true gives distances in feet.
        /// </summary>
        public void SaveFileAsTxt(_DataSource[] ds, int displaytype, bool unit)
        {
            // Indexed by displaytype: 0–3 are frequency plots, 5–8 are the same measures over
            // distance, and 4 has no name. For example, displaytype 6 with unit false gives the
            // header "Distance(m)\tVSWR".
            string[] names = { "Return Loss(dB)", "VSWR", "Rho", "Cable Loss(dB)", "", "Return Loss(dB)", "VSWR", "Rho", "Cable Loss(dB)" };
            SaveFileDialog f = new SaveFileDialog();
            f.Filter = "Text File(*.txt)|*.txt";
            f.AddExtension = true;
            if (f.ShowDialog() != DialogResult.OK)
                return;
            using (StreamWriter w = new StreamWriter(f.FileName))
            {
                w.WriteLine((displaytype > 4 ? (unit ? "Distance(ft)" : "Distance(m)") : "Frequency(MHz)") + "\t" + names[displaytype]);
                // The X value is always taken from Frequency, also under a Distance header.
                foreach (_DataSource d in ds)
                    w.WriteLine(d.Frequency + "\t" + d.Magitude);
            }
        }

        public void ConvertTotextfile()
        {
            // true asks the active plot for text, and ConvertToJPEGfile sends false for JPEG.
            MessageEvent.ConvertFileEvent.Instance().SendMessage(true);
        }

        public void ConvertToJPEGfile()
        {
            MessageEvent.ConvertFileEvent.Instance().SendMessage(false);
        }

        public void Save(bool flag)
        {
            MessageEvent.SaveFileEvent.Instance().SendMessage(flag);
        }

        /// <summary>
        /// Collects the titles of the open plots and shows the print dialog.
        /// </summary>
        public void Print()
        {
            // Starts a new list before the broadcast, so titles from an earlier print don't carry
            // over into this dialog.
            Mainform.FNcontainer = new System.Collections.ArrayList();
            MessageEvent.ShowPrintFormEvent.Instance().SendMessage();
            new pfrm().ShowDialog();
        }

        public void CopyPlotData()
        {
            MessageEvent.CopyPlotDataEvent.Instance().SendMessage();
        }
    }
}
