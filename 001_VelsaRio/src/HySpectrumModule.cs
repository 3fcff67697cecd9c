using System.Drawing;
using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// Base of the spectrum analyser family's modules (ACP, SEM): the header, traces and drawing
    /// and mouse of their live and file views, and the panels they share.
    /// </summary>
    public abstract class HySpectrumModule : HyModule
    {
        protected HY_sysinformation sysinfor;
        /// <summary>
        /// 4 traces of 461 points.
        /// </summary>
        protected double[,] tracedata = new double[4, 461];
        private HySpectrumPlot plot = new HySpectrumPlot();

        protected HySpectrumModule()
        {
        }

        protected HySpectrumModule(int handle) : base(handle)
        {
        }

        /// <summary>
        /// The parameters the module reads from the instrument or a file.
        /// </summary>
        protected abstract HY_Para SpectrumPara { get; }

        /// <summary>
        /// The title of the picture.
        /// </summary>
        protected abstract string Title { get; }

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
            return plot.Draw(width, height, type, SpectrumPara, tracedata, sysinfor, Title, true);
        }

        public override void DrawMonitorGrapics(Graphics gdi, int left, int top, int width, int height, short type)
        {
            using (Bitmap b = CopyImage(width, height, type))
                gdi.DrawImage(b, left, top);
        }

        public override Bitmap DrawBasicPic(int width, int height)
        {
            return plot.Draw(width, height, 0, SpectrumPara, tracedata, sysinfor, Title, false);
        }

        public override Bitmap DrawMarkerPic(Bitmap bmp, int x)
        {
            using (Graphics g = Graphics.FromImage(bmp))
                plot.DrawMarkers(g, 0, SpectrumPara, tracedata, x);
            return bmp;
        }

        public override bool ShowMarkers(int x)
        {
            return plot.Grab(SpectrumPara, x);
        }

        /// <summary>
        /// Puts the held marker where the mouse left it; a live instrument is told the marker's frequency.
        /// </summary>
        public override void SetMarker(int x)
        {
            int n = plot.Drop(SpectrumPara, tracedata, x);
            if (n >= 0 && handle > 0)
                MessageEvent.SettingEvent.Instance().SendMessage(":CALCulate:MARKer" + (n + 1) + ":X " + SpectrumPara.Mark[n].MkValX);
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

        /// <summary>
        /// The panels both modules open: mode, peak search, limit, system and preset; a file view
        /// keeps only the peak search.
        /// </summary>
        public override void ShowControlPanel(int n, short language, string sn, Form owner)
        {
            switch (n)
            {
                case 9:
                    if (handle != 0) HY_Mode.Instance(3, language, sn, SpectrumPara.Optionregister, SpectrumPara.FWversion).Show(owner);
                    break;
                case 10:
                    HY_Peak.Instance(SpectrumPara, language, sn, tracedata).Show(owner);
                    break;
                case 11:
                    if (handle != 0) HY_Limit.Instance(SpectrumPara, language, sn).Show(owner);
                    break;
                case 12:
                    if (handle != 0) HY_SYS.Instance(SpectrumPara, language, sn).Show(owner);
                    break;
                case 15:
                    if (handle != 0) MessageEvent.PresetEvent.Instance().SendMessage("system:preset");
                    break;
            }
        }

        public override bool ShowMousePanel(int x, int y)
        {
            return handle != 0;
        }

        public override void OpenMousePanel(int x, int y, short language, string sn, Form owner)
        {
            VelsaRio.OpenMousePanel.RefLevelForm.Instance_HY(SpectrumPara, language, sn).Show(owner);
        }
    }
}
