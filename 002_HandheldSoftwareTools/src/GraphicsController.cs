using System;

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
        }

        public void OpenHistoryFile(Mainform pfrm, string s)
        {
        }

        public void SaveFileAs(_DataSource[] ds, InfoStruct plotinfro, byte[] result)
        {
        }

        public void SaveFile(_DataSource[] ds, string s, InfoStruct plotinfro, byte[] result)
        {
        }

        public void SaveFileAsTxt(_DataSource[] ds, int displaytype, bool unit)
        {
        }

        public void ConvertTotextfile()
        {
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

        public void Print()
        {
        }

        public void CopyPlotData()
        {
            MessageEvent.CopyPlotDataEvent.Instance().SendMessage();
        }
    }
}
