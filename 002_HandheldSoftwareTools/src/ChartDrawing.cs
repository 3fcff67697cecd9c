using System.Drawing;
using System.Windows.Forms;

namespace Handheld_Software_Tools
{
    class ChartDrawing
    {
        public ChartDrawing(PictureBox pb, ref Bitmap bmp) { }
        public ChartDrawing(PictureBox pb) { }
        public ChartDrawing(ref Graphics g, TraceLocation loc, int differ) { }
        public int CurrentLimit { set { } }
        public void DrawGeneralPlots(_DataSource[] ds, int displayType, bool[] markerOnOff, float[] x, float[] y, MBound mb, MultiLimit[] mlimit, DeltaMarkerInfro[] dmi, string[] plotInformations, int winType, int dotFormat) { }
        public void DrawPlotName(string[] names, int colorIndex) { }
        public void DrawOverLayPlots(_DataSource[] ds, _DataSource[] ds1, _DataSource[] ds2, _DataSource[] ds3, int displayType, bool[] markerOnOff, float[] x, float[] y, MBound mb, MultiLimit[] mlimit, int colorIndex, DeltaMarkerInfro[] dmi, string[] plotInformations, int winType) { }
        public void MarkerLineDrawing(ref Bitmap bmp, bool[] markerOnOff, float[] x, float[] y, MBound mb, _DataSource[] ds, DeltaMarkerInfro[] dmi, int displayType, string[] plotInformations) { }
    }
}
