/*
 * Abstract base for device modules. It holds the state that every module shares: handle, name,
 * supported formats, system information and CSV settings. It also declares the drawing, zoom,
 * marker, file, control-panel and key-handling operations that each concrete module must supply.
 * Both constructors set the CSV delimiter to a comma before any other use. Subclasses reach the
 * shared state through the protected fields as well as through the properties.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VelsaRio
{
    public abstract class Module
    {
        /// <summary>
        /// Stores the given handle. The delimiter is set here because the field has no initializer.
        /// </summary>
        public Module(int handle)
        {
            this.handle = handle;
            csvDelimiter = ",";
        }
        /// <summary>
        /// The handle keeps its default of 0 until HANDLE is assigned.
        /// </summary>
        public Module()
        {
            csvDelimiter = ",";
        }
        public int HANDLE
        {
            set
            {
                handle = value;
            }
            get
            {
                return handle;
            }
        }
        /// <summary>
        /// Write-only. Subclasses read the stored value through the protected field. It is separate
        /// from SpecialAction(int), which receives its action as an argument.
        /// </summary>
        public int SPECIALACTION
        {
            set
            {
                specialaction = value;
            }
        }
        public virtual string SYSINFORMATION
        {
            set
            {
                sysinformation = value;
            }
            get
            {
                return sysinformation;
            }
        }
        /// <summary>
        /// Read-only, and the base class never assigns formats. It returns null unless a subclass
        /// fills the array.
        /// </summary>
        public virtual string[] FORMATS
        {
            get
            {
                return formats;
            }
            
        }
        public virtual string Name
        {
            set
            {
                name = value;
            }
            get
            {
                return name;
            }
        }
        /// <summary>
        /// Write-only. The comma set by the constructors stays in effect until this is assigned.
        /// </summary>
        public string CsvDelimiter
        {
            set
            {
                csvDelimiter = value;
            }
        }
        /// <summary>
        /// An integer kept apart from the string delimiter. It stays 0 until set.
        /// </summary>
        public int CsvSeparator
        {
            set
            {
                csvSeparator = value;
            }
            get
            {
                return csvSeparator;
            }
        }
        /// <summary>
        /// None of these members has base behaviour. A concrete module must override each one to be
        /// instantiated.
        /// </summary>
        public abstract void Initial(InstrumentMonitor imfrm, Int16 type);
        public abstract Bitmap CreateMonitorPic(int width, int height);
        public abstract Bitmap CreateFilePic(int width, int height, int mode);
        public abstract void DrawMonitorGrapics(Graphics gdi, int left, int top, int width, int height, Int16 type);
        public abstract void ShowControlPanel(int n, Int16 language, string sn, Form owner);
        public abstract void ToolAction(int n);
        public abstract bool ShowMousePanel(int x, int y);
        public abstract void OpenMousePanel(int x, int y, Int16 language, string sn, Form owner);
        public abstract void DrawZoomRegion(Graphics g, int x, int y);
        public abstract void ZoomOver(int x, int y);
        public abstract bool ZoomStart(int x, int y);
        public abstract bool ImportFile(string path, Int16 index);
        public abstract void SaveFiles(string path);
        public abstract Parameters GetParameters(string str);
        public abstract Bitmap CopyImage(int width, int height, Int16 type);
        public abstract bool ShowMarkers(int x);
        public abstract Bitmap DrawBasicPic(int width, int height);
        public abstract Bitmap DrawMarkerPic(Bitmap bmp, int x);
        public abstract void SetMarker(int x);
        public abstract void StepChange(int n);
        public abstract DeviceFileOperation[] FileOptFactory(FileOperation fop);
        public abstract bool IsChanged();
        public abstract void ImportTraceData(Module m);
        public abstract void AddInterval();
        public abstract void SpecialAction(int act);
        public abstract string GetSysCmd(int n);
        public abstract void UpdateKeyPad(ControlPanel keypad);
        public abstract void MonitorSizeChange(int width, int height);
        public abstract void Dispose();
        public abstract void KeysProcess(Keys keycode);
        public abstract void PicDispose(Bitmap bmp);

        /// <summary>
        /// Protected so that subclasses can read and change state directly. Specialaction and
        /// csvDelimiter have no public getters and are reachable only this way.
        /// </summary>
        protected int handle;
        protected int specialaction;
        protected int csvSeparator;
        protected string name;
        protected string[] formats;
        protected string sysinformation;
        protected string csvDelimiter;
    }
}
