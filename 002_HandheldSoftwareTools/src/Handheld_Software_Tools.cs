/*
 * Starts the program as one instance per executable path and hands an optional data file path to
 * the main form, which is created only after visual styles are set. The rest declares the
 * contracts other classes implement (database storage, plot display, file handling and GUI
 * actions) and the value types they pass around. Several members share the same triple of a sample
 * array, an InfoStruct and a result byte array, so a plot moves between storage, file and dialog
 * code in one shape.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using ADOX;
using System.Xml.Serialization;
using System.Diagnostics;





namespace Handheld_Software_Tools
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] arg)
        {
                Process current = Process.GetCurrentProcess();
                // The returned array includes this process itself, which is why each entry is
                // compared by Id before its path is checked.
                Process[] processes = Process.GetProcessesByName(current.ProcessName);

                foreach (Process process in processes)
                {
                    if (process.Id != current.Id)
                    {
                        // Matching by process name alone could hit an unrelated program with the
                        // same name, so the full executable path is compared too. Another user's
                        // process denies reading its module, and is not this user's instance.
                        try
                        {
                            if (process.MainModule.FileName == current.MainModule.FileName)
                            {
                                // A second launch of the same executable exits here before any
                                // window exists, so its command-line argument is dropped rather
                                // than handed to the running copy.
                                return;
                            }
                        }
                        catch (System.ComponentModel.Win32Exception)
                        {
                        }
                    }
                }
                // Both calls must come before the first window is created, because
                // SetCompatibleTextRenderingDefault throws once any window exists.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                // Without an argument, Mainform receives an empty string, never null.
                string data_path = "";

                // The first argument is the data file. The raw command line is not split on
                // quotes, because Mono does not quote the executable path in it.
                if (arg.Length > 0)
                    data_path = arg[0];

                Application.Run(new Mainform(data_path));
        }
    }
#region delta marker
    /// <summary>
    /// FrontIndex and BackIndex are plain ints, and nothing here enforces an order or a range
    /// between them.
    /// </summary>
    public struct DeltaMarkerInfro
    {
        public bool flag;
        public int FrontIndex;
        public int BackIndex;
    }
#endregion
#region save point interface
   
    interface IDatabase
    {
        bool CreateDB();
        bool GetRelativeInfo(ref DataSet dsInfo);
        bool UpdateRelativeInfo(int infoId, RelInfoStruct relInfoStruct);

        /// <summary>
        /// The ref parameters let an implementation replace the caller's arrays and InfoStruct, not
        /// only read them.
        /// </summary>
        int AddFileRecord(RelInfoStruct relInfoStruct, ref _DataSource[] points, ref InfoStruct infoStruct,ref byte[] result);
        bool DeleteFileRecord(int infoId);
        bool UpdateMultLimit(int Id, byte[] data);
        bool GetMultLimit(int Id, ref byte[] data);

        string GetPlot(int infoId, ref byte[] pb);
        DataTable QueryRelativeInfo(string strQuery);

        ArrayList GetOperatorNames();

        ArrayList GetPlotTableNames();
        string GetOpeInfo(string oper);
    }

#endregion

#region IDisplay

    interface IDisplay
    {
        void DrawMarker(int MarkerNo,string LimitValue, bool limitflag);
        void UndoZoom();
        void ConvetToSmithChart(Mainform mfrm);
        void ConvertToDTF(Mainform mfrm);
        void MarkerToPeak(int Index);
        void MarkerToValley(int Index);
        void DrawMultiLimit(MultiLimit[] mlimit);
        void UndoTraceOverlay();
    }
#endregion

#region multi limit struct
    public struct MultiLimit
    {
        public bool OnFlag;
        public float sX, sY, eX, eY;
    }
#endregion

#region IFile
    /// <summary>
    /// SaveFileAsTxt takes a display type and a unit flag instead of the InfoStruct and result
    /// bytes that the other save methods take.
    /// </summary>
    interface IFile
    {
        void OpenFile(Mainform pfrm);
        void SaveFileAs(_DataSource[] ds, InfoStruct plotinfro, byte[] result);
        void SaveFile(_DataSource[] ds, string s, InfoStruct plotinfro, byte[] result);
        void SaveFileAsTxt(_DataSource[] ds,int displaytype,bool unit);
        void OpenHistoryFile(Mainform pfrm, string s);
        void ConvertTotextfile();
        void ConvertToJPEGfile();
        void Save(bool flag);
        void Print();

        void CopyPlotData();
    }
#endregion 

#region DataType

    /// <summary>
    /// Members take the default values 0 to 3 in the order listed, so Time casts to 3 and Name to
    /// 0.
    /// </summary>
    public enum OrderType
    {
        Name, Type, Mode, Time
    }
    /// <summary>
    /// Because this is a struct, a default instance has every string field null rather than empty.
    /// </summary>
    public struct RelInfoStruct
    {
        public string Operator;
        public string CompanyName;
        public string Phone;
        public string Email;
        public string SubTitle;
        public string CableLink;
        public string CableType;
        public string GraphPattern;
        public string TableName;
        public string TableDescription;
        public string SaveTime;
        public string SourcePosition;
    }

    /// <summary>
    /// Only this struct is marked serializable, so arrays of these samples can go through binary
    /// serialization while the other structs cannot.
    /// </summary>
    [Serializable]
    public struct _DataSource
    {
        public float Frequency;
        public float Magitude;
        public float Phase;
        public float real;
        public float image;
    }

    public struct DevTime
    {
        public byte hour;
        public byte minute;
        public byte second;
        public byte msecond;
    }

    public struct DevDate
    {
        public short year;
        public byte month;
        public byte date;
        public byte day;


    }
#endregion
#region IGUI
    interface IGui
    {
        void ShowPlotproperties(int PageNo, InfoStruct plotinfro, Form frm,float first,float last);
        void ShowTraceInformation();
        void ShowMeasurementCalculator();
        void ShowCableEditor();
        void ShowAntennaEditor();
        void ShowWaveGuidEditor();
        void ShowSelDBForm(Mainform mfrm);
        void SavePlotToDB(bool savetype);

        /// <summary>
        /// Takes the same sample array, InfoStruct and result bytes as IFile.SaveFile and
        /// IDatabase.AddFileRecord, so a dialog can pass them straight on.
        /// </summary>
        void ShowStoreDataForm(_DataSource[] p, InfoStruct info, byte[] result);
        void ChangeMouseFunction(Mainform mfrm);
        void Cascade(Mainform mfrm);
        void TileHorizontal(Mainform mfrm);
        void TileVertiacal(Mainform mfrm);
        void DataChange();
        void CaptureCurrentPlot();
        void CaptureTraceAuto();
        void UploadCurrentPlot();
        void ToolBarOnOff(Mainform mfrm, bool TorS);
        void SetProperties(int i);
        void HelpAbout(Mainform mfrm);

    }
#endregion

}
