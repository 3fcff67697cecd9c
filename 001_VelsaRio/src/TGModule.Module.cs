using System;
using System.Drawing;
using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// Tracking generator module of the first instrument family.
    /// </summary>
    public partial class TGModule
    {
        private Para sapara = new Para();

        public TGModule()
        {
        }

        public TGModule(int handle) : base(handle)
        {
        }

        public override void Initial(InstrumentMonitor imfrm, Int16 type) { throw new NotImplementedException(); }
        public override Bitmap CreateMonitorPic(int width, int height) { throw new NotImplementedException(); }
        public override Bitmap CreateFilePic(int width, int height, int mode) { throw new NotImplementedException(); }
        public override void DrawMonitorGrapics(Graphics gdi, int left, int top, int width, int height, Int16 type) { throw new NotImplementedException(); }
        public override void ShowControlPanel(int n, Int16 language, string sn, Form owner) { throw new NotImplementedException(); }
        public override void ToolAction(int n) { throw new NotImplementedException(); }
        public override bool ShowMousePanel(int x, int y) { throw new NotImplementedException(); }
        public override void OpenMousePanel(int x, int y, Int16 language, string sn, Form owner) { throw new NotImplementedException(); }
        public override void DrawZoomRegion(Graphics g, int x, int y) { throw new NotImplementedException(); }
        public override void ZoomOver(int x, int y) { throw new NotImplementedException(); }
        public override bool ZoomStart(int x, int y) { throw new NotImplementedException(); }
        public override bool ImportFile(string path, Int16 index) { throw new NotImplementedException(); }
        public override void SaveFiles(string path) { throw new NotImplementedException(); }
        public override Parameters GetParameters(string str) { throw new NotImplementedException(); }
        public override Bitmap CopyImage(int width, int height, Int16 type) { throw new NotImplementedException(); }
        public override bool ShowMarkers(int x) { throw new NotImplementedException(); }
        public override Bitmap DrawBasicPic(int width, int height) { throw new NotImplementedException(); }
        public override Bitmap DrawMarkerPic(Bitmap bmp, int x) { throw new NotImplementedException(); }
        public override void SetMarker(int x) { throw new NotImplementedException(); }
        public override void StepChange(int n) { throw new NotImplementedException(); }
        public override DeviceFileOperation[] FileOptFactory(FileOperation fop) { throw new NotImplementedException(); }
        public override bool IsChanged() { throw new NotImplementedException(); }
        public override void ImportTraceData(Module m) { throw new NotImplementedException(); }
        public override void AddInterval() { throw new NotImplementedException(); }
        public override void SpecialAction(int act) { throw new NotImplementedException(); }
        public override string GetSysCmd(int n) { throw new NotImplementedException(); }
        public override void UpdateKeyPad(ControlPanel keypad) { throw new NotImplementedException(); }
        public override void MonitorSizeChange(int width, int height) { throw new NotImplementedException(); }
        public override void Dispose() { throw new NotImplementedException(); }
        public override void KeysProcess(Keys keycode) { throw new NotImplementedException(); }
        public override void PicDispose(Bitmap bmp) { throw new NotImplementedException(); }
    }
}
