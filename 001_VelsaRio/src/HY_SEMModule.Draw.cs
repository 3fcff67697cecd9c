using System.Drawing;

namespace VelsaRio
{
    /// <summary>
    /// Drawing and mouse of the spectrum emission mask module (live and file views).
    /// </summary>
    public partial class HY_SEMmodule
    {
        private HySpectrumPlot plot = new HySpectrumPlot();

        public override Bitmap CreateMonitorPic(int width, int height)
        {
            return CopyImage(width, height, 0);
        }

        public override Bitmap CreateFilePic(int width, int height, int mode)
        {
            return CopyImage(width, height, 0);
        }

        public override Bitmap CopyImage(int width, int height, short type)
        {
            return plot.Draw(width, height, type, hy_Sempara, tracedata, sysinfor, "Spectrum Emission Mask", true);
        }

        public override void DrawMonitorGrapics(Graphics gdi, int left, int top, int width, int height, short type)
        {
            using (Bitmap b = CopyImage(width, height, type))
                gdi.DrawImage(b, left, top);
        }

        public override Bitmap DrawBasicPic(int width, int height)
        {
            return plot.Draw(width, height, 0, hy_Sempara, tracedata, sysinfor, "Spectrum Emission Mask", false);
        }

        public override Bitmap DrawMarkerPic(Bitmap bmp, int x)
        {
            using (Graphics g = Graphics.FromImage(bmp))
                plot.DrawMarkers(g, 0, hy_Sempara, tracedata, x);
            return bmp;
        }

        public override bool ShowMarkers(int x)
        {
            return plot.Grab(hy_Sempara, x);
        }

        /// <summary>
        /// Puts the held marker where the mouse left it; a live instrument is told the marker's frequency.
        /// </summary>
        public override void SetMarker(int x)
        {
            int n = plot.Drop(hy_Sempara, tracedata, x);
            if (n >= 0 && handle > 0)
                MessageEvent.SettingEvent.Instance().SendMessage(":CALCulate:MARKer" + (n + 1) + ":X " + hy_Sempara.Mark[n].MkValX);
        }

        public override bool ZoomStart(int x, int y)
        {
            return plot.ZoomStart(x, y);
        }

        public override void DrawZoomRegion(Graphics g, int x, int y)
        {
            plot.DrawZoomRegion(g, x, y);
        }

        public override void ZoomOver(int x, int y)
        {
            plot.ZoomOver(x, y);
        }
    }
}
