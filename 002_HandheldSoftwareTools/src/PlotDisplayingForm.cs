using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing.Imaging;
using System.Text;
namespace Handheld_Software_Tools
{
   /// <summary>
   /// ColorIndex counts the traces on this form. 1 means the form's own trace alone; 2, 3 and 4 add
   /// overplotds1, overplotds2 and overplotds3 in that order, and every drawing, scaling and
   /// conversion path chooses its branch from that count.
   /// </summary>
   public class PlotDisplayingForm : System.Windows.Forms.Form
   {
        /// <summary>
        /// Static, so all plot forms share one value. While it is true, a left press and release
        /// starts an overlay drag instead of a marker drag, limit drag or zoom.
        /// OnChangeMouseFunction toggles it.
        /// </summary>
        public static bool TraceOveLayFlag=false;
        /// <summary>
        /// Text of the form that a trace was dragged out of. On TraceOverLayEvent, only the form
        /// whose Text equals this value copies its data into OverLayData.
        /// </summary>
        public static string FormName;
        /// <summary>
        /// Copy of the source form's samples, frequency, magnitude and phase only, handed to the
        /// target form. The target converts it in place to its own display mode before storing it
        /// in an overlay slot.
        /// </summary>
        public static _DataSource[] OverLayData;
        /// <summary>
        /// DisplayType of the source at the moment of the drag. The target uses it to check that
        /// the two traces are compatible and to choose the conversion in ChangeDataInModes.
        /// </summary>
        public static int DisplayModeIndex;
        /// <summary>
        /// Set when a drag is released outside the source form. The first form entered while it is
        /// set tries the overlay and then clears it, whether the overlay succeeds or fails.
        /// </summary>
        public static bool EnterFlag = false;
        /// <summary>
        /// Written on every move of any plot form and again at overlay mouse up. A form whose own
        /// Location equals Lx, Ly treats itself as the source, which stops a trace from being
        /// overlaid on itself.
        /// </summary>
        public static int Lx=0;  //Location of current picturebox
        public static int Ly=0;  //Location of current picturebox
        /// <summary>
        /// Code 1 to 6, set on resize from which dimensions changed and whether the form is now
        /// wider than tall. IniDirect keeps a copy that OnGetImages and OnDirectionRecover copy
        /// back.
        /// </summary>
        public static int DirectionChange;
        /// <summary>
        /// DotFormat of the source trace, passed to ChangeDataInDTF so that distance-domain overlay
        /// data can be converted to the target's sub-mode.
        /// </summary>
        public static int DTFDisplayMode;
        /// <summary>
        /// zUnit of the source trace, true for feet, so that the target can convert overlay
        /// distances to its own unit.
        /// </summary>
        public static bool DTFunit;
        public static InfoStruct OverLayInfo;//Used to save the InformationStruct of the told form 
        /// <summary>
        /// Sample count of the source trace. The target refuses the overlay when its own ds.Length
        /// differs, and later loops index the overlay arrays with ds.Length because of this check.
        /// </summary>
        public static int Reslution;
      /// <summary>
      /// When false, FormClosing skips the save prompt and only sends UpdateEvent.
      /// </summary>
      public static bool AutoCapMode;
        /// <summary>
        /// Image shown by pictureBox1. Each redraw disposes the old bitmap and creates a new one at
        /// the picture box size.
        /// </summary>
        private Bitmap bmp;
        /// <summary>
        /// Scratch image: a drag frame is drawn into it from Dragbmp, and the zoom rubber band is
        /// drawn into it as the picture box background.
        /// </summary>
        private Bitmap Tmpbmp;
        /// <summary>
        /// Plot drawn once at mouse down without the item being dragged. Each drag frame clones it
        /// and draws only the marker and limit lines on top, so the trace is not redrawn during a
        /// drag.
        /// </summary>
        private Bitmap Dragbmp;
        private static Cursor MagnifyCursor;  //the zoom cursor, read from its file once
        private System.Drawing.Rectangle r, r1;   //the rectangle used to mark the movement scope
        private int sx = 0;   //the current X coordidate position
        private int sy = 0;   //the current Y coordinate position
        private int DragMarkerIndex;   //the current moving legend number
        /// <summary>
        /// Index 0 or 1 into Ycoordinate. It is also handed to ChartDrawing.CurrentLimit while the
        /// limit line is dragged.
        /// </summary>
        private int DragLimitIndex;  //the current moving legend number
        /// <summary>
        /// Six marker positions as fractions of the x span of mb. Outside a zoom they are clamped
        /// to 0..1; while zoomed they may fall outside that range and are kept as they are.
        /// </summary>
        private float[] Xcoordinate;   //the X coordinate of the movement
        /// <summary>
        /// Two single-limit positions as fractions of the magnitude span of mb, from mb.min at 0 to
        /// mb.max at 1.
        /// </summary>
        private float[] Ycoordinate;  //the Y coordinate of the movement
        /// <summary>
        /// Marker fractions for the view before the zoom. OnUndoZoom copies them back into
        /// Xcoordinate.
        /// </summary>
        private float[] cXcoordinate;  
        /// <summary>
        /// Limit fractions for the view before the zoom, restored into Ycoordinate by OnUndoZoom.
        /// </summary>
        private float[] cYcoordinate;  
        /// <summary>
        /// Magnitude range of ds after clamping, or of the axis chosen in Initial. Zoomed drags
        /// keep limit lines between Min and Max, and OpenPlotperties passes the two values on as
        /// DistanceRangeD1 and DistanceRangeD2.
        /// </summary>
        private float Max;
        private float Min;
        /// <summary>
        /// While it is 0, PlotDrawing copies the current fractions and mb into cXcoordinate,
        /// cYcoordinate and cmb. A zoom raises it so the copies keep the bounds from before the
        /// zoom, and OnUndoZoom sets it back to 0.
        /// </summary>
        private int UpdateFlag;
        private bool MarkerDragFlag;
        private bool LimitDragFlag;
        /// <summary>
        /// Set once a drag frame has been processed. Mouse up then restores the cursor and ends
        /// both drag modes.
        /// </summary>
        private bool MouseUpf;
        /// <summary>
        /// Cleared at mouse down on a marker or limit line so that the release does not also zoom.
        /// It is set to true again at the end of every mouse up.
        /// </summary>
        private bool ZoomFlag;  //execute plot zoomming 
        private bool ZoomSingle = false; //zoom a single plot
        private bool PlotZoomFlag;  //executing zoomming with left mouse button 
        /// <summary>
        /// Indexes 0 to 5 are the six markers; 6 and 7 are the two single limit lines.
        /// </summary>
        private bool[] MarkerOnOff;  //make the Markers'status as on or off
        /// <summary>
        /// All false as allocated. It is passed to the drawing calls instead of MarkerOnOff to draw
        /// a drag background with no markers on it.
        /// </summary>
        private bool[] MarkersOff;  //make the Markers'status as on or off
        private MBound mb;   //the max and min value of X and Y
        private MBound cmb;   //Backup of MB before change
        /// <summary>
        /// Set to the combined bounds whenever a trace is overlaid or an overlay changes mode.
        /// OnUndoZoom returns to these bounds instead of cmb when ColorIndex is above 1.
        /// </summary>
        private MBound tmb;   //Backup of MB before floating
        /// <summary>
        /// Ten multi-limit segments, each with an on flag and start and stop coordinates. All of
        /// them are switched off whenever a single limit line is switched on.
        /// </summary>
        private MultiLimit[] mlimit;
        /// <summary>
        /// 0 to 3 are frequency Return Loss, VSWR, Rho and Cable Loss; 4 is Smith; 5 to 8 are the
        /// same four measures over distance.
        /// </summary>
        private int DisplayType;//The mode of display plot data
        /// <summary>
        /// Values run from 1 to 4. pictureBox1_SizeChanged returns early for any value outside that
        /// range.
        /// </summary>
        private int ColorIndex;//control the single plot and overlay plot
        private int RedrawCount;//Control the times of refreshing the screen, once refreshed after deciding first.
        private int DragRedrawCount;//control the times of refreshing the screen
        /// <summary>
        /// Fifteen strings passed to ChartDrawing: 0 date, 1 time, 2 resolution, 3 calibration
        /// state, 7 insert loss, 8 average cable loss, 9 main title, 10 distance unit, 12 and 13
        /// start and stop, 14 subtitle.
        /// </summary>
        private string[] PlotInformations;
        /// <summary>
        /// Legend names: index 0 is this trace and 1 to 3 are the overlays, filled in MouseEnter.
        /// </summary>
        private string[] FormNames;
        /// <summary>
        /// overplotds1 is used to hold the second plot;
        /// overplotds2 is used to hold the third plot;
        /// overplotds3 is used to hold the fourth plot;
        /// </summary>
        private _DataSource[] overplotds1;
        private _DataSource[] overplotds2;
        private _DataSource[] overplotds3;
        /// <summary>
        /// Six delta markers, each joining a front and a back marker index. OnDrawMarkers switches
        /// a delta marker off when either of its markers is switched off.
        /// </summary>
        private DeltaMarkerInfro[] DMI;
        /// <summary>
        /// This form's own copy of the samples. Display-mode conversions rewrite Magitude in place,
        /// and unit changes rewrite Frequency in place.
        /// </summary>
        private _DataSource[] ds;   //the source data save to devicefile

        /// <summary>
        /// Working InfoStruct. It is edited by the title and properties events and is the copy
        /// written to files, the database and the device.
        /// </summary>
        private InfoStruct infoStruct;
        /// <summary>
        /// Second InfoStruct copy. FormClosing compares it with infoStruct to decide whether to ask
        /// "Content changed", and display-mode conversions keep its magnitude range in the current
        /// unit.
        /// </summary>
        private InfoStruct PlotInfro;
        /// <summary>
        /// InfoStruct of each trace shown, index 0 for this form and 1 to 3 for the overlays,
        /// passed to Trace_Information.
        /// </summary>
        private InfoStruct[] overplotinfro;
        
        /// <summary>
        /// Window function code for distance traces: 1 to 4 from the known window names and 5 for
        /// an empty name. It stays 0 for frequency traces or for an unknown name.
        /// </summary>
        private int WinType;
        /// <summary>
        /// Distance sub-mode: 0 Return Loss, 1 VSWR, 2 Rho. It is compared with the requested index
        /// before a distance-domain conversion.
        /// </summary>
        private int DotFormat = 0;


      

        //Printing Parameter
        private int SizeW;//Store the previous width 
        private int SizeH;//Sotre the previous height 
        
      

      

   

      

        /// <summary>
        /// Raw bytes passed along unchanged to the save, database and upload calls.
        /// ComFunction.UpdateDeviceData and SetPlot rewrite it before an upload or a database
        /// update.
        /// </summary>
        private byte[] DeviceFile;
        private int IniDirect;  //keep the parameter for reverse
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// InitializeComponent must run first: Initial reads this.Height and this.Width, and those
        /// hold the designer size only after the layout has been set up.
        /// </summary>
        public PlotDisplayingForm(_DataSource[] d, InfoStruct plotinfro)
        {
            InitializeComponent();
            Initial(d, plotinfro);
        }
        /// <summary>
        /// Read and write access to DisplayType with no range check; a value set here steers every
        /// later drawing and conversion branch.
        /// </summary>
        public int cDisplayType   
        {
            get { return DisplayType; }
            set { DisplayType = value; }
        }
        public int Wtype
        {
            get { return WinType; }
            set { WinType = value; }
        }
        public int DOTFMAT
        {
            get { return DotFormat; }
            set { DotFormat = value; }
        }
        /// <summary>
        /// Setter only. It copies element by element into a new array, so later writes to the
        /// caller's array do not reach DeviceFile; a null value throws on value.Length.
        /// </summary>
        public byte[] GetDeviceFile
        {
            set
            {
                DeviceFile = new byte[value.Length];
                for (int i = 0; i < DeviceFile.Length; i++)
                {
                    DeviceFile[i] = value[i];
                }
            }
        }
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem undoTraceOverlayToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem undoZoomToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem markersToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem limitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem displayModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem headerInformationToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem traceInformationToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem copyImageToolStripMenuItem;
        private System.Windows.Forms.TextBox textBox1;
        /// <summary>
        /// The required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Applied on top of the designer's Fixed3D border, so the window gets a system
                // menu and a sizing frame.
                cp.Style |= 0xC0000;   // Turn on WS_SYSMENU and WS_THICKFRAME flags
                return cp;
            }
        }

        /// <summary>
        /// This method is used to initialize data
        /// </summary>
        private void Initial(_DataSource[] d, InfoStruct plotinfro)
        {
            // Both copies start equal. Later code updates them at different times, which is what
            // lets FormClosing detect changes.
            infoStruct = plotinfro;
            PlotInfro = plotinfro;
            this.sx = 0;
            this.sy = 0;
            UpdateFlag = 0;
            ColorIndex = 1;
            MarkerDragFlag = false;
            LimitDragFlag = false;
            MouseUpf = false;
            // True so that a left press inside the plot area can start a rubber-band zoom.
            ZoomFlag = true;
            ZoomSingle = false;
            PlotZoomFlag = false;
            EnterFlag = false;
            FormNames = new string[4];
            MarkersOff = new bool[8];
            cXcoordinate=new float [6];
            RedrawCount = 1;
            DragRedrawCount = 1;
            WinType = 0;
            DotFormat = 0;
          
           
            

            // Records the size after the designer layout so that the first SizeChanged can tell
            // which dimension changed.
            SizeH = this.Height;
            SizeW = this.Width;
            
         
            // Marker values come in as fractions of the stored frequency range
            // FrequencyRangeF1..F2; they are re-based below when the data bounds differ.
            Xcoordinate = new float[6];
            Xcoordinate[0] = plotinfro.Marker1Value;
            Xcoordinate[1] = plotinfro.Marker2Value;
            Xcoordinate[2] = plotinfro.Marker3Value;
            Xcoordinate[3] = plotinfro.Marker4Value;
            Xcoordinate[4] = plotinfro.Marker5Value;
            Xcoordinate[5] = plotinfro.Marker6Value;

            // Limit values come in as fractions of the stored magnitude range zMagitudeRange1..2.
            Ycoordinate = new float[2];
            Ycoordinate[0] = plotinfro.SigLimitValue;
            Ycoordinate[1] = plotinfro.SigLimitValue1;

            // Bounds saved with the trace. MBCompare checks below whether the data fit inside
            // them.
            MBound a = new MBound(plotinfro.FrequencyRangeF1, plotinfro.FrequencyRangeF2, plotinfro.zMagitudeRange1, plotinfro.zMagitudeRange2);
            
            // Ten segments copied field by field from the numbered MultLimit fields of the
            // InfoStruct.
            mlimit = new MultiLimit [10];
            mlimit[0].OnFlag = plotinfro.MultLimit1Status;
            mlimit[0].sX = plotinfro.MultLimit1StartX;
            mlimit[0].sY = plotinfro.MultLimit1StartY;
            mlimit[0].eX = plotinfro.MultLimit1StopX;
            mlimit[0].eY = plotinfro.MultLimit1StopY;

            mlimit[1].OnFlag = plotinfro.MultLimit2Status;
            mlimit[1].sX = plotinfro.MultLimit2StartX;
            mlimit[1].sY = plotinfro.MultLimit2StartY;
            mlimit[1].eX = plotinfro.MultLimit2StopX;
            mlimit[1].eY = plotinfro.MultLimit2StopY;

            mlimit[2].OnFlag = plotinfro.MultLimit3Status;
            mlimit[2].sX = plotinfro.MultLimit3StartX;
            mlimit[2].sY = plotinfro.MultLimit3StartY;
            mlimit[2].eX = plotinfro.MultLimit3StopX;
            mlimit[2].eY = plotinfro.MultLimit3StopY;

            mlimit[3].OnFlag = plotinfro.MultLimit4Status;
            mlimit[3].sX = plotinfro.MultLimit4StartX;
            mlimit[3].sY = plotinfro.MultLimit4StartY;
            mlimit[3].eX = plotinfro.MultLimit4StopX;
            mlimit[3].eY = plotinfro.MultLimit4StopY;

            mlimit[4].OnFlag = plotinfro.MultLimit5Status;
            mlimit[4].sX = plotinfro.MultLimit5StartX;
            mlimit[4].sY = plotinfro.MultLimit5StartY;
            mlimit[4].eX = plotinfro.MultLimit5StopX;
            mlimit[4].eY = plotinfro.MultLimit5StopY;

            mlimit[5].OnFlag = plotinfro.MultLimit6Status;
            mlimit[5].sX = plotinfro.MultLimit6StartX;
            mlimit[5].sY = plotinfro.MultLimit6StartY;
            mlimit[5].eX = plotinfro.MultLimit6StopX;
            mlimit[5].eY = plotinfro.MultLimit6StopY;

            mlimit[6].OnFlag = plotinfro.MultLimit7Status;
            mlimit[6].sX = plotinfro.MultLimit7StartX;
            mlimit[6].sY = plotinfro.MultLimit7StartY;
            mlimit[6].eX = plotinfro.MultLimit7StopX;
            mlimit[6].eY = plotinfro.MultLimit7StopY;

            mlimit[7].OnFlag = plotinfro.MultLimit8Status;
            mlimit[7].sX = plotinfro.MultLimit8StartX;
            mlimit[7].sY = plotinfro.MultLimit8StartY;
            mlimit[7].eX = plotinfro.MultLimit8StopX;
            mlimit[7].eY = plotinfro.MultLimit8StopY;

            mlimit[8].OnFlag = plotinfro.MultLimit9Status;
            mlimit[8].sX = plotinfro.MultLimit9StartX;
            mlimit[8].sY = plotinfro.MultLimit9StartY;
            mlimit[8].eX = plotinfro.MultLimit9StopX;
            mlimit[8].eY = plotinfro.MultLimit9StopY;

            mlimit[9].OnFlag = plotinfro.MultLimit10Status;
            mlimit[9].sX = plotinfro.MultLimit10StartX;
            mlimit[9].sY = plotinfro.MultLimit10StartY;
            mlimit[9].eX = plotinfro.MultLimit10StopX;
            mlimit[9].eY = plotinfro.MultLimit10StopY;

            // The two single-limit states share this array with the markers, at indexes 6 and 7.
            MarkerOnOff = new bool[8];
            MarkerOnOff[0] = plotinfro.Marker1Status;
            MarkerOnOff[1] = plotinfro.Marker2Status;
            MarkerOnOff[2] = plotinfro.Marker3Status;
            MarkerOnOff[3] = plotinfro.Marker4Status;
            MarkerOnOff[4] = plotinfro.Marker5Status;
            MarkerOnOff[5] = plotinfro.Marker6Status;
            MarkerOnOff[6] = plotinfro.SigLimitStatus;
            MarkerOnOff[7] = plotinfro.SigLimitStatus1;

            // The strings select DisplayType. A domain or mode string that matches none of the
            // tests leaves DisplayType at its default of 0.
            if (plotinfro.TestDomain.Equals("Frequency"))
            {
                if (plotinfro.DisplayMode.Equals("returnloss"))
                    DisplayType = 0;
                else if (plotinfro.DisplayMode.Equals("vswr"))
                    DisplayType = 1;
                else if (plotinfro.DisplayMode.Equals("rho"))
                    DisplayType = 2;
                else if (plotinfro.DisplayMode.Equals("cableloss"))
                    DisplayType = 3;
                else if (plotinfro.DisplayMode.Equals("smith"))
                    DisplayType = 4;
            }
            else if (plotinfro.TestDomain.Equals("Distance"))
            {
                // For strings, == compares content, so this works the same as the Equals calls
                // above.
                if (plotinfro.DisplayMode == "returnloss")
                    DisplayType = 5;
                else if (plotinfro.DisplayMode == "vswr")
                    DisplayType = 6;
                else if (plotinfro.DisplayMode == "rho")
                    DisplayType = 7;
                else if (plotinfro.DisplayMode == "cableloss")
                    DisplayType = 8;
            }

            // The new array receives the field values of d, so the clamping below changes ds and
            // never writes to d.
            ds =new _DataSource[d.Length];
            for (int i = 0; i < ds.Length; i++)
            {
                ds[i].Frequency = d[i].Frequency;
                ds[i].Magitude = d[i].Magitude;
                ds[i].Phase = d[i].Phase;
                ds[i].real = d[i].real;
                ds[i].image = d[i].image;
            }
            // Clamp ranges per mode: Return Loss -60..0 dB, VSWR 1..65.53, Rho 0..1, frequency
            // Cable Loss -30..0 dB. DisplayType 4 and 8 are left unclamped.
            if (DisplayType == 0 || DisplayType == 5)   //returnloss
            {
                for (int i = 0; i < ds.Length; i++)
                {
                    if (ds[i].Magitude < -60)
                    {
                        ds[i].Magitude = -60;
                    }
                    else if (ds[i].Magitude > 0)
                    {
                        ds[i].Magitude = 0;
                    }
                }
            }
            else if (DisplayType == 1 || DisplayType == 6)  //vswr
            {
                for (int i = 0; i < ds.Length; i++)
                {
                    if (ds[i].Magitude > 65.53f)
                    {
                        ds[i].Magitude = 65.53f;
                    }
                    else if (ds[i].Magitude < 1)
                    {
                        ds[i].Magitude = 1f;
                    }
                }
            }
            else if (DisplayType == 2 || DisplayType == 7)  //rho
            {
                for (int i = 0; i < ds.Length; i++)
                {
                    if (ds[i].Magitude > 1)
                    {
                        ds[i].Magitude = 1;
                    }
                    else if (ds[i].Magitude < 0)
                    {
                        ds[i].Magitude = 0;
                    }
                }
            }
            else if (DisplayType == 3)  //CL
            {
                for (int i = 0; i < ds.Length; i++)
                {
                    if (ds[i].Magitude < -30)
                    {
                        ds[i].Magitude = -30;
                    }
                    else if (ds[i].Magitude > 0)
                    {
                        ds[i].Magitude = 0;
                    }
                }
            }
            // Requires at least one sample; an empty d fails at ds[0]. For magnitudes -12, -3 and
            // -20 the scan gives Max -3 and Min -20.
            Max = Min = ds[0].Magitude;
            for (int i = 0; i < ds.Length; i++)
            {
                if (ds[i].Magitude > Max)
                    Max = ds[i].Magitude;
                else if (ds[i].Magitude < Min)
                    Min = ds[i].Magitude;
            }
            // Computed on the clamped magnitudes and stored in both copies before PlotInformations
            // is built from PlotInfro.
            PlotInfro.AverageCableLoss = GetAvgCableLoss();
            infoStruct.AverageCableLoss=PlotInfro.AverageCableLoss;
            // The x range runs from the first to the last sample, so ds is treated as sorted by
            // ascending Frequency.
            mb = new MBound(ds[0].Frequency, ds[ds.Length - 1].Frequency, Min, Max);

            // When every sample has the same frequency, or there is only one sample, frequencies
            // are replaced by 1..n so that the x span is not zero. For example, three samples at
            // 100 become 1, 2 and 3, and mb runs from 1 to 3.
            if (mb.first == mb.last)
            {
                for (int i = 0; i < ds.Length; i++)
                {
                    ds[i].Frequency = i + 1;
                }
                mb.first = ds[0].Frequency;
                mb.last = ds[ds.Length - 1].Frequency;
            }
            // False when the data do not fit inside the stored bounds. The magnitude axis then
            // widens to cover both ranges, and each marker and limit is turned back into a value
            // on the stored range and re-expressed on mb. Example: marker 0.5 on stored 100..200
            // is 150; on data 100..300 it becomes (150-100)/200 = 0.25.
            if (MBCompare(mb, a) == false)
            {
                Max = Math.Max(mb.max, a.max);
                Min = Math.Min(mb.min, a.min);

                mb.max = Max;   //current max
                mb.min = Min;

                for (int i = 0; i < Xcoordinate.Length; i++)
                {
                    Xcoordinate[i] = Xcoordinate[i] * (a.last - a.first) + a.first;
                    // Rounded to six decimals. X fractions are not clamped here; they may be
                    // outside 0..1 when the stored range reaches past the data.
                    Xcoordinate[i] = (float)Math.Round((double)(Xcoordinate[i] - mb.first) / (mb.last - mb.first), 6);
                }
                for (int i = 0; i < Ycoordinate.Length; i++)
                {
                    Ycoordinate[i] = Ycoordinate[i] * (a.max - a.min) + a.min;
                    // Example: limit 0.5 on stored -40..0 is -20; on mb -50..0 it becomes
                    // (-20+50)/50 = 0.6. The result is clamped to 0..1 below.
                    Ycoordinate[i] = (Ycoordinate[i] - mb.min) / (mb.max - mb.min);
                    if (Ycoordinate[i] > 1)
                        Ycoordinate[i] = 1;
                    else if (Ycoordinate[i] < 0)
                        Ycoordinate[i] = 0;
                    Ycoordinate[i] = (float)Math.Round(Ycoordinate[i], 6);
                }


                // Both copies get the re-based fractions so that a later comparison in FormClosing
                // does not treat the re-basing alone as a user change.
                infoStruct.Marker1Value = Xcoordinate[0];
                infoStruct.Marker2Value = Xcoordinate[1];
                infoStruct.Marker3Value = Xcoordinate[2];
                infoStruct.Marker4Value = Xcoordinate[3];
                infoStruct.Marker5Value = Xcoordinate[4];
                infoStruct.Marker6Value = Xcoordinate[5];
                infoStruct.SigLimitValue = Ycoordinate[0];
                infoStruct.SigLimitValue1 = Ycoordinate[1];

                //for storage plot
                PlotInfro.Marker1Value = Xcoordinate[0];
                PlotInfro.Marker2Value = Xcoordinate[1];
                PlotInfro.Marker3Value = Xcoordinate[2];
                PlotInfro.Marker4Value = Xcoordinate[3];
                PlotInfro.Marker5Value = Xcoordinate[4];
                PlotInfro.Marker6Value = Xcoordinate[5];
                PlotInfro.SigLimitValue = Ycoordinate[0];
                PlotInfro.SigLimitValue1 = Ycoordinate[1];


                
            }
            else
            {
              
                
                // The data fit inside the stored bounds, so the stored magnitude range becomes the
                // y axis, keeping the saved vertical scale; the x axis stays the data span.
                Min= plotinfro.zMagitudeRange1 ;
                Max= plotinfro.zMagitudeRange2 ;

                mb.max = Max;
                mb.min = Min;
                
            }
            // Starting point for OnUndoZoom until the first PlotDrawing snapshot replaces it.
            cXcoordinate = new float[Xcoordinate.Length];
            for (int i = 0; i < cXcoordinate.Length; i++)
            {
                cXcoordinate[i] = Xcoordinate[i];
            }
            cYcoordinate = new float[2];
            cYcoordinate[0] = Ycoordinate[0];
            cYcoordinate[1] = Ycoordinate[1];


            // A flat trace would give a zero-height axis, so the range is widened by 1 on each
            // side: a flat -10 becomes -11..-9. The widened values go into the two InfoStruct
            // copies below.
            if (Min == Max)
            {
                Max++; Min--;
            }
              
                infoStruct.zMagitudeRange1 = Min;
                infoStruct.zMagitudeRange2 = Max;
                infoStruct.FrequencyRangeF1 = mb.first;
                infoStruct.FrequencyRangeF2 = mb.last;
                PlotInfro.zMagitudeRange1 = Min;
                PlotInfro.zMagitudeRange2 = Max;
                PlotInfro.FrequencyRangeF1 = mb.first;
                PlotInfro.FrequencyRangeF2 = mb.last;

          



            // Six delta-marker entries copied from the numbered zDeltaMarker fields.
            DMI = new DeltaMarkerInfro[6];
            DMI[0].flag = plotinfro.zDeltaMarker1Flag;
            DMI[0].FrontIndex = plotinfro.zDeltaMarker1FrontIndex;
            DMI[0].BackIndex = plotinfro.zDeltaMarker1BackIndex;

            DMI[1].flag = plotinfro.zDeltaMarker2Flag;
            DMI[1].FrontIndex = plotinfro.zDeltaMarker2FrontIndex;
            DMI[1].BackIndex = plotinfro.zDeltaMarker2BackIndex;

            DMI[2].flag = plotinfro.zDeltaMarker3Flag;
            DMI[2].FrontIndex = plotinfro.zDeltaMarker3FrontIndex;
            DMI[2].BackIndex = plotinfro.zDeltaMarker3BackIndex;

            DMI[3].flag = plotinfro.zDeltaMarker4Flag;
            DMI[3].FrontIndex = plotinfro.zDeltaMarker4FrontIndex;
            DMI[3].BackIndex = plotinfro.zDeltaMarker4BackIndex;

            DMI[4].flag = plotinfro.zDeltaMarker5Flag;
            DMI[4].FrontIndex = plotinfro.zDeltaMarker5FrontIndex;
            DMI[4].BackIndex = plotinfro.zDeltaMarker5BackIndex;

            DMI[5].flag = plotinfro.zDeltaMarker6Flag;
            DMI[5].FrontIndex = plotinfro.zDeltaMarker6FrontIndex;
            DMI[5].BackIndex = plotinfro.zDeltaMarker6BackIndex;

            string header=string.Empty;
            string unit = "";
            string cw = "";
            string calstatus = "";
            // The header line shows the title only when it differs from the test pattern name;
            // otherwise it stays empty.
            if (!plotinfro.TestPattern.Equals(plotinfro.zMtitle))
                header = plotinfro.zMtitle;
            // zUnit true means feet. The same flag drives the x unit in ShowDotValue and the unit
            // conversions.
            if (plotinfro.zUnit)
                unit = " ft";
            else
                unit = " m";
            if (Convert.ToBoolean(plotinfro.CW))
                cw = "ON";
            else
                cw = "OFF";
            if (plotinfro.CALStarus)
                calstatus = "ON";
            else
                calstatus = "OFF";
            // The start and stop entries come from d, the input array, rounded to three decimals,
            // so they show the original frequencies even when ds was renumbered 1..n above.
            PlotInformations = new string[15] {		PlotInfro.TestDate,           //plot date
                                        PlotInfro.TestTime,					        //plot time   
                                        PlotInfro.Resolution.ToString(),                        //sweep pounts
                                        calstatus,                                   //CAL ON or OFF
                                        PlotInfro.FirmwareVersion,                  //firmware version
                                        PlotInfro.SN,                               //serial number
                                        PlotInfro.Velocity.ToString(),
                                        PlotInfro.InsertLoss.ToString(),						
                                        PlotInfro.AverageCableLoss.ToString(),
                                        header,
                                        unit,
                                        cw,                                   //CW mode
                                        Convert.ToString(Math.Round(d[0].Frequency,3)),//start frequency
                                        Convert.ToString(Math.Round(d[d.Length-1].Frequency,3)),
                                        PlotInfro.Pre.Trim()};
            // Distance traces only. An unmatched window name leaves WinType at the 0 set earlier,
            // and DisplayType 8 leaves DotFormat at 0.
            if (DisplayType > 4)
            {
                if (plotinfro.Windows.Equals("Rectangular Window"))
                    WinType = 1;
                else if (plotinfro.Windows.Equals("Hamming Window"))
                    WinType = 2;
                else if (plotinfro.Windows.Equals("3-Sample-Blackman Window"))
                    WinType = 3;
                else if (plotinfro.Windows.Equals("4-Sample-Blackman Window"))
                    WinType = 4;
                else if (plotinfro.Windows.Equals(""))
                    WinType = 5;
                if (DisplayType == 5)
                    DotFormat = 0;
                else if (DisplayType == 6)
                    DotFormat = 1;
                else if (DisplayType == 7)
                    DotFormat = 2;
            }
        }
        /// <summary>
        /// This method tests if two float variables are equal
        /// </summary>
        /// <param name="a">float data one</param>
        /// <param name="b">float data two</param>
        /// <returns>if arbitrary is for test if two data are equal</returns>
        private bool Sequals(float a, float b)
        {
            if (a == b)
                return true;
            else
            {
                // Values of the same sign that are not equal count as equal when the smaller
                // divided by the larger exceeds 0.9999. Example: 999.95 and 1000 give 0.99995, so
                // the result is true.
                float Max = Math.Max(a, b);
                float Min = Math.Min(a, b);

                if (Max != 0)
                {
                    if (Min != 0)
                    {
                        if ((Min / Max) > 0.9999)
                            return true;
                        else
                            return false;
                    }
                    else
                    {
                        // When the smaller value is exactly zero, the larger one must be at most
                        // 0.0001. For example, 0 and 0.00005 are equal.
                        if (Max > 0.0001)
                            return false;
                        return true;
                    }
                }
                else
                {
                    // Max is zero here, so both values are at most zero, and the test is an
                    // absolute difference below 0.0001.
                    if (Max - Min < 0.0001)
                        return true;
                    else
                        return false;
                }
            }
        }
        /// <summary>
        /// This method tests if one MBound created is abided into another
        /// </summary>
        /// <param name="A">MBound one</param>
        /// <param name="B">MBound two</param>
        /// <returns>compare two MBound</returns>
        private bool MBCompare(MBound A, MBound B)
        {
            // Counts the four edge tests and returns true only when all pass, that is, when A lies
            // inside B on both axes; a shared edge counts as inside. Example: A 100..200, -30..-5
            // inside B 50..250, -40..0 gives true; raising A.max to 2 gives false.
            short count = 0;
            if (A.last <= B.last)
                count++;
            if (A.first >= B.first)
                count++;
            if (A.max <= B.max)
                count++;
            if (A.min >= B.min)
                count++;
            if (count == 4)
                return true;
            else
                return false;
        }

        /// <summary>
        /// This method make the specific point data displayed
        /// </summary>
        /// <param name="ds">the data source stored in ram</param>
        /// <param name="x">the x coordinate of bufferd image</param>
        /// <param name="displaytype">the displaymode of plot</param>
        /// <returns>the point data values</returns>
        private string ShowDotValue(_DataSource[] ds, int x, int displaytype)
        {
            // Covers DisplayType 0 to 7; 8 returns an empty string.
            if (displaytype >= 0 && displaytype < 8)  //make sure when frequency or distance to fault
            {
                // Turns the pixel column into an axis value: the plot area starts at Width/12 and
                // spans 7/8 of the width. With width 960 the area runs from 80 to 920, so x = 500
                // gives (500-80)/840 = 0.5, which is 200 on mb 100..300.
                float X = (x - pictureBox1.Width / 12.0f) / (pictureBox1.Width * 7 / 8.0f) * (mb.last - mb.first) + mb.first;
                string xunit = "";
                string yunit = "";
                // Types 0 to 3 show MHz; 4 to 7 show feet or metres from zUnit. Only types 0, 3
                // and 5 get a dB unit on the magnitude.
                if (displaytype < 4)
                    xunit = " MHz";
                else
                {
                    if (infoStruct.zUnit == true)
                        xunit = " ft";
                    else
                        xunit = " m";
                }

                if (displaytype == 0 || displaytype == 3 || displaytype == 5)
                {
                    yunit = " dB";
                }
                int head = 0;
                int foot = ds.Length - 1;
                int midle = 0;
                int j = 0;
                float offset;
                // Binary search over the frequencies, which must be ascending. An exact match
                // returns at once; otherwise midle is left at the last index probed.
                while (head <= foot)
                {
                    midle = (head + foot) / 2;
                    if (ds[midle].Frequency == X)
                        return ds[midle].Magitude + "  ," + ds[midle].Frequency + xunit;
                    else
                    {
                        if (ds[midle].Frequency > X)
                            foot = midle - 1;
                        else
                            head = midle + 1;
                    }
                }
                // The last probe may be one step from the nearest sample, so the neighbours on
                // both sides are compared and j ends on the closest of the three, with bounds
                // checks at both ends of ds.
                offset = Math.Abs(ds[midle].Frequency - X);
                j = midle;
                if (midle >= 1 && offset > Math.Abs(ds[midle - 1].Frequency - X))
                {
                    offset = Math.Abs(ds[midle - 1].Frequency - X);
                    j = midle - 1;
                }
                if (midle < ds.Length - 1 && offset > Math.Abs(ds[midle + 1].Frequency - X))
                {
                    j = midle + 1;
                }

                return ds[j].Magitude + yunit + "  , " + ds[j].Frequency + xunit;
            }
            else
                return string.Empty;
        }

        /// <summary>
        /// This method draws all kines of plots for single plot
        /// </summary>
        /// <param name="x">float array of X coordinates that is moved</param>
        /// <param name="y">float array of Y coordinates that is moved</param>
        private void PlotDrawing(float[] x, float[] y, MBound mb)
        {
            // The previous image is disposed before the new one replaces it, so repeated redraws
            // do not keep old bitmaps alive.
            if (bmp != null)
                bmp.Dispose();
            bmp = new Bitmap(pictureBox1.Width, pictureBox1.Height);
            ChartDrawing cd = new ChartDrawing(pictureBox1, ref bmp);
            cd.DrawGeneralPlots(ds, DisplayType, MarkerOnOff, x, y,mb, mlimit, DMI, PlotInformations,WinType,DotFormat);
            
            pictureBox1.Image = bmp;
            // While no zoom is active, the snapshot copies the fields Xcoordinate and Ycoordinate,
            // not the arguments x and y, together with the bounds passed in as mb.
            if (UpdateFlag == 0)
            {
                Xcoordinate.CopyTo(cXcoordinate, 0);
                cYcoordinate[0] = Ycoordinate[0];
                cYcoordinate[1] = Ycoordinate[1];
                
                cmb = mb;
            }
            
        }
        /// <summary>
        /// This method is used to change the coordinates of zoomed mouse 
        /// </summary>
        /// <param name="x">x coordinate of mouse down</param>
        /// <param name="y">y coordinate of mouse down</param>
        /// <param name="x1">x coordinate of mouse up</param>
        /// <param name="y1">ycoordinate of mouse up</param>
        private void CoordChansfer(int x, int y, int x1, int y1, ref MBound mb)
        {
            // Turns two pixel corners into new bounds. The y value is (2/3*Height - y) /
            // (Height/2) of the span above mb.min, because the plot area runs from Height/6 to
            // 2/3*Height. With height 600, y = 250 gives (400-250)/300 = 0.5 of the span.
            float min1 = 0, max1 = 0;
            float first1 = 0, last1 = 0;

            // The four branches order the corners so that first < last and min < max whichever way
            // the box was dragged. A drag with equal x or equal y matches no branch and gives zero
            // bounds; MouseUp calls this only when both sides exceed 1/24 of the picture box size.
            if (x < x1 && y < y1)
            {
                min1 = (pictureBox1.Height * 2 / 3.0f - y1) / (pictureBox1.Height / 2.0f) * (mb.max - mb.min) + mb.min;
                max1 = (pictureBox1.Height * 2 / 3.0f - y) / (pictureBox1.Height / 2.0f) * (mb.max - mb.min) + mb.min;
                first1 = (x - pictureBox1.Width / 12.0f) / (pictureBox1.Width * 7 / 8.0f) * (mb.last - mb.first) + mb.first;
                last1 = (x1 - pictureBox1.Width / 12.0f) / (pictureBox1.Width * 7 / 8.0f) * (mb.last - mb.first) + mb.first;
            }
            if (x < x1 && y > y1)
            {
                min1 = (pictureBox1.Height*2/3.0f - y) / (pictureBox1.Height / 2.0f) * (mb.max - mb.min) + mb.min;
                max1 = (pictureBox1.Height*2/3.0f - y1) / (pictureBox1.Height / 2.0f) * (mb.max - mb.min) + mb.min;
                first1 = (x - pictureBox1.Width / 12.0f) / (pictureBox1.Width * 7 / 8.0f) * (mb.last - mb.first) + mb.first;
                last1 = (x1 - pictureBox1.Width / 12.0f) / (pictureBox1.Width * 7 / 8.0f) * (mb.last - mb.first) + mb.first;
            }
            if (x > x1 && y > y1)
            {
                min1 = (pictureBox1.Height * 2 / 3.0f - y) / (pictureBox1.Height / 2.0f) * (mb.max - mb.min) + mb.min;
                max1 = (pictureBox1.Height * 2 / 3.0f - y1) / (pictureBox1.Height / 2.0f) * (mb.max - mb.min) + mb.min;
                first1 = (x1 - pictureBox1.Width / 12.0f) / (pictureBox1.Width * 7 / 8.0f) * (mb.last - mb.first) + mb.first;
                last1 = (x - pictureBox1.Width / 12.0f) / (pictureBox1.Width * 7 / 8.0f) * (mb.last - mb.first) + mb.first;
            }
            if (x > x1 && y < y1)
            {
                min1 = (pictureBox1.Height * 2 / 3.0f - y1) / (pictureBox1.Height / 2.0f) * (mb.max - mb.min) + mb.min;
                max1 = (pictureBox1.Height * 2 / 3.0f - y) / (pictureBox1.Height / 2.0f) * (mb.max - mb.min) + mb.min;
                first1 = (x1 - pictureBox1.Width / 12.0f) / (pictureBox1.Width * 7 / 8.0f) * (mb.last - mb.first) + mb.first;
                last1 = (x - pictureBox1.Width / 12.0f) / (pictureBox1.Width * 7 / 8.0f) * (mb.last - mb.first) + mb.first;
            }
            // Written through ref, so the caller's mb becomes the zoomed bounds.
            mb.first = first1;
            mb.last = last1;
            mb.min = min1;
            mb.max = max1;

        }
        /// <summary>
        /// This method draws the bmp for single plot according the current limits coordinate
        /// </summary>
        /// <param name="o">Object's method has been called</param>
        /// <param name="e">uses to transfer message</param>
        private void pictureBox1_SizeChanged(object sender, System.EventArgs e)
        {
            // A minimized or collapsed picture box reports a size of 1 or less; no bitmap is made
            // for it.
            if (pictureBox1.Height > 1 && pictureBox1.Width > 1)
            {
                if (ColorIndex < 1 || ColorIndex > 4)
                    return;
                // When neither dimension changed, DirectionChange keeps its previous value.
                if (!this.Height.Equals(SizeH) && this.Width.Equals(SizeW))   //only scale height changing
                {
                    if (this.Width > this.Height)
                        DirectionChange = 1;
                    else
                        DirectionChange = 2;
                }
                else if (this.Height.Equals(SizeH) && !this.Width.Equals(SizeW))  //only scale width changing
                {
                    if (this.Width > this.Height)
                        DirectionChange = 3;
                    else
                        DirectionChange = 4;
                }
                else if (!this.Width.Equals(SizeW) && !this.Height.Equals(SizeH))
                {
                    if (this.Width > this.Height)
                        DirectionChange = 5;
                    else
                        DirectionChange = 6;
                }
                // Saved so that printing, which may change DirectionChange, can copy it back
                // afterwards.
                IniDirect = DirectionChange;
                SizeW = this.Width;
                SizeH = this.Height;

               
                pictureBox1.Invalidate();
                
                
                // Overlays are drawn directly here. A single trace goes through PlotDrawing, which
                // also refreshes the backups while no zoom is active.
                if (ColorIndex > 1)
                {
                    if (bmp != null)
                        bmp.Dispose();
                    bmp = new Bitmap(pictureBox1.Width, pictureBox1.Height);
                    ChartDrawing cd = new ChartDrawing(pictureBox1, ref bmp);
                    cd.DrawPlotName(FormNames, ColorIndex);
                    cd.DrawOverLayPlots(ds, overplotds1, overplotds2, overplotds3, DisplayType, MarkerOnOff, Xcoordinate, Ycoordinate, mb, mlimit, ColorIndex, DMI, PlotInformations, WinType);
                    pictureBox1.Image = bmp;
                }
                else
                {
                    PlotDrawing(Xcoordinate, Ycoordinate, mb);
                }
            }
        }
        /// <summary>
        /// This method records the location of form at current moment
        /// </summary>
        /// <param name="o">Object's method has been called</param>
        /// <param name="e">uses to transfer message</param>
        private void PlotDisplayingForm_LocationChanged(object sender, System.EventArgs e)
        {
            // Static, so it holds the position of whichever plot form moved last. The overlay code
            // compares it with each form's own Location.
            Lx = Location.X;
            Ly = Location.Y;
        }
        private void PlotDisplayingForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            
                // Writes the current markers, limits, bounds and mode into infoStruct, so the
                // comparison below sees any change made since PlotInfro was last updated.
                UpdatePlotInformation(ref infoStruct);

            // Asks only in auto-capture mode, and only when the title is not an existing file or,
            // for a single trace, when PlotInfro differs from infoStruct as Equals reports.
            if((!File.Exists(this.Text) || (!PlotInfro.Equals(infoStruct) && ColorIndex == 1)) && AutoCapMode==true)
                {
                    string captionmessage = "";
                    if (!File.Exists(this.Text))
                    {
                        captionmessage = "Save plot?";
                    }
                    else
                    {
                        captionmessage = "Content changed, save changes?";
                    }

                    DialogResult result = MessageBox.Show(this, captionmessage, this.Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                    if (result == DialogResult.Yes)
                    {
                        GraphicsController g = new GraphicsController();
                        UpdatePlotInformation(ref infoStruct);

                        UpdatePlotInformation(ref PlotInfro);
                        // A file that does not exist, or one that is not a .trc file, goes through
                        // Save As instead of being overwritten. Cancelling Save As keeps the form
                        // open, as Cancel does.
                        if (!File.Exists(this.Text) || !Path.GetExtension(this.Text).Equals(".trc"))
                        {
                            // GraphicsController.FileSaveFlag reports whether the Save As dialog
                            // completed.
                            g.SaveFileAs(ds, infoStruct, DeviceFile);
                            if (!GraphicsController.FileSaveFlag)
                            {
                                e.Cancel = true;
                                // Counted on the main form, which by the name counts cancelled
                                // closes.
                                Mainform.Cancel += 1;
                                return;
                            }
                        }
                        else
                        {
                            g.SaveFile(ds, this.Text, infoStruct, DeviceFile);
                        }
                        // Sent after a save, after "No" and when no prompt is shown, but not after
                        // Cancel or a failed Save As.
                        MessageEvent.UpdateEvent.Instance().SendMessage();
                    }
                    else if (result == DialogResult.No)
                    {
                        MessageEvent.UpdateEvent.Instance().SendMessage();
                    }
                    else if (result == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                        Mainform.Cancel += 1;
                    }
                }
                else
                {
                    MessageEvent.UpdateEvent.Instance().SendMessage();
                }
            
        }
        /// <summary>
        /// This method make the values of ds as different type from the intial ds
        /// </summary>
        /// <param name="ds">the data source</param>
        /// <param name="index">the convert type</param>
        private void ChangeDataToDifferentType(ref _DataSource[] ds, int index, bool Tr)
        {
           
            // The switch is on the current DisplayType and index is the target mode 0 to 3. Both
            // the magnitudes and PlotInfro's stored range go through the same formula and clamp.
            // DisplayType must still hold the old mode here; it is changed only at the end when Tr
            // is true.
            switch (DisplayType)    //the initial type
            {
                case 0:     //RL--VSWR,Rho,CL
                    if (index == 1)
                    {
                        for (int i = 0; i < ds.Length; i++)
                        {
                            // Return Loss to VSWR: rho = 10^(RL/20), VSWR = (1+rho)/(1-rho).
                            // Example: -20 dB gives rho 0.1 and VSWR 1.1/0.9 = 1.222. Results are
                            // clamped to 1..65.53.
                            ds[i].Magitude = (float)((1 + Math.Pow(10, ds[i].Magitude / 20)) / (1 - Math.Pow(10, ds[i].Magitude / 20)));
                            if (ds[i].Magitude < 1)
                            {
                                ds[i].Magitude = 1f;
                            }
                            else if (ds[i].Magitude > 65.53)
                            {
                                ds[i].Magitude = 65.53f;
                            }
                        }
                        PlotInfro.zMagitudeRange1 = (float)((1 + Math.Pow(10, PlotInfro.zMagitudeRange1 / 20)) / (1 - Math.Pow(10, PlotInfro.zMagitudeRange1 / 20)));
                        PlotInfro.zMagitudeRange2 = (float)((1 + Math.Pow(10, PlotInfro.zMagitudeRange2 / 20)) / (1 - Math.Pow(10, PlotInfro.zMagitudeRange2 / 20)));

                        PlotInfro.zMagitudeRange1 = PlotInfro.zMagitudeRange1 < 1 ? 1 : PlotInfro.zMagitudeRange1;
                        PlotInfro.zMagitudeRange1 = PlotInfro.zMagitudeRange1 > 65.53 ? 65.53f : PlotInfro.zMagitudeRange1;

                        PlotInfro.zMagitudeRange2 = PlotInfro.zMagitudeRange2 < 1 ? 1 : PlotInfro.zMagitudeRange2;
                        PlotInfro.zMagitudeRange2 = PlotInfro.zMagitudeRange2 > 65.53 ? 65.53f : PlotInfro.zMagitudeRange2;
                    }
                    else if (index == 2)
                    {
                        for (int i = 0; i < ds.Length; i++)
                        {
                            // Return Loss to Rho: 10^(RL/20), so -20 dB gives 0.1. Results are
                            // clamped to 0..1.
                            ds[i].Magitude = (float)Math.Pow(10, ds[i].Magitude / 20);
                            if (ds[i].Magitude > 1)
                            {
                                ds[i].Magitude = 1f;
                            }
                            else if (ds[i].Magitude < 0)
                            {
                                ds[i].Magitude = 0f;
                            }
                        }
                        PlotInfro.zMagitudeRange1 = (float)Math.Pow(10, PlotInfro.zMagitudeRange1 / 20);
                        PlotInfro.zMagitudeRange2 = (float)Math.Pow(10, PlotInfro.zMagitudeRange2 / 20);
                        PlotInfro.zMagitudeRange1 = PlotInfro.zMagitudeRange1 < 0 ? 0 : PlotInfro.zMagitudeRange1;
                        PlotInfro.zMagitudeRange1 = PlotInfro.zMagitudeRange1 > 1 ? 1 : PlotInfro.zMagitudeRange1;

                        PlotInfro.zMagitudeRange2 = PlotInfro.zMagitudeRange2 < 0 ? 0 : PlotInfro.zMagitudeRange2;
                        PlotInfro.zMagitudeRange2 = PlotInfro.zMagitudeRange2 > 1 ? 1 : PlotInfro.zMagitudeRange2;

                    }
                    else if (index == 3)
                    {
                        for (int i = 0; i < ds.Length; i++)
                        {
                            // Return Loss to Cable Loss halves the dB value, so -20 becomes -10.
                            // No clamp is applied.
                            ds[i].Magitude = ds[i].Magitude / 2f;
                        }
                        PlotInfro.zMagitudeRange1 = PlotInfro.zMagitudeRange1 / 2f;
                        PlotInfro.zMagitudeRange2 = PlotInfro.zMagitudeRange2 / 2f;
                    }
                    break;
                case 1:     //VSWR--RL,Rho,CL
                    if (index == 0)
                    {
                        for (int i = 0; i < ds.Length; i++)
                        {
                            // Math.Abs keeps the log argument positive. VSWR at exactly 1 gives
                            // log10(0) = -infinity dB, so the value is held at the -60 dB floor.
                            ds[i].Magitude = (float)(20 * Math.Log10(Math.Abs((ds[i].Magitude - 1) / (1 + ds[i].Magitude))));
                            if (ds[i].Magitude < -60)
                            {
                                ds[i].Magitude = -60f;
                            }
                        }
                        PlotInfro.zMagitudeRange1 = (float)(20 * Math.Log10(Math.Abs((PlotInfro.zMagitudeRange1 - 1) / (1 + PlotInfro.zMagitudeRange1))));
                        PlotInfro.zMagitudeRange1 = PlotInfro.zMagitudeRange1 < -60 ? -60 : PlotInfro.zMagitudeRange1;
                        PlotInfro.zMagitudeRange2 = (float)(20 * Math.Log10(Math.Abs((PlotInfro.zMagitudeRange2 - 1) / (1 + PlotInfro.zMagitudeRange2))));
                    }
                    else if (index == 2)
                    {
                        for (int i = 0; i < ds.Length; i++)
                        {
                            // VSWR to Rho: (V-1)/(V+1), so 1.222 gives 0.1. Results are clamped to
                            // 0..1.
                            ds[i].Magitude = (ds[i].Magitude - 1) / (1 + ds[i].Magitude);
                            if (ds[i].Magitude > 1)
                            {
                                ds[i].Magitude = 1f;
                            }
                            else if (ds[i].Magitude < 0)
                            {
                                ds[i].Magitude = 0f;
                            }
                        }
                        PlotInfro.zMagitudeRange1 = (float)(PlotInfro.zMagitudeRange1 - 1) / (1 + PlotInfro.zMagitudeRange1);
                        PlotInfro.zMagitudeRange2 = (float)(PlotInfro.zMagitudeRange2 - 1) / (1 + PlotInfro.zMagitudeRange2);
                        PlotInfro.zMagitudeRange1 = PlotInfro.zMagitudeRange1 < 0 ? 0 : PlotInfro.zMagitudeRange1;
                        PlotInfro.zMagitudeRange1 = PlotInfro.zMagitudeRange1 > 1 ? 1 : PlotInfro.zMagitudeRange1;

                        PlotInfro.zMagitudeRange2 = PlotInfro.zMagitudeRange2 < 0 ? 0 : PlotInfro.zMagitudeRange2;
                        PlotInfro.zMagitudeRange2 = PlotInfro.zMagitudeRange2 > 1 ? 1 : PlotInfro.zMagitudeRange2;
                    }
                    else if (index == 3)
                    {
                        for (int i = 0; i < ds.Length; i++)
                        {
                            // VSWR to Cable Loss uses 10*log10 instead of 20*log10, giving half
                            // the Return Loss: 1.222 gives -10 dB. Results are floored at -30.
                            ds[i].Magitude = (float)(10 * Math.Log10(Math.Abs((ds[i].Magitude - 1) / (1 + ds[i].Magitude))));
                            if (ds[i].Magitude < -30)
                            {
                                ds[i].Magitude = -30f;
                            }
                        }
                        PlotInfro.zMagitudeRange1 = (float)(10 * Math.Log10(Math.Abs((PlotInfro.zMagitudeRange1 - 1) / (1 + PlotInfro.zMagitudeRange1))));
                        PlotInfro.zMagitudeRange1 = PlotInfro.zMagitudeRange1 < -30 ? -30 : PlotInfro.zMagitudeRange1;
                        PlotInfro.zMagitudeRange2 = (float)(10 * Math.Log10(Math.Abs((PlotInfro.zMagitudeRange2 - 1) / (1 + PlotInfro.zMagitudeRange2))));
                    }
                    break;
                case 2:     //Rho--RL,VSWR,CL
                    if (index == 0)
                    {
                        for (int i = 0; i < ds.Length; i++)
                        {
                            // Rho to Return Loss: 20*log10(rho), so 0.1 gives -20 dB. A rho of 0
                            // gives negative infinity, and this branch has no floor.
                            ds[i].Magitude = (float)(20 * Math.Log10(ds[i].Magitude));
                        }
                        PlotInfro.zMagitudeRange1 = (float)(20 * Math.Log10(PlotInfro.zMagitudeRange1));
                        PlotInfro.zMagitudeRange2 = (float)(20 * Math.Log10(PlotInfro.zMagitudeRange2));
                    }
                    else if (index == 1)
                    {
                        for (int i = 0; i < ds.Length; i++)
                        {
                            // Rho to VSWR: (1+rho)/(1-rho). A rho of exactly 1 divides by zero in
                            // float, gives positive infinity and is clamped to 65.53.
                            ds[i].Magitude = (1 + ds[i].Magitude) / (1 - ds[i].Magitude);
                            if (ds[i].Magitude < 1)
                            {
                                ds[i].Magitude = 1f;
                            }
                            else if (ds[i].Magitude > 65.53f)
                            {
                                ds[i].Magitude = 65.53f;
                            }
                        }
                        PlotInfro.zMagitudeRange1 = (1 + PlotInfro.zMagitudeRange1) / (1 - PlotInfro.zMagitudeRange1);
                        PlotInfro.zMagitudeRange2 = (1 + PlotInfro.zMagitudeRange2) / (1 - PlotInfro.zMagitudeRange2);
                        PlotInfro.zMagitudeRange1 = PlotInfro.zMagitudeRange1 < 1 ? 1 : PlotInfro.zMagitudeRange1;
                        PlotInfro.zMagitudeRange1 = PlotInfro.zMagitudeRange1 > 65.53 ? 65.53f : PlotInfro.zMagitudeRange1;

                        PlotInfro.zMagitudeRange2 = PlotInfro.zMagitudeRange2 < 1 ? 1 : PlotInfro.zMagitudeRange2;
                        PlotInfro.zMagitudeRange2 = PlotInfro.zMagitudeRange2 > 65.53 ? 65.53f : PlotInfro.zMagitudeRange2;
                    }
                    else if (index == 3)
                    {
                        for (int i = 0; i < ds.Length; i++)
                        {
                            // Rho to Cable Loss: 10*log10(rho), so 0.1 gives -10 dB.
                            ds[i].Magitude = (float)(10 * Math.Log10(ds[i].Magitude));
                        }
                        PlotInfro.zMagitudeRange1 = (float)(10 * Math.Log10(PlotInfro.zMagitudeRange1));
                        PlotInfro.zMagitudeRange2 = (float)(10 * Math.Log10(PlotInfro.zMagitudeRange2));
                    }
                    break;
                case 3:     //CL--RL,VSWR,Rho
                    if (index == 0)
                    {
                        for (int i = 0; i < ds.Length; i++)
                        {
                            // Cable Loss to Return Loss doubles the dB value, so -10 becomes -20.
                            ds[i].Magitude = ds[i].Magitude * 2f;
                        }
                        PlotInfro.zMagitudeRange1 = PlotInfro.zMagitudeRange1*2f;
                        PlotInfro.zMagitudeRange2 = PlotInfro.zMagitudeRange2*2f;
                    }
                    else if (index == 1)
                    {
                        for (int i = 0; i < ds.Length; i++)
                        {
                            // Cable Loss to VSWR uses 10^(CL/10) as rho, so -10 dB gives rho 0.1
                            // and VSWR 1.222.
                            ds[i].Magitude = (float)((1 + Math.Pow(10, ds[i].Magitude / 10)) / (1 - Math.Pow(10, ds[i].Magitude / 10)));
                            if (ds[i].Magitude < 1)
                            {
                                ds[i].Magitude = 1f;
                            }
                            else if (ds[i].Magitude > 65.53f)
                            {
                                ds[i].Magitude = 65.53f;
                            }
                        }
                        PlotInfro.zMagitudeRange1 = (float)((1 + Math.Pow(10, PlotInfro.zMagitudeRange1 / 10)) / (1 - Math.Pow(10, PlotInfro.zMagitudeRange1 / 10)));
                        PlotInfro.zMagitudeRange2 = (float)((1 + Math.Pow(10, PlotInfro.zMagitudeRange2 / 10)) / (1 - Math.Pow(10, PlotInfro.zMagitudeRange2 / 10)));

                        PlotInfro.zMagitudeRange1 = PlotInfro.zMagitudeRange1 < 1 ? 1 : PlotInfro.zMagitudeRange1;
                        PlotInfro.zMagitudeRange1 = PlotInfro.zMagitudeRange1 > 65.53 ? 65.53f : PlotInfro.zMagitudeRange1;

                        PlotInfro.zMagitudeRange2 = PlotInfro.zMagitudeRange2 < 1 ? 1 : PlotInfro.zMagitudeRange2;
                        PlotInfro.zMagitudeRange2 = PlotInfro.zMagitudeRange2 > 65.53 ? 65.53f : PlotInfro.zMagitudeRange2;
                    }
                    else if (index == 2)
                    {
                        for (int i = 0; i < ds.Length; i++)
                        {
                            // Cable Loss to Rho: 10^(CL/10), so -10 dB gives 0.1. Results are
                            // clamped to 0..1.
                            ds[i].Magitude = (float)Math.Pow(10, ds[i].Magitude / 10);
                            if (ds[i].Magitude > 1)
                            {
                                ds[i].Magitude = 1f;
                            }
                            else if (ds[i].Magitude < 0)
                            {
                                ds[i].Magitude = 0f;
                            }
                        }
                        PlotInfro.zMagitudeRange1 = (float)Math.Pow(10, PlotInfro.zMagitudeRange1 / 10);
                        PlotInfro.zMagitudeRange2 = (float)Math.Pow(10, PlotInfro.zMagitudeRange2 / 10);
                        PlotInfro.zMagitudeRange1 = PlotInfro.zMagitudeRange1 < 0 ? 0 : PlotInfro.zMagitudeRange1;
                        PlotInfro.zMagitudeRange1 = PlotInfro.zMagitudeRange1 > 1 ? 1 : PlotInfro.zMagitudeRange1;

                        PlotInfro.zMagitudeRange2 = PlotInfro.zMagitudeRange2 < 0 ? 0 : PlotInfro.zMagitudeRange2;
                        PlotInfro.zMagitudeRange2 = PlotInfro.zMagitudeRange2 > 1 ? 1 : PlotInfro.zMagitudeRange2;
                    }
                    break;
            }
            // Overlay conversion passes false and sets DisplayType itself only after every array
            // has been converted, because each call reads DisplayType as the source mode.
            if (Tr == true)
            {
                DisplayType = index;
                switch (index)
                {
                    case 0:
                        infoStruct.TestPattern = "Return Loss";
                        PlotInfro.TestPattern = "Return Loss";
                        PlotInfro.DisplayMode = "returnloss";
                        break;
                    case 1:
                        infoStruct.TestPattern = "VSWR";
                        PlotInfro.TestPattern = "VSWR";
                        PlotInfro.DisplayMode = "vswr";
                        break;
                    case 2:
                        infoStruct.TestPattern = "Rho";
                        PlotInfro.TestPattern = "Rho";
                        PlotInfro.DisplayMode = "rho";
                        break;
                    case 3:
                        infoStruct.TestPattern = "Cable Loss";
                        PlotInfro.TestPattern = "Cable Loss";
                        PlotInfro.DisplayMode = "cableloss";
                        break;
                }
            }
        }
        /// <summary>
        /// This method is for distancetofault dotformate converted to distancetofault 
        /// </summary>
        /// <param name="ds">the data source</param>
        /// <param name="index">the convert type</param>
        private void ChangeDataToOtherType(ref _DataSource[] ds, int index)
        {
            // Distance counterpart of ChangeDataToDifferentType, keyed on DotFormat, which is 0 to
            // 2. It sets DisplayType to 5, 6 or 7 itself; the caller updates DotFormat afterwards.
            // Most branches here have no clamp.
            switch (DotFormat)    //the initial type
            {
                case 0:     //RL--VSWR,RTR
                    if (index == 1)
                    {
                        for (int i = 0; i < ds.Length; i++)
                        {
                            ds[i].Magitude = (float)((1 + Math.Pow(10, ds[i].Magitude / 20)) / (1 - Math.Pow(10, ds[i].Magitude / 20)));
                        }
                        DisplayType = 6;
                        PlotInfro.zMagitudeRange1 = (float)((1 + Math.Pow(10, PlotInfro.zMagitudeRange1 / 20)) / (1 - Math.Pow(10, PlotInfro.zMagitudeRange1 / 20)));
                        PlotInfro.zMagitudeRange2 = (float)((1 + Math.Pow(10, PlotInfro.zMagitudeRange2 / 20)) / (1 - Math.Pow(10, PlotInfro.zMagitudeRange2 / 20)));
                    }
                    else if (index == 2)
                    {
                        for (int i = 0; i < ds.Length; i++)
                        {
                            ds[i].Magitude = (float)Math.Pow(10, ds[i].Magitude / 20);
                        }
                        DisplayType = 7;
                        PlotInfro.zMagitudeRange1 = (float)Math.Pow(10, PlotInfro.zMagitudeRange1 / 20);
                        PlotInfro.zMagitudeRange2 = (float)Math.Pow(10, PlotInfro.zMagitudeRange2 / 20);
                    }
                    break;
                case 1:     //VSWR--RL,RTR
                    if (index == 0)
                    {
                        for (int i = 0; i < ds.Length; i++)
                        {
                            ds[i].Magitude = (float)(20 * Math.Log10(Math.Abs((ds[i].Magitude - 1) / (1 + ds[i].Magitude))));
                            if (ds[i].Magitude < -60)
                            {
                                ds[i].Magitude = -60f;
                            }
                        }
                        DisplayType = 5;
                        PlotInfro.zMagitudeRange1 = (float)(20 * Math.Log10(Math.Abs((PlotInfro.zMagitudeRange1 - 1) / (1 + PlotInfro.zMagitudeRange1))));
                        PlotInfro.zMagitudeRange1 = PlotInfro.zMagitudeRange1 < -60 ? -60 : PlotInfro.zMagitudeRange1;
                        PlotInfro.zMagitudeRange2 = (float)(20 * Math.Log10(Math.Abs((PlotInfro.zMagitudeRange2 - 1) / (1 + PlotInfro.zMagitudeRange2))));
                    }
                    else if (index == 2)
                    {
                        for (int i = 0; i < ds.Length; i++)
                        {
                            // VSWR to Rho with no clamp, so a VSWR below 1 gives a negative rho.
                            ds[i].Magitude = (ds[i].Magitude - 1) / (1 + ds[i].Magitude);
                          
                        }
                        DisplayType = 7;
                        PlotInfro.zMagitudeRange1 = (float)(PlotInfro.zMagitudeRange1 - 1) / (1 + PlotInfro.zMagitudeRange1);
                        PlotInfro.zMagitudeRange2 = (float)(PlotInfro.zMagitudeRange2 - 1) / (1 + PlotInfro.zMagitudeRange2);
                        
                    }
                   break;
                case 2:     //Rho--RL,VSWR,CL
                    if (index == 0)
                    {
                        for (int i = 0; i < ds.Length; i++)
                        {
                            ds[i].Magitude = (float)(20 * Math.Log10(ds[i].Magitude));
                        }
                        DisplayType = 5;
                        PlotInfro.zMagitudeRange1 = (float)(20 * Math.Log10(PlotInfro.zMagitudeRange1));
                        PlotInfro.zMagitudeRange2 = (float)(20 * Math.Log10(PlotInfro.zMagitudeRange2));
                    }
                    else if (index == 1)
                    {
                        for (int i = 0; i < ds.Length; i++)
                        {
                            ds[i].Magitude = (1 + ds[i].Magitude) / (1 - ds[i].Magitude);
                           
                        }
                        DisplayType = 6;
                        PlotInfro.zMagitudeRange1 = (1 + PlotInfro.zMagitudeRange1) / (1 - PlotInfro.zMagitudeRange1);
                        PlotInfro.zMagitudeRange2 = (1 + PlotInfro.zMagitudeRange2) / (1 - PlotInfro.zMagitudeRange2);
                    }
                   
                    break;
            }
        }
        /// <summary>
        /// This method is used to change the data when display change
        /// </summary>
        private void ChangeDataInModes(ref _DataSource[] ds, int index)//from RL VSWR RTR and CL to RL VSWR RTR and CL expect inverse
        {
            // Used on incoming overlay data. The switch is on this form's mode and index is the
            // mode the data arrive in, so each branch converts from index into DisplayType, the
            // reverse direction of ChangeDataToDifferentType.
            switch (DisplayType)    //the initial type
            {
                case 0:     //RL--VSWR,Rho,CL
                    if (index == 1)
                    {
                        for (int i = 0; i < ds.Length; i++)
                        {
                            // Arriving VSWR becomes Return Loss: (V-1)/(V+1) in 20*log10, floored
                            // at -60. For example, 1.222 gives -20 dB.
                            ds[i].Magitude = (float)(20 * Math.Log10(Math.Abs((ds[i].Magitude - 1) / (1 + ds[i].Magitude))));
                            if (ds[i].Magitude < -60)
                            {
                                ds[i].Magitude = -60f;
                            }
                        }
                    }
                    if (index == 2)
                    {
                        for (int i = 0; i < ds.Length; i++)
                        {
                            ds[i].Magitude = (float)(20 * Math.Log10(ds[i].Magitude));
                        }
                    }
                    if (index == 3)
                    {
                        for (int i = 0; i < ds.Length; i++)
                        {
                            // Arriving Cable Loss becomes Return Loss by doubling.
                            ds[i].Magitude = ds[i].Magitude * 2f;
                        }
                    }
                    break;
                case 1:     //VSWR--RL,Rho,CL
                    if (index == 0)
                    {
                        for (int i = 0; i < ds.Length; i++)
                        {
                            // Arriving Return Loss becomes VSWR, so -20 dB gives 1.222. There is
                            // no clamp here.
                            ds[i].Magitude = (float)((1 + Math.Pow(10, ds[i].Magitude / 20)) / (1 - Math.Pow(10, ds[i].Magitude / 20)));
                        }
                    }
                    if (index == 2)
                    {
                        for (int i = 0; i < ds.Length; i++)
                        {
                            // Arriving Rho becomes VSWR: (rho+1)/(1-rho).
                            ds[i].Magitude = (float)(ds[i].Magitude + 1) / (1 - ds[i].Magitude);
                        }
                    }
                    if (index == 3)
                    {
                        for (int i = 0; i < ds.Length; i++)
                        {
                            // Arriving Cable Loss becomes VSWR through 10^(CL/10).
                            ds[i].Magitude = (float)((1 + Math.Pow(10, ds[i].Magitude / 10)) / (1 - Math.Pow(10, ds[i].Magitude / 10)));
                        }
                    }
                    break;
                case 2:     //Rho--RL,VSWR,CL
                    if (index == 0)
                    {
                        for (int i = 0; i < ds.Length; i++)
                        {
                            ds[i].Magitude = (float)Math.Pow(10, ds[i].Magitude / 20);
                        }
                    }
                    if (index == 1)
                    {
                        for (int i = 0; i < ds.Length; i++)
                        {
                            // Arriving VSWR becomes Rho: -(1-V)/(1+V) equals (V-1)/(V+1).
                            ds[i].Magitude = -(float)(1 - ds[i].Magitude) / (1 + ds[i].Magitude);
                        }
                    }
                    if (index == 3)
                    {
                        for (int i = 0; i < ds.Length; i++)
                        {
                            ds[i].Magitude = (float)Math.Pow(10, ds[i].Magitude / 10);
                        }
                    }
                    break;
                case 3:     //CL--RL,VSWR,Rho
                    if (index == 0)
                    {
                        for (int i = 0; i < ds.Length; i++)
                        {
                            // Arriving Return Loss becomes Cable Loss by halving.
                            ds[i].Magitude = ds[i].Magitude / 2f;
                        }
                    }
                    if (index == 1)
                    {
                        for (int i = 0; i < ds.Length; i++)
                        {
                            // Arriving VSWR becomes Cable Loss through 10*log10, floored at -30.
                            ds[i].Magitude = (float)(10 * Math.Log10(Math.Abs((ds[i].Magitude - 1) / (1 + ds[i].Magitude))));
                            if (ds[i].Magitude < -30)
                            {
                                ds[i].Magitude = -30f;
                            }
                        }
                    }
                    if (index == 2)
                    {
                        for (int i = 0; i < ds.Length; i++)
                        {
                            ds[i].Magitude = (float)(10 * Math.Log10(ds[i].Magitude));
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// This method is used to change the data in DTF modes
        /// </summary>
        private void ChangeDataInDTF(ref _DataSource[] ds, int index, bool unit)
        {
            // Distance counterpart of ChangeDataInModes. The switch is on this form's DotFormat
            // and index is the DotFormat of the arriving data.
            switch (DotFormat)    //the initial type
            {
                case 0:     //RL--VSWR,RTR
                    if (index == 1)
                    {
                        for (int i = 0; i < ds.Length; i++)
                        {
                            ds[i].Magitude = (float)(20 * Math.Log10(Math.Abs((ds[i].Magitude - 1) / (1 + ds[i].Magitude))));
                            if (ds[i].Magitude < -60)
                            {
                                ds[i].Magitude = -60f;
                            }
                        }
                    }
                    if (index == 2)
                    {
                        for (int i = 0; i < ds.Length; i++)
                        {
                            ds[i].Magitude = (float)(20 * Math.Log10(ds[i].Magitude));
                        }
                    }
                    break;
                case 1:     //VSWR--RL,RTR
                    if (index == 0)
                    {
                        for (int i = 0; i < ds.Length; i++)
                        {
                            ds[i].Magitude = (float)((1 + Math.Pow(10, ds[i].Magitude / 20)) / (1 - Math.Pow(10, ds[i].Magitude / 20)));
                        }
                    }
                    if (index == 2)
                    {
                        for (int i = 0; i < ds.Length; i++)
                        {
                            ds[i].Magitude = (float)(ds[i].Magitude + 1) / (1 - ds[i].Magitude);
                        }
                    }
                    break;
                case 2:     //Rho--RL,VSWR,CL
                    if (index == 0)
                    {
                        for (int i = 0; i < ds.Length; i++)
                        {
                            ds[i].Magitude = (float)Math.Pow(10, ds[i].Magitude / 20);
                        }
                    }
                    if (index == 1)
                    {
                        for (int i = 0; i < ds.Length; i++)
                        {
                            ds[i].Magitude = -(float)(1 - ds[i].Magitude) / (1 + ds[i].Magitude);
                        }
                    }
                    break;
            }
            // unit is the source's zUnit. Feet data arriving on a metre plot are multiplied by
            // 0.3048, so 100 ft becomes 30.48 m. Metre data arriving on a feet plot are divided,
            // so 30.48 m becomes 100 ft.
            if (infoStruct.zUnit == true)     //initialunit is ft
            {
                if(unit==true)  //notchange
                {
                    ;
                }
                else
                {
                    for (int i = 0; i < ds.Length; i++)
                    {
                        ds[i].Frequency = ds[i].Frequency / 0.3048f;
                    }
                }
            }
            else
            {
                if (unit == false)//notchange
                {
                    ;
                }
                else
                {
                    for (int i = 0; i < ds.Length; i++)
                    {
                        ds[i].Frequency = ds[i].Frequency * 0.3048f;
                    }
                }
            }
        }
        /// <summary>
        /// This method is used to compare whether the current display mode is the same as distance_to_fault type when write DTF
        /// </summary>
        /// <param name="Source">the type which is compared</param>
        /// <param name="destination">the type which is reference</param>
        private bool CompareDisplayModeForDTF(int Source, int destination)
        {
            // Groups the modes as frequency 0 to 3, Smith 4 and distance 5 and above. It returns
            // true only when both values fall in the same group; negative values return false.
            if (Source >= 0 && Source <= 3)
            {
                if (destination >= 0 && destination <= 3)
                    return true;
                else
                    return false;
            }
            else if(Source==4)
            {
                if (destination == 4)
                    return true;
                else
                    return false;
            }
            else if (Source > 4)
            {
                if (destination > 4)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }
        /// <summary>
        /// This method is used to update the plotinfromation
        /// </summary>
        private void UpdatePlotInformation(ref InfoStruct plotinfro)
        {
            // Outside a zoom, the fields themselves are clamped to 0..1, not just the copies
            // written out; while zoomed they are saved as they are.
            if (PlotZoomFlag == false)
            {
                for (int i = 0; i < Xcoordinate.Length; i++)
                {
                    if (Xcoordinate[i] < 0)
                        Xcoordinate[i] = 0;
                    else if (Xcoordinate[i] > 1)
                        Xcoordinate[i] = 1;
                }
                for (int i = 0; i < Ycoordinate.Length; i++)
                {
                    if (Ycoordinate[i] < 0)
                        Ycoordinate[i] = 0;
                    else if (Ycoordinate[i] > 1)
                        Ycoordinate[i] = 1;
                }

            }
            plotinfro.Marker1Value = Xcoordinate[0];
            plotinfro.Marker2Value = Xcoordinate[1];
            plotinfro.Marker3Value = Xcoordinate[2];
            plotinfro.Marker4Value = Xcoordinate[3];
            plotinfro.Marker5Value = Xcoordinate[4];
            plotinfro.Marker6Value = Xcoordinate[5];
            plotinfro.SigLimitValue = Ycoordinate[0];
            plotinfro.SigLimitValue1 = Ycoordinate[1];


            plotinfro.MultLimit1Status = mlimit[0].OnFlag;
            plotinfro.MultLimit1StartX = mlimit[0].sX;
            plotinfro.MultLimit1StartY = mlimit[0].sY;
            plotinfro.MultLimit1StopX = mlimit[0].eX;
            plotinfro.MultLimit1StopY = mlimit[0].eY;

            plotinfro.MultLimit2Status = mlimit[1].OnFlag;
            plotinfro.MultLimit2StartX = mlimit[1].sX;
            plotinfro.MultLimit2StartY = mlimit[1].sY;
            plotinfro.MultLimit2StopX = mlimit[1].eX;
            plotinfro.MultLimit2StopY = mlimit[1].eY;

            plotinfro.MultLimit3Status = mlimit[2].OnFlag;
            plotinfro.MultLimit3StartX = mlimit[2].sX;
            plotinfro.MultLimit3StartY = mlimit[2].sY;
            plotinfro.MultLimit3StopX = mlimit[2].eX;
            plotinfro.MultLimit3StopY = mlimit[2].eY;

            plotinfro.MultLimit4Status = mlimit[3].OnFlag;
            plotinfro.MultLimit4StartX = mlimit[3].sX;
            plotinfro.MultLimit4StartY = mlimit[3].sY;
            plotinfro.MultLimit4StopX = mlimit[3].eX;
            plotinfro.MultLimit4StopY = mlimit[3].eY;

            plotinfro.MultLimit5Status = mlimit[4].OnFlag;
            plotinfro.MultLimit5StartX = mlimit[4].sX;
            plotinfro.MultLimit5StartY = mlimit[4].sY;
            plotinfro.MultLimit5StopX = mlimit[4].eX;
            plotinfro.MultLimit5StopY = mlimit[4].eY;

            plotinfro.MultLimit6Status = mlimit[5].OnFlag;
            plotinfro.MultLimit6StartX = mlimit[5].sX;
            plotinfro.MultLimit6StartY = mlimit[5].sY;
            plotinfro.MultLimit6StopX = mlimit[5].eX;
            plotinfro.MultLimit6StopY = mlimit[5].eY;

            plotinfro.MultLimit7Status = mlimit[6].OnFlag;
            plotinfro.MultLimit7StartX = mlimit[6].sX;
            plotinfro.MultLimit7StartY = mlimit[6].sY;
            plotinfro.MultLimit7StopX = mlimit[6].eX;
            plotinfro.MultLimit7StopY = mlimit[6].eY;

            plotinfro.MultLimit8Status = mlimit[7].OnFlag;
            plotinfro.MultLimit8StartX = mlimit[7].sX;
            plotinfro.MultLimit8StartY = mlimit[7].sY;
            plotinfro.MultLimit8StopX = mlimit[7].eX;
            plotinfro.MultLimit8StopY = mlimit[7].eY;

            plotinfro.MultLimit9Status = mlimit[8].OnFlag;
            plotinfro.MultLimit9StartX = mlimit[8].sX;
            plotinfro.MultLimit9StartY = mlimit[8].sY;
            plotinfro.MultLimit9StopX = mlimit[8].eX;
            plotinfro.MultLimit9StopY = mlimit[8].eY;

            plotinfro.MultLimit10Status = mlimit[9].OnFlag;
            plotinfro.MultLimit10StartX = mlimit[9].sX;
            plotinfro.MultLimit10StartY = mlimit[9].sY;
            plotinfro.MultLimit10StopX = mlimit[9].eX;
            plotinfro.MultLimit10StopY = mlimit[9].eY;

            plotinfro.Marker1Status = MarkerOnOff[0];
            plotinfro.Marker2Status = MarkerOnOff[1];
            plotinfro.Marker3Status = MarkerOnOff[2];
            plotinfro.Marker4Status = MarkerOnOff[3];
            plotinfro.Marker5Status = MarkerOnOff[4];
            plotinfro.Marker6Status = MarkerOnOff[5];
            plotinfro.SigLimitStatus = MarkerOnOff[6];
            plotinfro.SigLimitStatus1 = MarkerOnOff[7];
            // The current view bounds are saved, so a zoomed view is stored as the plot's range
            // and reopens zoomed.
            plotinfro.FrequencyRangeF1 = mb.first;
            plotinfro.FrequencyRangeF2 = mb.last;
            plotinfro.zMagitudeRange1 = mb.min;
            plotinfro.zMagitudeRange2 = mb.max;
            plotinfro.zDeltaMarker1Flag = DMI[0].flag;
            plotinfro.zDeltaMarker1FrontIndex = DMI[0].FrontIndex;
            plotinfro.zDeltaMarker1BackIndex = DMI[0].BackIndex;
            plotinfro.zDeltaMarker2Flag = DMI[1].flag;
            plotinfro.zDeltaMarker2FrontIndex = DMI[1].FrontIndex;
            plotinfro.zDeltaMarker2BackIndex = DMI[1].BackIndex;
            plotinfro.zDeltaMarker3Flag = DMI[2].flag;
            plotinfro.zDeltaMarker3FrontIndex = DMI[2].FrontIndex;
            plotinfro.zDeltaMarker3BackIndex = DMI[2].BackIndex;
            plotinfro.zDeltaMarker4Flag = DMI[3].flag;
            plotinfro.zDeltaMarker4FrontIndex = DMI[3].FrontIndex;
            plotinfro.zDeltaMarker4BackIndex = DMI[3].BackIndex;
            plotinfro.zDeltaMarker5Flag = DMI[4].flag;
            plotinfro.zDeltaMarker5FrontIndex = DMI[4].FrontIndex;
            plotinfro.zDeltaMarker5BackIndex = DMI[4].BackIndex;
            plotinfro.zDeltaMarker6Flag = DMI[5].flag;
            plotinfro.zDeltaMarker6FrontIndex = DMI[5].FrontIndex;
            plotinfro.zDeltaMarker6BackIndex = DMI[5].BackIndex;
            plotinfro.FileName = this.Text;


            // The domain, mode and window strings are written back from the numeric codes,
            // reversing the string tests in Initial.
            if (!(DisplayType > 4))
                plotinfro.TestDomain = "Frequency";
            else
                plotinfro.TestDomain = "Distance";
            switch (DisplayType)
            {
                case 0:
                case 5:
                    plotinfro.DisplayMode = "returnloss";
                    break;
                case 1:
                case 6:
                    plotinfro.DisplayMode = "vswr";
                    break;
                case 2:
                case 7:
                    plotinfro.DisplayMode = "rho";
                    break;
                case 3:
                case 8:
                    plotinfro.DisplayMode = "cableloss";
                    break;
                case 4:
                    plotinfro.DisplayMode = "smith";
                    break;
            }

            // TraceType follows the mode only for frequency traces.
            if (plotinfro.TestDomain == "Frequency")
            {
                plotinfro.TraceType = plotinfro.DisplayMode;
            }

            // WinType 0 leaves plotinfro.Windows unchanged.
            if (DisplayType > 4)
            {
                if (WinType == 1)
                    plotinfro.Windows = "Rectangular Window";
                else if (WinType == 2)
                    plotinfro.Windows = "Hamming Window";
                else if (WinType == 3)
                    plotinfro.Windows = "3-Sample-Blackman Window";
                else if (WinType == 4)
                    plotinfro.Windows = "4-Sample-Blackman Window";
                else if (WinType == 5)
                    plotinfro.Windows = "";
            }
        }
            /// <summary>
        /// This method is for initializing the plotproperties file
        /// </summary>
        private void OpenPlotperties(int n)
        {
            // n selects the properties page; the context-menu handlers pass 0 to 3. The dialog
            // gets a copy of infoStruct with the test pattern set from DisplayType, while
            // DisplayType 4 keeps the pattern already there.
            GuiController guictrl = new GuiController();

            UpdatePlotInformation(ref infoStruct);
                InfoStruct plotinfro = infoStruct;
                if (DisplayType == 0)
                    plotinfro.TestPattern = "Return Loss";
                else if (DisplayType == 1)
                    plotinfro.TestPattern = "VSWR";
                else if (DisplayType == 2)
                    plotinfro.TestPattern = "Rho";
                else if (DisplayType == 3)
                    plotinfro.TestPattern = "Cable Loss";
                else if (DisplayType > 4)
                    plotinfro.TestPattern = "Distance-to-fault";
                // Filled from the magnitude extremes Min and Max. The first and last sample
                // frequencies are passed separately to the dialog.
                plotinfro.DistanceRangeD1 = Min;
                plotinfro.DistanceRangeD2 = Max;
                guictrl.ShowPlotproperties(n, plotinfro, this, ds[0].Frequency, ds[ds.Length - 1].Frequency);

            
           
        }
        private void PlotDisplayingForm_Activated(object sender, System.EventArgs e)
        {
            // Runs every time the form is activated, so the main window's checks follow the form
            // in front.
            UpdateMenuChecks();
        }
        /// <summary>
        /// Tells the main window which markers and limits this plot shows, for its menu checks.
        /// </summary>
        private void UpdateMenuChecks()
        {
            int selectedindex = 0;
            float[] s = new float[2];

            // selectedindex: 0 means nothing on, 1 means multi-limits, 2 means the first limit, 3
            // the second, 4 both. The s values are sent only when a single limit is on and stay 0
            // otherwise.
            if (MarkerOnOff[6] ||MarkerOnOff[7])  //if  single limit has been selected
            {
                if (MarkerOnOff[6] && !MarkerOnOff[7])
                    selectedindex = 2;
                else if (!MarkerOnOff[6] && MarkerOnOff[7])
                    selectedindex = 3;
                else if (MarkerOnOff[6] && MarkerOnOff[7])
                    selectedindex = 4;
                for (int i = 0; i < s.Length; i++)
                {
                    
                    // Turns the fraction into an axis value rounded to five decimals. Example:
                    // 0.25 on -40..0 gives -30.
                    s[i] = (float)Math.Round((Ycoordinate[i] * (mb.max - mb.min) + mb.min), 5);
                }
            }
            else
            {
                int j=0;
                for (int i = 0; i < 10; i++)
                {
                    if (mlimit[i].OnFlag)
                        j++;
                }
                if (j > 0)
                    selectedindex = 1;
                else
                    selectedindex = 0;
            }
            MessageEvent.UIcontrollerEvent.Instance().SendMessage(DisplayType, MarkerOnOff);
            MessageEvent.SingleLimitSwitchEvent.Instance().SendMessage(selectedindex, s);


        }
        /// <summary>
        /// this method is used to control the zoom function
        /// </summary>
        /// <param name="mb">the descrition of four dVALUEs</param>
        /// <returns></returns>
        bool ZoomStop(MBound mb)
        {
            int k = 0;
            // Estimates the tick steps as a fifth of the y span and an eighth of the x span, then
            // snaps small steps to 5, 2.5, 1 or 0.5 times a power of ten.
            float m = (mb.max - mb.min) / 5;
            float n = (mb.last - mb.first) / 8;
            if (m < 1)
            {
                // Scales the step up until it reaches 1 while counting the powers of ten. Example:
                // 0.00008 needs five steps to reach 8, which snaps to 5/10^5 = 0.00005.
                while (m < 1)
                {
                    m = m * 10;
                    k++;
                }

                if (m >= 5)
                {
                    m = (float)(5 / Math.Pow(10, k));
                }
                else
                {
                    if (m >= 2.5)
                        m = (float)(2.5 / Math.Pow(10, k));
                    else if (m > 1)
                        m = (float)(1.0 / Math.Pow(10, k));
                    else
                        m = (float)(0.5 / Math.Pow(10, k));
                }
            }
            k = 0;
            // Steps between 1 and 50 are snapped without scaling. Exactly 10, exactly 1 and steps
            // of 50 or more are left as they are.
            if (n < 50 && n > 10)
            {
                if (n >= 25)
                {
                    n = 25;
                }
                else
                {
                    if (n >= 15)
                        n = 10;
                    else
                        n = 5;
                }
            }
            else if (n < 10 && n > 1)
            {
                if (n >= 5)
                {
                    n = 5;
                }
                else
                {
                    if (n >= 2.5)
                        n = (float)2.5;
                    else
                        n = 1;
                }
            }
            else if (n < 1)
            {
                while (n < 1)
                {
                    n = n * 10;
                    k++;
                }
                if (n >= 5)
                {
                    n = (float)(5 / Math.Pow(10, k));
                }
                else
                {
                    if (n >= 2.5)
                        n = (float)(2.5 / Math.Pow(10, k));
                    else
                        n = (float)(1.0 / Math.Pow(10, k));
                }
            }
            // The zoom is allowed only while the snapped x step exceeds 0.0005 and the snapped y
            // step exceeds 0.0001. With a y span of 0.0004 the step is 0.00005, so a further zoom
            // is refused.
            if (n > 0.0005 && m > 0.0001)
                return true;
            else
                return false;
        }
        /// <summary>
        /// This method is used to get string that is right align in the give width
        /// </summary>
        private string GetRightStr(Graphics g, Font f, float width, string str, string str1)
        {
            float str_len = g.MeasureString(str, f).Width;
            string str1_copy = str1;
            // Removes one character at a time from the end of str1 until label plus value fit
            // within width; the result may be empty. Example: with a 100-pixel limit and a
            // 40-pixel label, a 75-pixel value is cut until it measures 60 pixels or less.
            for (; str_len + g.MeasureString(str1_copy, f).Width > width && str1_copy.Length > 0; str1_copy = str1_copy.Remove(str1_copy.Length - 1)) ;
            return str1_copy;
        }
        /// <summary>
        /// This method is used to draw notations when printing
        /// </summary>
        private int DrawHeader(Graphics g,int x,int y,int width,int height)
        {
            // A missing or empty Headlines list, or a single "N" entry, means no header, and 0 is
            // returned so the caller does not reserve space for it.
            if (pfrm.Headlines == null||pfrm.Headlines.Count == 0) return 0;
            else if (pfrm.Headlines.Count == 1 && pfrm.Headlines[0].ToString() == "N")
                return 0;
            else
            {
                Font font = new Font("Times New Roman", 8);
                float font_h = font.GetHeight(g);
                // The cast is applied before the multiply: a font height of 12.3 gives 12*5 = 60
                // pixels reserved.
                int height1 = (int)font.GetHeight(g) * 5;
                // A "Y" in entry 0 adds the logo in the first row at a quarter of the width; the
                // text rows start one font height lower.
                if (pfrm.Headlines[0].ToString() == "Y")
                {
                    Bitmap bmp = new Bitmap(Mainform.FullInstallPath + "Logo.bmp");
                    g.DrawImage(bmp, new System.Drawing.Rectangle(x, y, width / 4, Convert.ToInt32(font_h)));
                    bmp.Dispose();
                }

                // Left-column values come from infoStruct or PlotInfro, and right-column values
                // mostly from Headlines entries 2, 3, 4 and 8. Each value is trimmed to 0.4 of the
                // width, and the right column starts at 0.6 of the width.
                g.DrawString("Operator: " + GetRightStr(g, font, width * 0.4f, "Operator: ", infoStruct.Operator), font, Brushes.Black, x, font_h + y);
                g.DrawString("CompanyName: " + GetRightStr(g, font, width * 0.4f, "CompanyName: ", pfrm.Headlines[2].ToString()), font, Brushes.Black, x + width * 0.6f, font_h + y);
                g.DrawString("Telephone: " + GetRightStr(g, font, width * 0.4f, "Telephone: ", pfrm.Headlines[3].ToString()), font, Brushes.Black, x, 2 * font_h + y);
                g.DrawString("E-mail: " + GetRightStr(g, font, width * 0.4f, "E-mail: ", pfrm.Headlines[4].ToString()), font, Brushes.Black, x + width * 0.6f, 2 * font_h + y);
                g.DrawString("File Name: " + GetRightStr(g, font, width * 0.4f, "File Name: ", Path.GetFileName(PlotInfro.FileName)), font, Brushes.Black, x, 3 * font_h + y);
                g.DrawString("Cable Name: " + GetRightStr(g, font, width * 0.4f, "Cable Name: ", infoStruct.CableName), font, Brushes.Black, x + width * 0.6f, 3 * font_h + y);

                g.DrawString("Cable Parameters: " + GetRightStr(g, font, width * 0.4f, "Cable Parameters: ", PlotInfro.CableType), font, Brushes.Black, x, 4 * font_h + y);
                g.DrawString("Date/Time: " + GetRightStr(g, font, width * 0.4f, "Date/Time: ", pfrm.Headlines[8].ToString()), font, Brushes.Black, x + width * 0.6f, 4 * font_h + y);
                font.Dispose();
                return height1;
            }
        }
        /// <summary>
        /// This method is used to calculate the valley value of insertion loss when distancetofault
        /// </summary>
        private float GetAvgCableLossPeak()
        {
            float Accumulate = 0;
            float value = 0;
            int index = 0;
            int i, j, m, l;
            // Picks the ds.Length/2 lowest magnitudes that are at or below 0, one per pass,
            // skipping indexes already chosen, and averages them. Example: -1, -5, -3 and -2 give
            // m = 2, picks -5 and -3, and return -4.
            m = ds.Length / 2;
            int[] chosen = new int[m];
            for (i = 0; i < chosen.Length; i++)
            {
                chosen[i] = 0;
            }
            for (j = 0; j < m; j++)
            {
                for (i = 0; i < ds.Length; i++)
                {
                    // value restarts at 0 for every pass, so only magnitudes at or below 0 can be
                    // chosen. When no unchosen entry qualifies, index keeps the previous pick and
                    // that sample is added again.
                    if (ds[i].Magitude <= value)
                    {
                        if (j == 0)
                        {
                            value = ds[i].Magitude;
                            index = i;
                        }
                        else
                        {
                            for (l = 0; l < j; l++)
                            {
                                if (i == chosen[l])
                                {
                                    break;
                                }
                            }
                            if (l == j)
                            {
                                value = ds[i].Magitude;
                                index = i;
                            }
                        }
                    }
                }
                chosen[j] = index;
                Accumulate = Accumulate + ds[chosen[j]].Magitude;
                value = 0;
            }
            // With fewer than two samples m is 0 and the float division 0/0 gives NaN.
            return Accumulate / m;
        }
        /// <summary>
        /// This method is used to calculate the peak insertion loss when distancetofault
        /// </summary>
        private float GetAvgCableLossValley()
        {
            float Accumulate = 0;
            // Mirror of the method above: picks the ds.Length/2 highest magnitudes at or above
            // -40. For -1, -5, -3 and -2 it picks -1 and -2 and returns -1.5.
            float value = -40;
            int index = 0;
            int i, j, m, l;
            m = ds.Length / 2;
            int[] chosen = new int[m];
            for (i = 0; i < chosen.Length; i++)
            {
                chosen[i] = 0;
            }
            for (j = 0; j < m; j++)
            {
                for (i = 0; i < ds.Length; i++)
                {
                    if (ds[i].Magitude >= value)
                    {
                        if (j == 0)
                        {
                            value = ds[i].Magitude;
                            index = i;
                        }
                        else
                        {
                            for (l = 0; l < j; l++)
                            {
                                if (i == chosen[l])
                                {
                                    break;
                                }
                            }
                            if (l == j)
                            {
                                value = ds[i].Magitude;
                                index = i;
                            }
                        }
                    }
                }
                chosen[j] = index;
                Accumulate = Accumulate + ds[chosen[j]].Magitude;
                value = -40;
            }
            return Accumulate / m;
        }

        private float GetAvgCableLoss()
        {
            // Mean of the two half averages. With the sample values above, (-4 + -1.5)/2 = -2.75.
            return (GetAvgCableLossPeak() + GetAvgCableLossValley()) / 2;
        }
        /// <summary>
        /// This method is for getting the real numbers of Return Loss,VSWR RHO and Cable Loss
        /// </summary>
        /// <param name="ds">Data source that is orginal</param>
        /// <returns>Data source that is converted</returns>
        private _DataSource[] GetRealData(_DataSource[] ds, int type)
        {
            // Returns a new array and leaves ds unchanged. Magnitudes are rebuilt from the complex
            // reflection values instead of the displayed ones.
            if (ds == null)
                return null;
            int i = 0;
            double Gamma;
            _DataSource[] _ds = new _DataSource[ds.Length];
            for (i = 0; i < ds.Length; i++)
            {
                _ds[i].Frequency = ds[i].Frequency;
                _ds[i].Magitude = ds[i].Magitude;
                _ds[i].Phase = ds[i].Phase;
                _ds[i].real = ds[i].real;
                _ds[i].image = ds[i].image;
            }
            for (i = 0; i < _ds.Length; i++)
            {
               
                // gamma = |real + j*image|. Example: 0.06 and 0.08 give 0.1, which becomes -20 dB
                // for type 0, VSWR 1.222 for type 1, 0.1 for type 2, and -10 dB for any other
                // type.
                Gamma = (float)Math.Sqrt(_ds[i].real * _ds[i].real + _ds[i].image * _ds[i].image);
                if (type == 0)
                    _ds[i].Magitude = (float)(20 * Math.Log10(Gamma));
                else if (type == 1)
                    _ds[i].Magitude = (float)((1 + Gamma) / (1 - Gamma));
                else if (type == 2)
                    _ds[i].Magitude = (float)Gamma;
                else
                    _ds[i].Magitude = (float)(10 * Math.Log10(Gamma));
            }
            return _ds;
        }
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Removes every handler that Load subscribes. The event singletons would otherwise
            // keep this form reachable and keep calling handlers on a closed form. A new
            // subscription in Load needs a matching line here.
            MessageEvent.SaveFileEvent.Instance().OnSaveFiles -= new MessageEvent.SaveFileEvent.SaveFileHandler(OnSaveFiles);
            MessageEvent.ConvertFileEvent.Instance().OnConvertFiles -= new MessageEvent.ConvertFileEvent.ConvertFileHandler(OnConvert);
            MessageEvent.GetPrintImageEvent.Instance().OnGetImages -= new MessageEvent.GetPrintImageEvent.GetPrintImageHandler(OnGetImages);
            MessageEvent.ShowPrintFormEvent.Instance().OnShowPrintForm -= new MessageEvent.ShowPrintFormEvent.ShowPrintFormHandler(OnShowPrintForm);
            MessageEvent.DrawMarkerEvent.Instance().OnDrawMarkers -= new MessageEvent.DrawMarkerEvent.DrawMarkerHandler(OnDrawMarkers);
            MessageEvent.UndoZoomEvent.Instance().OnUndoZoom -= new MessageEvent.UndoZoomEvent.UndoZoomHandler(OnUndoZoom);
            MessageEvent.ConvertToSmithEvent.Instance().OnConvertToSmith -= new MessageEvent.ConvertToSmithEvent.ConvertToSmithHandler(OnConvertToSmithChart);
            MessageEvent.ConvertToDTFEvent.Instance().OnConvertToDTF -= new MessageEvent.ConvertToDTFEvent.ConvertToDTFHandler(OnConvertToDTF);
            MessageEvent.MarkerToPeakValleyEvent.Instance().OnMarkerToPeakValley -= new MessageEvent.MarkerToPeakValleyEvent.MarkerToPeakValleyHandler(OnMarkerToPeakValley);
            MessageEvent.MultiLimitEvent.Instance().OnMultiLimit -= new MessageEvent.MultiLimitEvent.MultiLimitHandler(OnMultiLimit);
            MessageEvent.AutoScaleEvent.Instance().OnAutoScale -= new MessageEvent.AutoScaleEvent.AutoScaleHandler(OnAutoScaleorManual);
            MessageEvent.SingleLimitEvent.Instance().OnSingleLimit -= new MessageEvent.SingleLimitEvent.SingleLimitHandler(OnSingleLimit);
            MessageEvent.ConvertDisplayModeEvent.Instance().OnConvertDisplayMode -= new MessageEvent.ConvertDisplayModeEvent.ConvertDisplayModeHandler(OnChangeDisplayMode);
            MessageEvent.ShowTraceInformationEvent.Instance().OnShowTraceInformation -= new MessageEvent.ShowTraceInformationEvent.ShowTraceInformationHandler(OnShowTraceInformation);
            MessageEvent.TraceOverLayEvent.Instance().OnTraceOverLay -= new MessageEvent.TraceOverLayEvent.TraceOverLayHandler(OnTraceOverLay);
            MessageEvent.ChangMouseFunctionEvent.Instance().OnChangMouseFunction -= new MessageEvent.ChangMouseFunctionEvent.ChangMouseFunctionHandler(OnChangeMouseFunction);
            MessageEvent.UndoTraceOverlayEvent.Instance().OnUndoTraceOverlay -= new MessageEvent.UndoTraceOverlayEvent.UndoTraceOverlayHandler(OnUndoTraceOverlay);
            MessageEvent.SavedToDBEvent.Instance().OnSavedToDB -= new MessageEvent.SavedToDBEvent.SavedToDBHandler(OnSavedToDB);
            MessageEvent.DisplayToChildEvent.Instance().OnDisplayToChild -= new MessageEvent.DisplayToChildEvent.DisplayToChildHandler(OnDisplayToChild);
            MessageEvent.DrawMarkersOnceEvent.Instance().OnDrawMarkersOnce -= new MessageEvent.DrawMarkersOnceEvent.DrawMarkersOnceHandler(OnDrawMarkersOnce);
            MessageEvent.ViewmenuEvent.Instance().OnViewmenu -= new MessageEvent.ViewmenuEvent.ViewmenuHandler(OnViewmenu);
            MessageEvent.ChangeGraphTitleEvent.Instance().OnChangeGraphTitle -= new MessageEvent.ChangeGraphTitleEvent.ChangeGraphTitleHandler(OnChangeMainTitle);
            MessageEvent.ChangeDTFUnitEvent.Instance().OnChangeDTFUnit -= new MessageEvent.ChangeDTFUnitEvent.ChangeDTFUnitHandler(OnChangeDTFUnit);
            MessageEvent.SavePlotClosingEvent.Instance().OnSavePlotClosing -= new MessageEvent.SavePlotClosingEvent.SavePlotClosingHandler(OnSavePlotClosing);
            MessageEvent.PrintHeadInforEvent.Instance().OnPrintHeadInfor -= new MessageEvent.PrintHeadInforEvent.PrintHeadInforHandler(OnPrintHeadInfor);
            MessageEvent.SavePlotToDatabaseEvent.Instance().OnSavePlotToDatabase -= new MessageEvent.SavePlotToDatabaseEvent.SavePlotToDatabaseHandler(OnSavePlotToDatabase);
            MessageEvent.CopyPlotDataEvent.Instance().OnCopyPlotData -= new MessageEvent.CopyPlotDataEvent.CopyPlotDataHandler(OnCopyPlotData);
            MessageEvent.UploadCbPlotEvent.Instance().OnUploadCbPlot -= new MessageEvent.UploadCbPlotEvent.UploadCbPlotHandler(OnUploadCurrentPlot);
            MessageEvent.DirectionRecoverEvent.Instance().OnDirectionRecover -= new MessageEvent.DirectionRecoverEvent.DirectionRecoverHandler(OnDirectionRecover);
            MessageEvent.TitleInforEvent.Instance ().OnTitleInfor -= new MessageEvent.TitleInforEvent.TitleInforHandler(OnTitleInfor);
            MessageEvent.CloseOldTraceEvent.Instance().OnCloseOldTrace -= new MessageEvent.CloseOldTraceEvent.CloseOldTraceHandler(OnCloseOldTrace);
        }
        /// <summary>
        /// This method is for save files when Ctrl+s are pressed
        /// </summary>
        /// <param name="o">Object's method has been called</param>
        /// <param name="e">Uses to transfer message</param>
        private void OnSaveFiles(object o, MessageEventArgs.SaveFileEventArgs e)
        {
            // Every open plot form receives the event, so only the active child saves.
            if (this.Equals(this.MdiParent.ActiveMdiChild))
            {
                GraphicsController g = new GraphicsController();
                // The header fields are copied first so that both copies carry the same text into
                // the save.
                PlotInfro.TestDate = infoStruct.TestDate;
                PlotInfro.TestTime = infoStruct.TestTime;
                PlotInfro.zMtitle = infoStruct.zMtitle;
                PlotInfro.Operator = infoStruct.Operator;//add these for additional  informations
                PlotInfro.Pre = infoStruct.Pre;
                PlotInfro.CableName = infoStruct.CableName;
                PlotInfro.Email = infoStruct.Email;
                PlotInfro.Telephone = infoStruct.Telephone;
                PlotInfro.Sitename = infoStruct.Sitename;//to here
                // flag true saves over the file named by the title, or falls back to Save As when
                // that file does not exist; flag false always uses Save As. An empty ds saves
                // nothing.
                if (ds.Length != 0 && e.flag == true)
                {
                    UpdatePlotInformation(ref infoStruct);
                    UpdatePlotInformation(ref PlotInfro);
                    if (File.Exists(this.Text))
                    {
                        g.SaveFile(ds, this.Text, infoStruct, DeviceFile);
                    }
                    else
                    {
                        g.SaveFileAs(ds, infoStruct, DeviceFile);
                        if (GraphicsController.FileSaveFlag == true)
                        {
                            // After a successful Save As, the window title becomes the new path
                            // and the database link is cleared, so the plot is no longer tied to
                            // its previous record.
                            this.Text = GraphicsController.SaveFilePath;
                            infoStruct.DBName = "";
                            PlotInfro.DBName = "";
                        }
                        PlotInfro.FileName = this.Text;
                    }
                }
                else if (ds.Length != 0 && e.flag == false)
                {
                    UpdatePlotInformation(ref infoStruct);
                    UpdatePlotInformation(ref PlotInfro);
                    g.SaveFileAs(ds, infoStruct, DeviceFile);
                    if (GraphicsController.FileSaveFlag == true)
                    {
                        this.Text = GraphicsController.SaveFilePath;
                        PlotInfro.FileName = this.Text;
                        infoStruct.DBName = "";
                        PlotInfro.DBName = "";
                    }
                    
                }
            }
        }
        /// <summary>
        /// This method is for converting files to txt when Ctrl+e
        /// </summary>
        /// <param name="o">Object's method has been called</param>
        /// <param name="e">Uses to transfer message</param>
        private void OnConvert(object o, MessageEventArgs.SaveFileEventArgs e)
        {
            if (this.Equals(this.MdiParent.ActiveMdiChild))
            {
                // flag true exports the samples as text; flag false exports the drawn plot as an
                // image.
                if (e.flag == true)
                {
                    GraphicsController g = new GraphicsController();
                    g.SaveFileAsTxt(ds, DisplayType,infoStruct.zUnit);
                    

                  
                }
                else
                {
                    if (pictureBox1.Height < 1 || pictureBox1.Width < 1)
                    {
                        return;
                    }
                    Bitmap bmp = new Bitmap(pictureBox1.Width, pictureBox1.Height);
                    System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp);
                    // Drawn onto a white background because the picture box's own background is
                    // not part of the bitmap.
                    g.FillRectangle(System.Drawing.Brushes.White, 0, 0, bmp.Width, bmp.Height);
                    g.Dispose();
                    ChartDrawing cd = new ChartDrawing(pictureBox1, ref bmp);
                    if (ColorIndex == 1)
                        cd.DrawGeneralPlots(ds, DisplayType, MarkerOnOff, Xcoordinate, Ycoordinate, mb, mlimit, DMI, PlotInformations, WinType, DotFormat);
                    else if (ColorIndex > 1)
                    {
                        cd.DrawPlotName(FormNames, ColorIndex);
                        cd.DrawOverLayPlots(ds, overplotds1, overplotds2, overplotds3, DisplayType, MarkerOnOff, Xcoordinate, Ycoordinate, mb, mlimit, ColorIndex, DMI, PlotInformations, WinType);
                    }
                    SaveFileDialog f = new SaveFileDialog();
                    f.AddExtension = true;
                    f.FilterIndex = 1;
                    f.InitialDirectory = FileIO.ReadPath("//ExpImagePath/HistoryItem");
                    f.Filter = "Jpeg Image(*.jpg)|*.jpg|Bitmap Image(*.bmp)|*.bmp|Gif Image(*gif)|*.gif|Windows Meta File(*.wmf)|*.wmf";
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        // FilterIndex counts from 1 in the order of the Filter string; any other
                        // value falls back to JPEG.
                        switch (f.FilterIndex)
                        {
                            case 1:
                                bmp.Save(f.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                                break;
                            case 2:
                                bmp.Save(f.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
                                break;
                            case 3:
                                bmp.Save(f.FileName, System.Drawing.Imaging.ImageFormat.Gif);
                                break;
                            case 4:
                                bmp.Save(f.FileName, System.Drawing.Imaging.ImageFormat.Wmf);
                                break;
                            default:
                                bmp.Save(f.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                                break;

                        }
                        // Remembers the folder so the next export dialog opens there.
                        FileIO.WritePath(Path.GetDirectoryName(f.FileName), "//ExpImagePath/HistoryItem");
                    }
                    bmp.Dispose();
                }
            }
        }
        /// <summary>
        /// This method get all graphics when printing is called
        /// </summary>
        /// <param name="o">Object's method has been called</param>
        /// <param name="e">uses to transfer message</param>
        private void OnGetImages(object o, MessageEventArgs.GetbitmapArgs e)
        {
            // Each open plot form handles every print request; a form draws only when its title is
            // listed in PrintPlots and the page still has room.
            if (pfrm.PrintPlots == null || e.printmode == -1) { }
            else
            {
                bool matchflag = false;
                int MaximumPrintPlotCount = 0;
                // Print modes 1-4 put 1-4 plots per page, 5 puts four in a 2×2 grid, and 6 uses
                // the caller's count e.plotsPerPage when e.choosed is set.
                switch (e.printmode)
                {
                    // With no match, for example mode 0 or above 6, the capacity stays 0 and
                    // nothing is drawn.
                    case 1:
                        MaximumPrintPlotCount = 1;
                        break;

                    case 2:
                        MaximumPrintPlotCount = 2;
                        break;
                    case 3:
                        MaximumPrintPlotCount = 3;
                        break;
                    case 4:
                        MaximumPrintPlotCount = 4;
                        break;
                    case 5:
                        MaximumPrintPlotCount = 4;
                        break;
                    case 6:
                        if (e.choosed)
                            MaximumPrintPlotCount = e.plotsPerPage;
                        else
                            MaximumPrintPlotCount = 1;
                        break;
               }



                // The entry is blanked only when the form will be drawn on this page, so a form
                // that does not fit is still listed for the next page.
                for (int i = 0; i < pfrm.PrintPlots.Length; i++)
                {
                    if (this.Text.Equals(pfrm.PrintPlots[i]) && pfrm.PrintPlots[i] != "")
                    {
                        matchflag = true;
                        if (pfrm.PrintIndex < MaximumPrintPlotCount)
                        {
                            pfrm.PrintPlots[i] = "";
                        }
                        break;
                    }
                }
                
                // plotCount against e.plotNum bounds the whole job; PrintIndex against the
                // capacity bounds one page.
                if (matchflag == true && pfrm.plotCount < e.plotNum && pfrm.PrintIndex < MaximumPrintPlotCount)
                {
                    int left = e.left;
                    int top = e.top;
                    int width = e.width;
                    int height = e.height;
                    int Differ = e.printmode;
                    int HeadHeight = 0;
                

                    if (e.printmode == 1)
                    {
                        top = top + e.startheight;
                        
                    }
                    else if (e.printmode == 2)
                    {

                        if (pfrm.PrintIndex == 0)
                        {
                            top = top + e.startheight;
                           
                        }
                        else
                        {
                            // The second slot sits 50/48 of a slot height lower, which leaves a
                            // small gap between the two plots.
                            top = (int)(top + e.startheight + e.height * 50 / 48f);
                           
                        }
                        // Space used by the header is taken from the slot height, so the plot
                        // below it shrinks. Mode 1 draws no header.
                        HeadHeight = DrawHeader(e.g, left, top, e.width, e.height);
                        top = top + HeadHeight;
                        height = height - HeadHeight;
                    }
                    else if (e.printmode == 3)
                    {
                        // Slot n starts n*33.333/32 slot heights down. Example: height 300 and
                        // index 2 give about 625 pixels below the start.
                        top = (int)(top + e.startheight + e.height * pfrm.PrintIndex * 33.333 / 32.0);
                        
                        HeadHeight = DrawHeader(e.g, left, top, e.width, e.height);
                        top = top + HeadHeight;
                        height = height - HeadHeight;
                    }
                    else if (e.printmode == 4)
                    {
                        top = (int)(top+e.startheight + e.height * pfrm.PrintIndex * 25 / 23f);
                       
                        HeadHeight = DrawHeader(e.g, left, top, e.width, e.height);
                        top = top + HeadHeight;
                        height = height - HeadHeight;
                    }
                    else if (e.printmode == 5)
                    {
                        if (pfrm.PrintIndex == 0)
                        {
                            top = top + e.startheight;
                          
                        }
                        else if (pfrm.PrintIndex == 1)
                        {
                            // Mode 5 is a 2 by 2 grid with column and row offsets of 52/48 of the
                            // slot width and height, filled left to right and then top to bottom.
                            left = (int)(left + e.width * 52 / 48f);
                            top = top + e.startheight;
                           
                        }
                        else if (pfrm.PrintIndex == 2)
                        {
                            top = top + e.startheight + (int)(e.height * 52 / 48f);
                            
                        }
                        else if (pfrm.PrintIndex == 3)
                        {
                            left = (int)(left + e.width * 52 / 48f);
                            top = top + e.startheight + (int)(e.height * 52 / 48f);
                           
                        }
                        HeadHeight = DrawHeader(e.g, left, top, e.width, e.height);
                        top = top + HeadHeight;
                        height = height - HeadHeight;
                    }
                    else if (e.printmode == 6)
                    {

                        if (e.choosed)
                        {


                            top = (int)(top+ e.startheight + e.height * pfrm.PrintIndex * e.slotStep);

                            // Differ tells ChartDrawing the layout, and 7 marks mode 6 with a
                            // caller-chosen slot count.
                            Differ = 7;
                        }
                        else
                        {
                            top = top + e.startheight;
                        }

                     
                        HeadHeight = DrawHeader(e.g, left, top, e.width, e.height);
                        top = top + HeadHeight;
                        height = height - HeadHeight;
                    }
                    ChartDrawing cd = new ChartDrawing(ref e.g, new TraceLocation(left, top, width, height),Differ);
                    if (ColorIndex == 1)
                    {

                        cd.DrawGeneralPlots(ds, DisplayType, MarkerOnOff, Xcoordinate, Ycoordinate, mb, mlimit, DMI, PlotInformations, WinType, DotFormat);
                    }
                    else if (ColorIndex > 1)
                    {
                        cd.DrawPlotName(FormNames, ColorIndex);
                        cd.DrawOverLayPlots(ds, overplotds1, overplotds2, overplotds3, DisplayType, MarkerOnOff, Xcoordinate, Ycoordinate, mb, mlimit, ColorIndex, DMI, PlotInformations, WinType);
                    }
                    pfrm.PrintIndex++;
                    pfrm.plotCount++;
                    // Drawing for print may change the shared DirectionChange, so the value saved
                    // at the last resize is copied back.
                    DirectionChange = IniDirect;
                }
            }
        }

        /// <summary>
        /// This method is used to notice the form when printing has been act or recieve information from printing_form
        /// </summary>
        private void OnShowPrintForm(object o, EventArgs e)
        {
            // Runs on every open plot form, so the list collects all plot titles, not just the
            // active one.
            if(Mainform.FNcontainer==null)
                Mainform.FNcontainer = new ArrayList();
            Mainform.FNcontainer.Add(this.Text);
        }
        /// <summary>
        /// This method draws markers and limit line on if the single plot
        /// </summary>
        /// <param name="o">Object's method has been called</param>
        /// <param name="e">uses to transfer message</param>
        private void OnDrawMarkers(object o, MessageEventArgs.DrawMarkerArgs e)
        {
             // Runs on the active child only.
             if (this.Equals(this.MdiParent.ActiveMdiChild))
            {
            if (e.MarkInf < 6)   //Markers
            {
                // Indexes 0 to 5 toggle a marker. Switching one off also switches off each delta
                // marker that uses it as its front or back marker.
                if (MarkerOnOff[e.MarkInf])  //mark is on
                {
                    MarkerOnOff[e.MarkInf] = false;
                    for (int i = 0; i < 6; i++)
                    {
                        if (DMI[i].flag == true)
                        {
                            if (DMI[i].FrontIndex == e.MarkInf || DMI[i].BackIndex == e.MarkInf)
                            {
                                DMI[i].flag = false;
                            }
                        }
                    }
                }
                else
                {
                    MarkerOnOff[e.MarkInf] = true;
                }
            }
            else if (e.MarkInf >= 6)   //sigal limit
            {
                if (e.LimitFlag)
                {
                    MarkerOnOff[e.MarkInf] = true;
                    // Turns the typed value into a fraction of mb. Example: -15 on -30..0 gives
                    // 0.5. The backup is updated only when the value lies inside the current
                    // bounds.
                    Ycoordinate[e.MarkInf - 6] = (Convert.ToSingle(e.LimitValue) - mb.min) / (mb.max - mb.min);
                    if (Convert.ToSingle(e.LimitValue) >= mb.min && Convert.ToSingle(e.LimitValue) <= mb.max)
                    {
                        cYcoordinate[e.MarkInf - 6] = Ycoordinate[e.MarkInf - 6];
                    }
                    for (int i = 0; i < 10; i++)
                    {
                        // A single limit and multi-limits are not shown together, so switching a
                        // single limit on clears all ten segments.
                        mlimit[i].OnFlag = false;
                    }
                }
                else
                {
                    MarkerOnOff[e.MarkInf] = false;
                }
            }
            // A collapsed picture box cannot hold a bitmap, so the state changes above are kept
            // and the redraw is skipped.
            if (pictureBox1.Height < 1 || pictureBox1.Width < 1)
            {
                return;
            }
            if (bmp != null)
            {
                bmp.Dispose();
            }
            bmp = new Bitmap(pictureBox1.Width, pictureBox1.Height);
            ChartDrawing cd = new ChartDrawing(pictureBox1, ref bmp);
            if (!PlotZoomFlag)
            {
                for (int i = 0; i < Xcoordinate.Length; i++)
                {
                    if (Xcoordinate[i] < 0)
                        Xcoordinate[i] = 0;
                    else if (Xcoordinate[i] > 1)
                        Xcoordinate[i] = 1;
                }
                for (int i = 0; i < Ycoordinate.Length; i++)
                {
                    if (Ycoordinate[i] > 1)
                        Ycoordinate[i] = 1;
                    else if (Ycoordinate[i] < 0)
                        Ycoordinate[i] = 0;
                }
            }
            if (ColorIndex == 1)
            {
                cd.DrawGeneralPlots(ds, DisplayType, MarkerOnOff, Xcoordinate, Ycoordinate, mb, mlimit, DMI, PlotInformations, WinType, DotFormat);
            }
            else if (ColorIndex > 1)
            {
                cd.DrawPlotName(FormNames, ColorIndex);
                cd.DrawOverLayPlots(ds, overplotds1, overplotds2, overplotds3, DisplayType, MarkerOnOff, Xcoordinate, Ycoordinate, mb, mlimit, ColorIndex, DMI, PlotInformations, WinType);
            }
            pictureBox1.Image = bmp;
        }
        }
        /// <summary>
        /// This method draws markers using move and lock function
        /// </summary>
        /// <param name="o">Object's method has been called</param>
        /// <param name="e">uses to transfer message</param>
        private void OnDrawMarkersOnce(object o, MessageEventArgs.DrawMarkersOnceArgs e)
        {
            if (this.Equals(this.MdiParent.ActiveMdiChild))
            {
            if (bmp != null)
                bmp.Dispose();
            // Assignment stores the event's array references rather than copies, so the marker
            // flags, marker positions and delta markers are shared with the sender from here on.
            MarkerOnOff = e.MF;
            Xcoordinate = e.xcoordinate;
            if (pictureBox1.Height < 1 || pictureBox1.Width < 1)
            {
                return;
            }
            bmp = new Bitmap(pictureBox1.Width, pictureBox1.Height);
            ChartDrawing cd = new ChartDrawing(pictureBox1, ref bmp);
            DMI = e.DMI;
            if (ColorIndex == 1)
            {
                cd.DrawGeneralPlots(ds, DisplayType, MarkerOnOff, Xcoordinate, Ycoordinate, mb, mlimit, e.DMI, PlotInformations, WinType, DotFormat);
            }
            else if (ColorIndex > 1)
            {
                cd.DrawPlotName(FormNames, ColorIndex);
                cd.DrawOverLayPlots(ds, overplotds1, overplotds2, overplotds3, DisplayType, MarkerOnOff, Xcoordinate, Ycoordinate, mb, mlimit, ColorIndex, e.DMI, PlotInformations, WinType);
            }
            pictureBox1.Image = bmp;
            UpdateMenuChecks();
            }
        }
        private void OnUndoZoom(object o, EventArgs e)
        {
            if (this.Equals(this.MdiParent.ActiveMdiChild))
            {
            // Acts only after a zoom has been applied; otherwise there is nothing to undo.
            if (ZoomFlag && PlotZoomFlag)
            {
                float value = 0;
                // The fractions are taken on the bounds returned to: tmb for overlays, else cmb.
                MBound ub = ColorIndex > 1 ? tmb : cmb;
                for (int i = 0; i < Xcoordinate.Length; i++)
                {
                    if (MarkerOnOff[i])
                    {
                        // Only enabled markers and limits are re-based. Example: fraction 0.25 on
                        // zoomed 150..250 is 175, which becomes (175-100)/200 = 0.375 on 100..300.
                        // Disabled ones keep their backup from before the zoom.
                        value = Xcoordinate[i] * (mb.last - mb.first) + mb.first;
                        Xcoordinate[i] = (value - ub.first) / (ub.last - ub.first);
                        cXcoordinate[i] = Xcoordinate[i];
                    }
                }
                for (int i = 0; i < Ycoordinate.Length; i++)
                {
                    if (MarkerOnOff[6 + i])
                    {
                        value = Ycoordinate[i] * (mb.max - mb.min) + mb.min;
                        Ycoordinate[i] = (value - ub.min) / (ub.max - ub.min);
                        cYcoordinate[i] = Ycoordinate[i];
                    }
                }

                // The backups are clamped because a marker moved while zoomed may lie outside the
                // unzoomed range.
                for (int i = 0; i < cXcoordinate.Length; i++)
                {
                    if (cXcoordinate[i] < 0)
                        cXcoordinate[i] = 0;
                    else if(cXcoordinate[i]>1)
                        cXcoordinate[i] = 1;
                }
                for(int i=0;i<cYcoordinate.Length;i++)
                {
                    if (cYcoordinate[i]<0)
                        cYcoordinate[i]=0;
                    else if(cYcoordinate[i]>1)
                        cYcoordinate[i]=1;
                }
                // The redraw uses the backup fractions and bounds; the working fields are copied
                // back from them afterwards.
                if (ColorIndex == 1)
                {
                    PlotDrawing(cXcoordinate, cYcoordinate, cmb);
    }
                else if (ColorIndex > 1)
                {
                    if (bmp != null)
                    {
                        bmp.Dispose();
                    }
                    bmp = new Bitmap(pictureBox1.Width, pictureBox1.Height);
                    ChartDrawing cd = new ChartDrawing(pictureBox1, ref bmp);
                    cd.DrawPlotName(FormNames, ColorIndex);
                    cd.DrawOverLayPlots(ds, overplotds1, overplotds2, overplotds3, DisplayType, MarkerOnOff, cXcoordinate, cYcoordinate, tmb, mlimit, ColorIndex, DMI, PlotInformations, WinType);
                    pictureBox1.Image = bmp;
                }

                PlotZoomFlag = false;
                cXcoordinate.CopyTo(Xcoordinate, 0);

                Ycoordinate[0] = cYcoordinate[0];
                Ycoordinate[1] = cYcoordinate[1];

                if (ColorIndex == 1)
                {
                    mb.first= cmb.first;
                    mb.last = cmb.last;
                    mb.min = cmb.min;
                    mb.max = cmb.max;
                }
                else if (ColorIndex > 1)
                {
                    mb.first = tmb.first;
                    mb.last = tmb.last;
                    mb.min = tmb.min;
                    mb.max = tmb.max;
                }
                // Lets the next PlotDrawing take a fresh snapshot of the unzoomed view.
                UpdateFlag = 0;
                

                

            }
            }
        }
        /// <summary>
        /// This method is used to convert plot to smith chart if the display mode is not dotformat mode
        /// </summary>
        private void OnConvertToSmithChart(object o, MessageEventArgs.ConvertToSmithArgs e)
        {
            if (this.Equals(this.MdiParent.ActiveMdiChild))
            {
            // Only frequency traces, types 0 to 3, can be converted; Smith and distance traces get
            // the message below.
            if (DisplayType < 4)
            {
                UpdatePlotInformation(ref infoStruct);
                string mtitle=infoStruct.zMtitle;
                string dbname = infoStruct.DBName;
                float value;
                // The title and database name are changed only for the InfoStruct handed to the
                // new form and are restored afterwards. FileName keeps the Smith_Chart name.
                infoStruct.DBName = "";
                infoStruct.zMtitle = "Smith Chart";
                infoStruct.FileName = "Smith_Chart"+Mainform.UnsaveSmp;
                // When the view is zoomed, the new form is given the unzoomed range and markers
                // re-based onto it, so the Smith chart covers the full sweep.
                if (!mb.Equals(cmb))
                {
                    infoStruct.FrequencyRangeF1 = cmb.first;
                    infoStruct.FrequencyRangeF2 = cmb.last;
                    infoStruct.zMagitudeRange1 = Min;
                    infoStruct.zMagitudeRange2 = Max;
                    
                    value = mb.first + Xcoordinate[0] * (mb.last - mb.first);
                    infoStruct.Marker1Value = (value - cmb.first) / (cmb.last - cmb.first);
                    value = mb.first + Xcoordinate[1] * (mb.last - mb.first);
                    infoStruct.Marker2Value = (value - cmb.first) / (cmb.last - cmb.first);
                    value = mb.first + Xcoordinate[2] * (mb.last - mb.first);
                    infoStruct.Marker3Value = (value - cmb.first) / (cmb.last - cmb.first);
                    value = mb.first + Xcoordinate[3] * (mb.last - mb.first);
                    infoStruct.Marker4Value = (value - cmb.first) / (cmb.last - cmb.first);
                    value = mb.first + Xcoordinate[4] * (mb.last - mb.first);
                    infoStruct.Marker5Value = (value - cmb.first) / (cmb.last - cmb.first);
                    value = mb.first + Xcoordinate[5] * (mb.last - mb.first);
                    infoStruct.Marker6Value = (value - cmb.first) / (cmb.last - cmb.first);
                  
                }
                // Built from real and imaginary parts through GetRealData, not from the displayed
                // magnitudes.
                SmithPlotfrm smithplot = new SmithPlotfrm(GetRealData(ds, DisplayType), infoStruct);
                infoStruct.zMtitle = mtitle;
                infoStruct.DBName = dbname;
                smithplot.GetDeviceFile = DeviceFile;
                smithplot.MdiParent = e.mfrm;
                smithplot.Text = infoStruct.FileName;
                smithplot.Show();
                // Both counters are raised only after the new form is shown.
                Mainform.UnsaveSmp += 1;
                Mainform.FormCount += 1;
            }
            else
            {
                MessageBox.Show("DTF plot cannot be converted to Smith Chart!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            }

        }
        /// <summary>
        /// This method is used to convert single plot to DTF mode
        /// </summary>
        private void OnConvertToDTF(object o, MessageEventArgs.ConvertToSmithArgs e)
        {
            if (this.Equals(this.MdiParent.ActiveMdiChild))
            {
            if (DisplayType < 4)
            {
                // The span must be at least a tenth of the sample count, in the trace's x units,
                // rounded to one decimal. Example: 517 points need a span of at least 51.7.
                if ((ds[ds.Length - 1].Frequency - ds[0].Frequency < Convert.ToSingle(Math.Round((float)ds.Length / 10, 1))))
                {
                    MessageBox.Show("Min BW higher than current BW!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

         
                UpdatePlotInformation(ref infoStruct);
                // Opens the distance-to-fault parameter form with the complex-derived data and the
                // updated header.
                DTF_Parameters.Instance(GetRealData(ds, DisplayType), infoStruct, ref e.mfrm, DisplayType, DeviceFile).Show();
            }
            else
            {
                MessageBox.Show("This plot cannot be converted to Distance-To-Fault", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            }
        }
        /// <summary>
        /// This method is used to move the marker line to the desire peak and valley value according to the PVflag;
        /// </summary>
        private void OnMarkerToPeakValley(object o, MessageEventArgs.MarkerToPeakValleyArgs e)
        {
            if (this.Equals(this.MdiParent.ActiveMdiChild))
            {
            int index = 0;
            int i = 0;
            float m = ds[0].Magitude;
            // Strict comparisons keep the first occurrence when several samples share the extreme
            // value.
            if (e.PVflag)   // if ture find peak
            {
                for (i = 1; i < ds.Length; i++)
                {
                    if (m < ds[i].Magitude)
                    {
                        m = ds[i].Magitude;
                        index = i;
                    }
                }
            }
            else   // if false find vally
            {
                for (i = 1; i < ds.Length; i++)
                {
                    if (m > ds[i].Magitude)
                    {
                        m = ds[i].Magitude;
                        index = i;
                    }
                }
            }
            // Stored relative to the current view, so the fraction falls outside 0..1 when the
            // peak or valley lies outside a zoomed range.
            Xcoordinate[e.MarkerNo] = (ds[index].Frequency - mb.first) / (mb.last - mb.first);
            cXcoordinate[e.MarkerNo] = (ds[index].Frequency - mb.first) / (mb.last - mb.first);

            if (pictureBox1.Height < 1 || pictureBox1.Width < 1)
            {
                return;
            }
            // A marker moved to a peak or valley is switched on if it was off.
            if (MarkerOnOff[e.MarkerNo] == false)
                MarkerOnOff[e.MarkerNo] = true;
            if (bmp != null)
                bmp.Dispose();
            bmp = new Bitmap(pictureBox1.Width, pictureBox1.Height);
            ChartDrawing cd = new ChartDrawing(pictureBox1, ref bmp);
            if (ColorIndex == 1)
                cd.DrawGeneralPlots(ds, DisplayType, MarkerOnOff, Xcoordinate, Ycoordinate, mb, mlimit, DMI, PlotInformations, WinType, DotFormat);
            else if (ColorIndex > 1)
            {
                cd.DrawPlotName(FormNames, ColorIndex);
                cd.DrawOverLayPlots(ds, overplotds1, overplotds2, overplotds3, DisplayType, MarkerOnOff, Xcoordinate, Ycoordinate, mb, mlimit, ColorIndex, DMI, PlotInformations, WinType);
            }
            pictureBox1.Image = bmp;
            UpdateMenuChecks();
            }
        }
        /// <summary>
        /// This method is used to multilmit
        /// </summary>
        private void OnMultiLimit(object o, MessageEventArgs.MultiLimitArgs e)
        {
            if (this.Equals(this.MdiParent.ActiveMdiChild))
            {
            // Multi-limits and single limits are not shown together, so the single lines are
            // switched off first.
            if (MarkerOnOff[6] || MarkerOnOff[7])
            {
                MarkerOnOff[6] = false;
                MarkerOnOff[7] = false;
            }
            // A non-null array must hold at least ten segments; null switches every segment off.
            if (e.mlimit != null)
            {
                for (int i = 0; i < 10; i++)
                {
                    mlimit[i].OnFlag = e.mlimit[i].OnFlag;
                    mlimit[i].sX = e.mlimit[i].sX;
                    mlimit[i].sY = e.mlimit[i].sY;
                    mlimit[i].eX = e.mlimit[i].eX;
                    mlimit[i].eY = e.mlimit[i].eY;
                }
            }
            else  //mlimit==null
            {
                for (int i = 0; i < 10; i++)
                {
                    mlimit[i].OnFlag = false;
                }
            }
            if (pictureBox1.Height < 1 || pictureBox1.Width < 1)
            {
                return;
            }
            if (bmp != null)
            {
                bmp.Dispose();
            }
            bmp = new Bitmap(pictureBox1.Width, pictureBox1.Height);
            ChartDrawing cd = new ChartDrawing(pictureBox1, ref bmp);
            if (ColorIndex == 1)
            {
                cd.DrawGeneralPlots(ds, DisplayType, MarkerOnOff, Xcoordinate, Ycoordinate, mb, mlimit, DMI, PlotInformations, WinType, DotFormat);
            }
            else if (ColorIndex > 1)
            {
                cd.DrawPlotName(FormNames, ColorIndex);
                cd.DrawOverLayPlots(ds, overplotds1, overplotds2, overplotds3, DisplayType, MarkerOnOff, Xcoordinate, Ycoordinate, mb, mlimit, ColorIndex, DMI, PlotInformations, WinType);
            }
            pictureBox1.Image = bmp;
            UpdateMenuChecks();
        }
        }
        /// <summary>
        /// This method is used to change maxvalue and minvalue in YAscale to make the plot screen full
        /// </summary>
        /// <param name="o">Object's method has been called</param>
        /// <param name="e">uses to transfer message</param>
       private void OnAutoScaleorManual(object o, MessageEventArgs.AutoScaleArgs e)
        {
            if (this.Equals(this.MdiParent.ActiveMdiChild))
            {
            float maxvalue, minvalue;
            // Auto mode takes the range of the data and adds a margin. A positive minimum is
            // halved and a negative one grows by half; the maximum is treated the opposite way.
            // Example: -35..-5 gives -52.5..-2.5.
            if (e.AMswitch)
            {
                minvalue = ds[0].Magitude;
                maxvalue = ds[0].Magitude;
                int j = 0;
                for (j = 1; j < ds.Length; j++)
                {
                    if (ds[j].Magitude < minvalue)
                        minvalue = ds[j].Magitude;
                    else if (ds[j].Magitude > maxvalue)
                        maxvalue = ds[j].Magitude;
                }
                if (ColorIndex == 1)
                {
                    if (minvalue > 0)
                        mb.min = minvalue * 0.5f;
                    else
                        mb.min = minvalue * 1.5f;
                    if (maxvalue > 0)
                        mb.max = maxvalue * 1.5f;
                    else
                        mb.max = maxvalue * 0.5f;
                    // A trace all at 0 would give a zero-height axis, as in Initial.
                    if (mb.min == mb.max)
                    {
                        mb.max++; mb.min--;
                    }
                }
                else if (ColorIndex > 1)
                {
                    // Overlays widen the search to every shown trace, then the limit fractions are
                    // turned back into values on cmb and re-expressed on the new axis, and cmb
                    // takes the new magnitude range.
                    for (int k = 0; k < overplotds1.Length; k++)
                    {
                        if (overplotds1[k].Magitude < minvalue)
                            minvalue = overplotds1[k].Magitude;
                        else if (overplotds1[k].Magitude > maxvalue)
                            maxvalue = overplotds1[k].Magitude;
                    }
                    if (ColorIndex > 2)
                    {
                        for (int k = 0; k < overplotds2.Length; k++)
                        {
                            if (overplotds2[k].Magitude < minvalue)
                                minvalue = overplotds2[k].Magitude;
                            else if (overplotds2[k].Magitude > maxvalue)
                                maxvalue = overplotds2[k].Magitude;
                        }
                        if (ColorIndex > 3)
                        {
                            for (int k = 0; k < overplotds3.Length; k++)
                            {
                                if (overplotds3[k].Magitude < minvalue)
                                    minvalue = overplotds3[k].Magitude;
                                else if (overplotds3[k].Magitude > maxvalue)
                                    maxvalue = overplotds3[k].Magitude;
                            }
                        }
                    }
                    if (minvalue > 0)
                       mb.min = minvalue*0.5f;
                    else
                        mb.min = minvalue*1.5f;
                    if (maxvalue > 0)
                        mb.max = maxvalue*1.5f;
                    else
                        mb.max = maxvalue*0.5f;
                    if (mb.min == mb.max)
                    {
                        mb.max++; mb.min--;
                    }
                    Ycoordinate[0] = Ycoordinate[0] * (cmb.max - cmb.min) + cmb.min;
                    Ycoordinate[0] = (Ycoordinate[0] - mb.min) / (mb.max - mb.min);
                    Ycoordinate[1] = Ycoordinate[1] * (cmb.max - cmb.min) + cmb.min;
                    Ycoordinate[1] = (Ycoordinate[1] - mb.min) / (mb.max - mb.min);

                    cmb.max = mb.max;
                    cmb.min = mb.min;
                }
            }
            else
            {
                // Manual mode takes the magnitude range from the event and keeps the x range
                // unchanged.
                mb.min = e.mb.min;
                mb.max = e.mb.max;
            }
            if (bmp != null)
            {
                bmp.Dispose();
            }
            bmp = new Bitmap(pictureBox1.Width, pictureBox1.Height);
            ChartDrawing cd = new ChartDrawing(pictureBox1, ref bmp);
            if (ColorIndex == 1)
            {
                cd.DrawGeneralPlots(ds, DisplayType, MarkerOnOff, Xcoordinate, Ycoordinate, mb, mlimit, DMI, PlotInformations, WinType, DotFormat);
            }
            else if (ColorIndex > 1)
            {
                cd.DrawPlotName(FormNames, ColorIndex);
                cd.DrawOverLayPlots(ds, overplotds1, overplotds2, overplotds3, DisplayType, MarkerOnOff, Xcoordinate, Ycoordinate, mb, mlimit, ColorIndex, DMI, PlotInformations, WinType);
            }
            pictureBox1.Image = bmp;

        }
        }
        /// <summary>
        /// This method is used to make only one limit line and remove all multilimits
        /// </summary>
        /// <param name="o">Object's method has been called</param>
        /// <param name="e">uses to transfer message</param>
        private void OnSingleLimit(object o, MessageEventArgs.SingleLimitArgs e)
        {
            if (this.Equals(this.MdiParent.ActiveMdiChild))
            {
            // Mode 0 switches off both single limits and every multi-limit segment.
            if (e.mode == 0)
            {
                MarkerOnOff[6] = false;
                MarkerOnOff[7] = false;
                for (int i = 0; i < 10; i++)
                {
                    mlimit[i].OnFlag = false;
                }
                if (ColorIndex == 1)
                {
                    PlotDrawing(Xcoordinate, Ycoordinate, mb);
                }
                else if (ColorIndex > 1)
                {
                    if (bmp != null)
                        bmp.Dispose();
                    bmp = new Bitmap(pictureBox1.Width, pictureBox1.Height);
                    ChartDrawing cd = new ChartDrawing(pictureBox1, ref bmp);
                    cd.DrawPlotName(FormNames, ColorIndex);
                    cd.DrawOverLayPlots(ds, overplotds1, overplotds2, overplotds3, DisplayType, MarkerOnOff, Xcoordinate, Ycoordinate, mb, mlimit, ColorIndex, DMI, PlotInformations, WinType);

                    pictureBox1.Image = bmp;
                }
            }
            else  //0=no marker; 1=only 7th marker; 2=only 8th marker; 3=7th and 8th markers;
            {
                if (e.mode == 1)
                {
                    MarkerOnOff[6] = true;
                    MarkerOnOff[7] = false;
                }
                else if (e.mode == 2)
                {
                    MarkerOnOff[6] = false;
                    MarkerOnOff[7] = true;
                }
                else
                {
                    MarkerOnOff[6] = true;
                    MarkerOnOff[7] = true;
                }

                for (int i = 0; i < 10; i++)
                {
                    mlimit[i].OnFlag = false;
                }
                for (int i = 0; i < Ycoordinate.Length; i++)
                {
                    // Both fractions are computed from e.limitvalue, which must hold two entries,
                    // whichever lines are switched on.
                    Ycoordinate[i] = (e.limitvalue[i] - mb.min) / (mb.max - mb.min);
                }

                if (!PlotZoomFlag)
                {
                    for (int i = 0; i < Ycoordinate.Length; i++)
                    {
                        if (Ycoordinate[i] > 1)
                        {
                            Ycoordinate[i] = 1f;
                        }
                        else if (Ycoordinate[i] < 0)
                        {
                            Ycoordinate[i] = 0f;
                        }
                    }
                    for (int i = 0; i < Xcoordinate.Length; i++)
                    {
                        if (Xcoordinate[i] < 0)
                            Xcoordinate[i] = 0;
                        else if (Xcoordinate[i] > 1)
                            Xcoordinate[i] = 1;
                    }
                }
                if (ColorIndex == 1)
                {
                    PlotDrawing(Xcoordinate, Ycoordinate, mb);
                }
                else if (ColorIndex > 1)
                {
                    if (bmp != null)
                        bmp.Dispose();
                    bmp = new Bitmap(pictureBox1.Width, pictureBox1.Height);
                    ChartDrawing cd = new ChartDrawing(pictureBox1, ref bmp);
                    cd.DrawPlotName(FormNames, ColorIndex);
                    cd.DrawOverLayPlots(ds, overplotds1, overplotds2, overplotds3, DisplayType, MarkerOnOff, Xcoordinate, Ycoordinate, mb, mlimit, ColorIndex, DMI, PlotInformations, WinType);
                    pictureBox1.Image = bmp;
                }
            }
            UpdateMenuChecks();
            }
        }
        /// <summary>
        /// This method is used to change the display mode during the plot display
        /// </summary>
        /// <param name="o">Object's method has been called</param>
        /// <param name="e">uses to transfer message</param>
        private void OnChangeDisplayMode(object o, MessageEventArgs.DisplaySmithArgs e)
        {
            if (this.Equals(this.MdiParent.ActiveMdiChild))
            {
            // Selecting the mode already shown does nothing.
            if (DisplayType != e.Index)
            {
                if (ColorIndex == 1)
                {
                    if (DisplayType < 4)
                    {
                        // Passing true also sets DisplayType and the pattern and mode strings of
                        // both InfoStruct copies.
                        ChangeDataToDifferentType(ref ds, e.Index, true);
                        if (e.Index == 0)
                        {
                            infoStruct.zMtitle = "FREQ-RL";
                            PlotInformations[9] = "FREQ-RL";
                        }
                        else if (e.Index == 1)
                        {
                            infoStruct.zMtitle = "FREQ-SWR";
                            PlotInformations[9] = "FREQ-SWR";
                        }
                        else if (e.Index == 2)
                        {
                            infoStruct.zMtitle = "FREQ-Rho";
                            PlotInformations[9] = "FREQ-Rho";
                        }
                        else if (e.Index == 3)
                        {
                            infoStruct.zMtitle = "FREQ-CL";
                            PlotInformations[9] = "FREQ-CL";
                        }
                    }
                    else
                    {
                        // e.Index is a sub-mode 0 to 2 here. It cannot equal a distance
                        // DisplayType of 5 to 8, so DotFormat is what detects an unchanged
                        // selection.
                        if (DotFormat != e.Index)
                        {
                            ChangeDataToOtherType(ref ds, e.Index);
                            DotFormat = e.Index;
                            if (e.Index == 0)
                            {
                                infoStruct.zMtitle = "DTF-RL";
                                PlotInformations[9] = "DTF-RL";
                            }
                            else if (e.Index == 1)
                            {
                                infoStruct.zMtitle = "DTF-SWR";
                                PlotInformations[9] = "DTF-SWR";
                            }
                            else if (e.Index == 2)
                            {
                                infoStruct.zMtitle = "DTF-Rho";
                                PlotInformations[9] = "DTF-Rho";
                            }
                        }
                        else
                            return;
                    }
                    Max = ds[0].Magitude;
                    Min = ds[0].Magitude;
                    for (int i = 1; i < ds.Length; i++)
                    {
                        if (ds[i].Magitude < Min)
                            Min = ds[i].Magitude;
                        else if (ds[i].Magitude > Max)
                            Max = ds[i].Magitude;
                    }

                    // A trace with spread uses its new range; a flat trace falls back to
                    // PlotInfro's stored range, which the conversion has moved into the new unit.
                    if (Max > Min)
                    {
                        mb.min = Min;
                        mb.max = Max;
                    }
                    else
                    {
                        mb.min = PlotInfro.zMagitudeRange1;
                        mb.max = PlotInfro.zMagitudeRange2;
                    }
                    // Cable Loss shows an average, so it is recomputed from the converted data.
                    if (DisplayType == 3)
                    {

                        infoStruct.AverageCableLoss = GetAvgCableLoss();
                        PlotInformations[8] = Convert.ToString(infoStruct.AverageCableLoss);
                    }
                    if (bmp != null)
                        bmp.Dispose();
                    bmp = new Bitmap(pictureBox1.Width, pictureBox1.Height);
                    ChartDrawing cd = new ChartDrawing(pictureBox1, ref bmp);
                    cd.DrawGeneralPlots(ds, DisplayType, MarkerOnOff, Xcoordinate, Ycoordinate, mb, mlimit, DMI, PlotInformations, WinType, DotFormat);

                }
                else if (ColorIndex > 1)
                {
                    if (DisplayType < 4)
                    {
                        // Each array is converted with DisplayType still holding the old mode, and
                        // DisplayType is changed only after all of them are done.
                        ChangeDataToDifferentType(ref ds, e.Index, false);
                        ChangeDataToDifferentType(ref overplotds1, e.Index, false);
                        if (ColorIndex > 2)
                        {
                            ChangeDataToDifferentType(ref overplotds2, e.Index, false);
                            if (ColorIndex > 3)
                            {
                                ChangeDataToDifferentType(ref overplotds3, e.Index, false);
                            }
                        }
                        DisplayType = e.Index;
                        if (e.Index == 0)
                        {
                            infoStruct.zMtitle = "FREQ-RL";
                            PlotInformations[9] = "FREQ-RL";
                        }
                        else if (e.Index == 1)
                        {
                            infoStruct.zMtitle = "FREQ-SWR";
                            PlotInformations[9] = "FREQ-SWR";
                        }
                        else if (e.Index == 2)
                        {
                            infoStruct.zMtitle = "FREQ-Rho";
                            PlotInformations[9] = "FREQ-Rho";
                        }
                        else if (e.Index == 3)
                        {
                            infoStruct.zMtitle = "FREQ-CL";
                            PlotInformations[9] = "FREQ-CL";
                        }
                    }
                    else
                    {
                        if (DotFormat != e.Index)
                        {
                            ChangeDataToOtherType(ref ds, e.Index);
                            ChangeDataToOtherType(ref overplotds1, e.Index);
                            if (ColorIndex > 2)
                            {
                                ChangeDataToOtherType(ref overplotds2, e.Index);
                                if (ColorIndex > 3)
                                {
                                    ChangeDataToOtherType(ref overplotds3, e.Index);
                                }
                            }
                            DotFormat = e.Index;
                            if (e.Index == 0)
                            {
                                infoStruct.zMtitle = "DTF-RL";
                                PlotInformations[9] = "DTF-RL";
                            }
                            else if (e.Index == 1)
                            {
                                infoStruct.zMtitle = "DTF-SWR";
                                PlotInformations[9] = "DTF-SWR";
                            }
                            else if (e.Index == 2)
                            {
                                infoStruct.zMtitle = "DTF-Rho";
                                PlotInformations[9] = "DTF-Rho";
                            }
                        }
                        else
                            return;
                    }

                    Max = ds[0].Magitude;
                    Min = ds[0].Magitude;
                    for (int i = 1; i < ds.Length; i++)
                    {
                        if (ds[i].Magitude < Min)
                            Min = ds[i].Magitude;
                        else if (ds[i].Magitude > Max)
                            Max = ds[i].Magitude;
                    }
                    // The overlay arrays are indexed with ds.Length, which MouseEnter guarantees
                    // is their length too.
                    for (int i = 0; i < ds.Length; i++)
                    {
                        if (overplotds1[i].Magitude < Min)
                            Min = overplotds1[i].Magitude;
                        else if (overplotds1[i].Magitude > Max)
                            Max = overplotds1[i].Magitude;
                    }
                    if (ColorIndex > 2)
                    {
                        for (int i = 0; i < ds.Length; i++)
                        {
                            if (overplotds2[i].Magitude < Min)
                                Min = overplotds2[i].Magitude;
                            else if (overplotds2[i].Magitude > Max)
                                Max = overplotds2[i].Magitude;
                        }
                        if (ColorIndex > 3)
                        {
                            for (int i = 0; i < ds.Length; i++)
                            {
                                if (overplotds3[i].Magitude < Min)
                                    Min = overplotds3[i].Magitude;
                                else if (overplotds3[i].Magitude > Max)
                                    Max = overplotds3[i].Magitude;
                            }
                        }
                    }
                    mb.min = Min;
                    mb.max = Max;
                    // tmb follows so that undoing a later zoom returns to the converted scale.
                    tmb.min = Min;
                    tmb.max = Max;
                    if (DisplayType == 3)
                    {

                        infoStruct.AverageCableLoss = GetAvgCableLoss();
                        PlotInformations[8] = Convert.ToString(infoStruct.AverageCableLoss);
                    }
                    if (bmp != null)
                        bmp.Dispose();
                    bmp = new Bitmap(pictureBox1.Width, pictureBox1.Height);
                    ChartDrawing cd = new ChartDrawing(pictureBox1, ref bmp);
                    cd.DrawPlotName(FormNames, ColorIndex);
                    cd.DrawOverLayPlots(ds, overplotds1, overplotds2, overplotds3, DisplayType, MarkerOnOff, Xcoordinate, Ycoordinate, mb, mlimit, ColorIndex, DMI, PlotInformations, WinType);
                }
                pictureBox1.Image = bmp;
                // Typed single-limit values were in the old unit, so the properties form's copies
                // are cleared.
                Plot_properties_frm.SingleLimitValue[0] = "";
                Plot_properties_frm.SingleLimitValue[1] = "";
                MessageEvent.UIcontrollerEvent.Instance().SendMessage(DisplayType, MarkerOnOff);
                PlotInfro.zMtitle = infoStruct.zMtitle;
                // The unzoomed backup becomes the full data span at the new magnitude range.
                cmb.first = ds[0].Frequency;
                cmb.last = ds[ds.Length - 1].Frequency;
                cmb.min = mb.min;
                cmb.max = mb.max;

            }
            }
        }
       
        /// <summary>
        /// This method is used to make the trace and save trace when overlay mode is active, so that next time if user drags the plot to another plot display, system can overlay the plot. Many plots can be overlayed, like A on B,A on B+C,A on B+C+D.
        /// </summary>

        private void OnTraceOverLay(object o, System.EventArgs e)
        {
            // Answered by the source form only: the title must match FormName and the form must
            // sit where the drag was recorded.
            if (this.Text == FormName)
            {
                if (Lx == Location.X && Ly == Location.Y)
                {
                    // Only frequency, magnitude and phase are copied; the real and imaginary parts
                    // are left out.
                    OverLayData = new _DataSource[ds.Length];
                    for (int i = 0; i < ds.Length; i++)
                    {
                        OverLayData[i].Frequency = ds[i].Frequency;
                        OverLayData[i].Magitude = ds[i].Magitude;
                        OverLayData[i].Phase = ds[i].Phase;
                    }
                    UpdatePlotInformation(ref infoStruct);
                    OverLayInfo = infoStruct;
                }
            }

        }
       /// <summary>
       /// This method is used to pop up the trace information box off all traces
       /// </summary>
        private void OnShowTraceInformation(object o, System.EventArgs e)
        {
             if (this.Equals(this.MdiParent.ActiveMdiChild))
            {
         
            if (ColorIndex == 1)
            {
                // For a single trace, slot 0 is rebuilt from the current state; with overlays the
                // slots filled in MouseEnter are used.
                if (overplotinfro == null)
                    overplotinfro = new InfoStruct[4];
                UpdatePlotInformation(ref infoStruct);
             overplotinfro[0] = infoStruct;
                
        }
            // For a zoomed distance plot, the shown range is replaced by each trace's full sample
            // span.
            if (PlotZoomFlag && DisplayType > 4)
            {
                overplotinfro[0].FrequencyRangeF1 = ds[0].Frequency;
                overplotinfro[0].FrequencyRangeF2 = ds[ds.Length - 1].Frequency;
                if (ColorIndex > 1)
                {
                    overplotinfro[1].FrequencyRangeF1 = overplotds1[0].Frequency;
                    overplotinfro[1].FrequencyRangeF2 = overplotds1[overplotds1.Length - 1].Frequency;
                    if (ColorIndex > 2)
                    {
                        overplotinfro[2].FrequencyRangeF1 = overplotds2[0].Frequency;
                        overplotinfro[2].FrequencyRangeF2 = overplotds2[overplotds2.Length - 1].Frequency;
                        if (ColorIndex > 3)
                        {
                            overplotinfro[3].FrequencyRangeF1 = overplotds3[0].Frequency;
                            overplotinfro[3].FrequencyRangeF2 = overplotds3[overplotds3.Length - 1].Frequency;

                        }
                    }
                }
                }

        Trace_Information trace_Information = new Trace_Information(overplotinfro, ColorIndex);
            trace_Information.ShowDialog(this);

            }
        }
        /// <summary>
        /// This method is used change the mouse eventual function
        /// </summary>
        private void OnChangeMouseFunction(object o, MessageEventArgs.ConvertToSmithArgs e)
        {
            if (this.Equals(this.MdiParent.ActiveMdiChild))
            {
            // The flag is static, so switching the mouse mode on one form applies to every plot
            // form; the main window label and image follow it.
            if (TraceOveLayFlag)
            {
                TraceOveLayFlag = false;
                e.mfrm.MouseFunction = "Marker/Limit/Zoom";
                e.mfrm.MFimage = true;
            }
            else
            {
                TraceOveLayFlag = true;

                e.mfrm.MouseFunction = "Plot Overlaying";
                e.mfrm.MFimage = false;
            }
            }
        }
        /// <summary>
        /// This method is used to undo the trace overlay ,recover to ColorIndex=1 and make all corresponding parameters to zero;
        /// </summary>
        private void OnUndoTraceOverlay(object o, System.EventArgs e)
        {
            if (this.Equals(this.MdiParent.ActiveMdiChild))
            {
            // Redraws this trace alone and sets ColorIndex back to 1. The overlay arrays, names
            // and widened bounds are left in place, and the next overlay overwrites them.
            if (ColorIndex > 1)
            {
                if (!PlotZoomFlag)
                {
                    for (int i = 0; i < Xcoordinate.Length; i++)
                    {
                        if (Xcoordinate[i] < 0)
                            Xcoordinate[i] = 0;
                        else if (Xcoordinate[i] > 1)
                            Xcoordinate[i] = 1;
                    }
                    for (int i = 0; i < Ycoordinate.Length; i++)
                    {
                        if (Ycoordinate[i] > 1)
                            Ycoordinate[i] = 1;
                        else if (Ycoordinate[i] < 0)
                            Ycoordinate[i] = 0;
                    }
                }
                if (bmp != null)
                    bmp.Dispose();
                bmp = new Bitmap(pictureBox1.Width, pictureBox1.Height);
                ChartDrawing cd = new ChartDrawing(pictureBox1, ref bmp);
                cd.DrawGeneralPlots(ds, DisplayType, MarkerOnOff, Xcoordinate, Ycoordinate, mb, mlimit, DMI, PlotInformations, WinType, DotFormat);
                pictureBox1.Image = bmp;
                ColorIndex = 1;
            }
            }
        }
        /// <summary>
        /// This method is used to save the file to database when pushing mini buttons or ctrl+s
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void OnSavedToDB(object o, MessageEventArgs.SavedToDBArgs e)
        {
            // Links both copies to the saved database record so that a later plain save updates
            // that record.
            if (this.Equals(this.MdiParent.ActiveMdiChild))
            {
            infoStruct.DBName = e.dbName;
            infoStruct.Id = e.mlId;
            PlotInfro.DBName = e.dbName;
            PlotInfro.Id = e.mlId;
           }
        }
        private void OnDisplayToChild(object o, MessageEventArgs.DisplayToChildArgs e)
        {
            // Runs on every plot form, moving all of them under the given main window.
            MdiParent = e.mfrm;
        }
        /// <summary>
        /// This method  is used to open Plot properties page from current mode
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void OnViewmenu(object o, MessageEventArgs.DisplaySmithArgs e)
        {
     if (this.Equals(this.MdiParent.ActiveMdiChild))
            {
            OpenPlotperties(e.Index);
            }
        }
        /// <summary>
        /// This method is used to change the main title or some graph titles after open plot properties all time
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void OnChangeMainTitle(object o, MessageEventArgs.ChangeGraphTitleArgs e)
        {
            if (this.Equals(this.MdiParent.ActiveMdiChild))
            {
                infoStruct.Operator = e.Operator;
                infoStruct.zMtitle=e.Maintitle ;
                infoStruct.TestDate =e.Date ;
                infoStruct.TestTime =e.Time;
                infoStruct.Pre =e.Subtitle ;
                infoStruct.Company=e.Company;
                infoStruct.CableName=e.Cablename;
                infoStruct.Email = e.Email;
                infoStruct.Sitename = e.Sitename;
                infoStruct.Telephone = e.Telephone;
                // Only date, time, main title and subtitle appear on the drawn plot; the other
                // fields go to the InfoStruct only.
                PlotInformations[0] = e.Date;
                PlotInformations[1] = e.Time;
                PlotInformations[9] = e.Maintitle;
                PlotInformations[14] = e.Subtitle;
                if (bmp != null)
                    bmp.Dispose();
                bmp = new Bitmap(pictureBox1.Width, pictureBox1.Height);
                ChartDrawing cd = new ChartDrawing(pictureBox1, ref bmp);
                if (ColorIndex == 1)
                    cd.DrawGeneralPlots(ds, DisplayType, MarkerOnOff, Xcoordinate, Ycoordinate, mb, mlimit, DMI, PlotInformations, WinType, DotFormat);
                else if (ColorIndex > 1)
                {
                    cd.DrawPlotName(FormNames, ColorIndex);
                    cd.DrawOverLayPlots(ds, overplotds1, overplotds2, overplotds3, DisplayType, MarkerOnOff, Xcoordinate, Ycoordinate, mb, mlimit, ColorIndex, DMI, PlotInformations, WinType);
                }
                pictureBox1.Image = bmp;
            }
        }
        /// <summary>
        /// This method is used to change unit in DTF mode
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void OnChangeDTFUnit(object o,MessageEventArgs.ChangeDTFUnitArgs e)
        {
            // Only distance plots change unit.
            if (DisplayType > 4)
            {
                if (this.Equals(this.MdiParent.ActiveMdiChild))
                {
                if (e.UnitFlag)  //to ft
                {
                    for (int i = 0; i < ds.Length; i++)
                    {
                        // Feet = metres / 0.3048, so 30.48 m becomes 100 ft. Marker fractions stay
                        // valid because mb is rescaled by the same factor.
                        ds[i].Frequency = ds[i].Frequency / 0.3048f;
                    }
                    // A zoomed view keeps its window scaled into the new unit; otherwise the view
                    // resets to the full data span.
                    if (PlotZoomFlag)
                    {
                        mb.first = mb.first / 0.3048f;
                        mb.last = mb.last / 0.3048f;
                    }
                    else
                    {
                        mb.first = ds[0].Frequency;
                        mb.last = ds[ds.Length - 1].Frequency;
                    }
                    cmb.first = ds[0].Frequency;
                    cmb.last = ds[ds.Length - 1].Frequency;
                    infoStruct.zUnit = true;
                    // Multiplied going to feet and divided going back, the inverse of the distance
                    // scaling.
                    infoStruct.InsertLoss = infoStruct.InsertLoss * 0.3048f;
                    PlotInformations[10] = " ft";
                    // Parsed from its display string with the current culture, rescaled, and
                    // written back as a string.
                    PlotInformations[7] = Convert.ToString(Convert.ToSingle(PlotInformations[7]) * 0.3048f);
                    PlotInformations[12] = ds[0].Frequency.ToString();
                    PlotInformations[13] = ds[ds.Length - 1].Frequency.ToString();
                    if (ColorIndex == 1)
                    {
                        PlotDrawing(Xcoordinate, Ycoordinate, mb);
                    }
                    else
                    {
                        if (bmp != null)
                            bmp.Dispose();
                        bmp = new Bitmap(pictureBox1.Width, pictureBox1.Height);
                        // All three overlay loops use overplotds1.Length, which equals the other
                        // overlay lengths under the sample-count check in MouseEnter.
                        for (int i = 0; i < overplotds1.Length; i++)
                        {
                            overplotds1[i].Frequency = overplotds1[i].Frequency / 0.3048f;
                        }
                        if (ColorIndex > 2)
                        {
                            for (int i = 0; i < overplotds1.Length; i++)
                            {
                                overplotds2[i].Frequency = overplotds2[i].Frequency / 0.3048f;
                            }
                            if (ColorIndex > 3)
                            {
                                for (int i = 0; i < overplotds1.Length; i++)
                                {
                                    overplotds3[i].Frequency = overplotds3[i].Frequency / 0.3048f;
                                }
                            }
                        }
                        ChartDrawing cd = new ChartDrawing(pictureBox1, ref bmp);
                        cd.DrawPlotName(FormNames, ColorIndex);
                        cd.DrawOverLayPlots(ds, overplotds1, overplotds2, overplotds3, DisplayType, MarkerOnOff, Xcoordinate, Ycoordinate, mb, mlimit, ColorIndex, DMI, PlotInformations, WinType);
                        pictureBox1.Image = bmp;
                    }
                    
                }
                else  //to m
                {
                    for (int i = 0; i < ds.Length; i++)
                    {
                        ds[i].Frequency = ds[i].Frequency * 0.3048f;
                    }
                    if (PlotZoomFlag)
                    {
                        mb.first = mb.first * 0.3048f;
                        mb.last = mb.last * 0.3048f;
                    }
                    else
                    {
                        mb.first = ds[0].Frequency;
                        mb.last = ds[ds.Length - 1].Frequency;
                    }
                    cmb.first = ds[0].Frequency;
                    cmb.last = ds[ds.Length - 1].Frequency;
                    infoStruct.zUnit = false;
                    infoStruct.InsertLoss = infoStruct.InsertLoss / 0.3048f;
                    PlotInformations[10] = " m";
                    PlotInformations[7] = Convert.ToString(Convert.ToSingle(PlotInformations[7]) / 0.3048f);
                    PlotInformations[12] = ds[0].Frequency.ToString();
                    PlotInformations[13] = ds[ds.Length - 1].Frequency.ToString();
                    if (ColorIndex == 1)
                    {
                        PlotDrawing(Xcoordinate, Ycoordinate, mb);
                    }
                    else
                    {
                        if (bmp != null)
                            bmp.Dispose();
                        bmp = new Bitmap(pictureBox1.Width, pictureBox1.Height);
                        for (int i = 0; i < overplotds1.Length; i++)
                        {
                            overplotds1[i].Frequency = overplotds1[i].Frequency * 0.3048f;
                        }
                        if (ColorIndex > 2)
                        {
                            for (int i = 0; i < overplotds1.Length; i++)
                            {
                                overplotds2[i].Frequency = overplotds2[i].Frequency * 0.3048f;
                            }
                            if (ColorIndex > 3)
                            {
                                for (int i = 0; i < overplotds1.Length; i++)
                                {
                                    overplotds3[i].Frequency = overplotds3[i].Frequency * 0.3048f;
                                }
                            }
                        }
                        ChartDrawing cd = new ChartDrawing(pictureBox1, ref bmp);
                        cd.DrawPlotName(FormNames, ColorIndex);
                        cd.DrawOverLayPlots(ds, overplotds1, overplotds2, overplotds3, DisplayType, MarkerOnOff, Xcoordinate, Ycoordinate, mb, mlimit, ColorIndex, DMI, PlotInformations, WinType);
                        pictureBox1.Image = bmp;
                    }
                  
                }
            }
            }
        }
        /// <summary>
        /// This method is used to close the from
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void OnSavePlotClosing( object o,EventArgs e)
        {
            // Runs on every subscribed plot form, and each one goes through FormClosing and its
            // save prompt.
            Close();
           
        }
        /// <summary>
        /// This method is used to get printing headinformation
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void OnPrintHeadInfor(object o,EventArgs e)
        {
            if (this.Equals(this.MdiParent.ActiveMdiChild))
            {
                // Fills the nine header fields of the print-header form from the active plot.
                if (PrintHeadfrm.PrintHeadInfor == null)
                    PrintHeadfrm.PrintHeadInfor = new string[9];
                PrintHeadfrm.PrintHeadInfor[0] = infoStruct.Operator;
                PrintHeadfrm.PrintHeadInfor[1] = infoStruct.Company;
                PrintHeadfrm.PrintHeadInfor[2] = infoStruct.Telephone;
                PrintHeadfrm.PrintHeadInfor[3] = infoStruct.Email;
                PrintHeadfrm.PrintHeadInfor[4] = Path.GetFileNameWithoutExtension(this.Text);
                PrintHeadfrm.PrintHeadInfor[5] = infoStruct.CableName;
                PrintHeadfrm.PrintHeadInfor[6] = infoStruct.Sitename;
                PrintHeadfrm.PrintHeadInfor[7] = infoStruct.TestDate;
                PrintHeadfrm.PrintHeadInfor[8] = infoStruct.TestTime;
            }
        }
       /// <summary>
        /// This method is used to save file to database
       /// </summary>
       /// <param name="o"></param>
       /// <param name="e"></param>
        private void OnSavePlotToDatabase(object o,MessageEventArgs.SavePlotToDatabaseArgs e)
        {
            if (this.Equals(this.MdiParent.ActiveMdiChild))
            {
                GuiController g = new GuiController();
                // Save As always opens the store dialog. A plain save does the same unless the
                // plot has a database name that is not a DTF_Chart or New_Chart name and names an
                // existing file; in that case the record is updated in place.
                if (e.saveType)//save as
                {
                    UpdatePlotInformation(ref infoStruct);
                    UpdatePlotInformation(ref PlotInfro);
                 g.ShowStoreDataForm(ds, infoStruct, DeviceFile);
                }
                else
                {
                    if (infoStruct.DBName == null||infoStruct.DBName==""||infoStruct.DBName.StartsWith("DTF_Chart")||infoStruct.DBName.StartsWith("New_Chart") || !File.Exists(infoStruct.DBName)) //unsaved file
                    {
                        UpdatePlotInformation(ref infoStruct);
                        UpdatePlotInformation(ref PlotInfro);
                     g.ShowStoreDataForm(ds, infoStruct, DeviceFile);
                    }
                    else
                    {
                        UpdatePlotInformation(ref infoStruct);
                        UpdatePlotInformation(ref PlotInfro);
                        // DeviceFile is rebuilt from the current samples and header before it is
                        // written into the existing record.
                        ComFunction.SetPlot(ref DeviceFile, ds, infoStruct);
                        IDatabase p = new DBOperator(infoStruct.DBName);
                        p.UpdateMultLimit(infoStruct.Id, DeviceFile);
                    }
                }
            }
        }
       /// <summary>
        /// This method is used to send current trace to device
       /// </summary>
       /// <param name="o"></param>
       /// <param name="e"></param>
        private void OnUploadCurrentPlot(object o,System.EventArgs e)
        {
            if (this.Equals(this.MdiParent.ActiveMdiChild))
            {
                // The limit is 20 bytes in GB2312, so ASCII names may have 20 characters while
                // names of double-byte characters may have only 10.
                if (System.Text.Encoding.GetEncoding("gb2312").GetBytes(System.IO.Path.GetFileNameWithoutExtension(this.Text)).Length > 20)
                {
                    System.Windows.Forms.MessageBox.Show("File name cannot exceed 20 characters!", "Error!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
                UpdatePlotInformation(ref infoStruct);
                infoStruct.FileName = System.IO.Path.GetFileNameWithoutExtension(this.Text);
                string upparameter = "";
                int re = 0;
                // Only frequency Return Loss, VSWR and Cable Loss and distance Return Loss and
                // VSWR can be uploaded; any other mode shows the error and stops.
                if (DisplayType == 0)
                {
                    upparameter = "FREQ-RL";
                }
                else if(DisplayType==1)
                {
                    upparameter = "FREQ-SWR";
                }
               else if(DisplayType==3)
                    {
                        upparameter = "FREQ-CL";
                    }
                    else if (DisplayType == 5)
                    {
                        upparameter = "DTF-RL";
                    }
                    else if (DisplayType == 6)
                    {
                        upparameter = "DTF-SWR";
                    }
                    else
                    {
                        MessageBox.Show("Upload is failed because the plot mode is not supported by the device !", "Error:", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                string paramstr = "SendTRace " + Convert.ToString(15000) + "," + upparameter + "," + System.IO.Path.GetFileNameWithoutExtension(this.Text);
              
                // The device bytes are rebuilt from the current state before sending.
                ComFunction.UpdateDeviceData(ref DeviceFile, infoStruct, ds, (short)DisplayType);
                re = ComFunction.UploadPlot(paramstr, DeviceFile);
                // The result code has three cases: positive means success, 0 means the device
                // refused the transfer, and a negative value is reported as a connection problem.
                if (re > 0)
                {
                    MessageBox.Show("Plot saved!", "Congratulation!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    if (re == 0)
                        MessageBox.Show("Device rejected visiting!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                        MessageBox.Show("Check USB connection!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

        }
        /// <summary>
        /// This method is used to copy current plot to clipboard
        /// </summary>
        private void OnCopyPlotData(object o, EventArgs e)
        {
            if (this.Equals(this.MdiParent.ActiveMdiChild))
            {

                // Drawn on white like the image export, then placed on the clipboard.
                Bitmap bmp = new Bitmap(pictureBox1.Width, pictureBox1.Height);
                System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp);
                g.FillRectangle(System.Drawing.Brushes.White, 0, 0, bmp.Width, bmp.Height);
                g.Dispose();
                ChartDrawing cd = new ChartDrawing(pictureBox1, ref bmp);
                if (ColorIndex == 1)
                    cd.DrawGeneralPlots(ds, DisplayType, MarkerOnOff, Xcoordinate, Ycoordinate, mb, mlimit, DMI, PlotInformations, WinType, DotFormat);
                else if (ColorIndex > 1)
                {
                    cd.DrawPlotName(FormNames, ColorIndex);
                    cd.DrawOverLayPlots(ds, overplotds1, overplotds2, overplotds3, DisplayType, MarkerOnOff, Xcoordinate, Ycoordinate, mb, mlimit, ColorIndex, DMI, PlotInformations, WinType);
                }
                Clipboard.SetImage(bmp);
            }
        }
        /// <summary>
        /// This method can be called when need to recover direction
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void OnDirectionRecover(object o,EventArgs e)
        {
            // Copies back the orientation code saved at the last resize.
            DirectionChange = IniDirect;
        }
        /// <summary>
        /// This method gets title information when printing
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void OnTitleInfor(object o,MessageEventArgs.TitleArgs e)
        {
            // e.index selects the print entry. Only the form whose title matches fills Headlines
            // entries 1 and 5 to 8.
            if (this.Text == pfrm.PrintPlots[e.index])
            {
                pfrm.Headlines[1] = infoStruct.Operator;
                pfrm.Headlines[5] =Path.GetFileNameWithoutExtension(this.Text);
                pfrm.Headlines[6] = infoStruct.CableName;
                pfrm.Headlines[7] = infoStruct.CableType;
                pfrm.Headlines[8] = infoStruct.TestDate + " " + infoStruct.TestTime;
            }
        }
        /// <summary>
        /// This method is used to automatic save the oldtrace to the same path with the device
        /// </summary>
        private void OnCloseOldTrace(object o,MessageEventArgs.CloseOldTraceArgs e)
        {
            // Only forms titled Auto_Chart... are written, to e.path\<title>.trc. Every form
            // closes, and FormClosing still runs for each.
            if (e.path != null && this.Text.StartsWith("Auto_Chart"))//make sure the file not be modified
            {
                GraphicsController g = new GraphicsController();
                PlotInfro.TestDate = infoStruct.TestDate;
                PlotInfro.TestTime = infoStruct.TestTime;
                PlotInfro.zMtitle = infoStruct.zMtitle;
                PlotInfro.Operator = infoStruct.Operator;//add these for additional  informations
                UpdatePlotInformation(ref infoStruct);
                UpdatePlotInformation(ref PlotInfro);
                FileIO file = new FileIO(e.path+"\\"+this.Text+".trc");
                file.WriteFile(ds,infoStruct,DeviceFile);
            }
            this.Close();
        }
        private void PlotDisplayingForm_Load(object sender, EventArgs e)
        {
            // Each subscription here has a matching removal in OnFormClosed; both lists must be
            // kept in step.
            MessageEvent.SaveFileEvent.Instance().OnSaveFiles += new MessageEvent.SaveFileEvent.SaveFileHandler(OnSaveFiles);
            MessageEvent.ConvertFileEvent.Instance().OnConvertFiles += new MessageEvent.ConvertFileEvent.ConvertFileHandler(OnConvert);
            MessageEvent.GetPrintImageEvent.Instance().OnGetImages += new MessageEvent.GetPrintImageEvent.GetPrintImageHandler(OnGetImages);
            MessageEvent.ShowPrintFormEvent.Instance().OnShowPrintForm += new MessageEvent.ShowPrintFormEvent.ShowPrintFormHandler(OnShowPrintForm);
            MessageEvent.DrawMarkerEvent.Instance().OnDrawMarkers += new MessageEvent.DrawMarkerEvent.DrawMarkerHandler(OnDrawMarkers);
            MessageEvent.UndoZoomEvent.Instance().OnUndoZoom += new MessageEvent.UndoZoomEvent.UndoZoomHandler(OnUndoZoom);
            MessageEvent.ConvertToSmithEvent.Instance().OnConvertToSmith += new MessageEvent.ConvertToSmithEvent.ConvertToSmithHandler(OnConvertToSmithChart);
            MessageEvent.ConvertToDTFEvent.Instance().OnConvertToDTF += new MessageEvent.ConvertToDTFEvent.ConvertToDTFHandler(OnConvertToDTF);
            MessageEvent.MarkerToPeakValleyEvent.Instance().OnMarkerToPeakValley += new MessageEvent.MarkerToPeakValleyEvent.MarkerToPeakValleyHandler(OnMarkerToPeakValley);
            MessageEvent.MultiLimitEvent.Instance().OnMultiLimit += new MessageEvent.MultiLimitEvent.MultiLimitHandler(OnMultiLimit);
            MessageEvent.AutoScaleEvent.Instance().OnAutoScale += new MessageEvent.AutoScaleEvent.AutoScaleHandler(OnAutoScaleorManual);
            MessageEvent.SingleLimitEvent.Instance().OnSingleLimit += new MessageEvent.SingleLimitEvent.SingleLimitHandler(OnSingleLimit);
            MessageEvent.ConvertDisplayModeEvent.Instance().OnConvertDisplayMode += new MessageEvent.ConvertDisplayModeEvent.ConvertDisplayModeHandler(OnChangeDisplayMode);
            MessageEvent.ShowTraceInformationEvent.Instance().OnShowTraceInformation += new MessageEvent.ShowTraceInformationEvent.ShowTraceInformationHandler(OnShowTraceInformation);
            MessageEvent.TraceOverLayEvent.Instance().OnTraceOverLay += new MessageEvent.TraceOverLayEvent.TraceOverLayHandler(OnTraceOverLay);
            MessageEvent.ChangMouseFunctionEvent.Instance().OnChangMouseFunction += new MessageEvent.ChangMouseFunctionEvent.ChangMouseFunctionHandler(OnChangeMouseFunction);
            MessageEvent.UndoTraceOverlayEvent.Instance().OnUndoTraceOverlay += new MessageEvent.UndoTraceOverlayEvent.UndoTraceOverlayHandler(OnUndoTraceOverlay);
            MessageEvent.SavedToDBEvent.Instance().OnSavedToDB += new MessageEvent.SavedToDBEvent.SavedToDBHandler(OnSavedToDB);
            MessageEvent.DisplayToChildEvent.Instance().OnDisplayToChild += new MessageEvent.DisplayToChildEvent.DisplayToChildHandler(OnDisplayToChild);
            MessageEvent.DrawMarkersOnceEvent.Instance().OnDrawMarkersOnce += new MessageEvent.DrawMarkersOnceEvent.DrawMarkersOnceHandler(OnDrawMarkersOnce);
            MessageEvent.ViewmenuEvent.Instance().OnViewmenu += new MessageEvent.ViewmenuEvent.ViewmenuHandler(OnViewmenu);
            MessageEvent.ChangeGraphTitleEvent.Instance().OnChangeGraphTitle += new MessageEvent.ChangeGraphTitleEvent.ChangeGraphTitleHandler(OnChangeMainTitle);
            MessageEvent.ChangeDTFUnitEvent.Instance().OnChangeDTFUnit += new MessageEvent.ChangeDTFUnitEvent.ChangeDTFUnitHandler(OnChangeDTFUnit);
            MessageEvent.SavePlotClosingEvent.Instance().OnSavePlotClosing += new MessageEvent.SavePlotClosingEvent.SavePlotClosingHandler(OnSavePlotClosing);
            MessageEvent.PrintHeadInforEvent.Instance().OnPrintHeadInfor += new MessageEvent.PrintHeadInforEvent.PrintHeadInforHandler(OnPrintHeadInfor);
            MessageEvent.SavePlotToDatabaseEvent.Instance().OnSavePlotToDatabase += new MessageEvent.SavePlotToDatabaseEvent.SavePlotToDatabaseHandler(OnSavePlotToDatabase);
            MessageEvent.CopyPlotDataEvent.Instance().OnCopyPlotData += new MessageEvent.CopyPlotDataEvent.CopyPlotDataHandler(OnCopyPlotData);
            MessageEvent.UploadCbPlotEvent.Instance().OnUploadCbPlot += new MessageEvent.UploadCbPlotEvent.UploadCbPlotHandler(OnUploadCurrentPlot);
            MessageEvent.DirectionRecoverEvent.Instance().OnDirectionRecover += new MessageEvent.DirectionRecoverEvent.DirectionRecoverHandler(OnDirectionRecover);
            MessageEvent.TitleInforEvent.Instance().OnTitleInfor += new MessageEvent.TitleInforEvent.TitleInforHandler(OnTitleInfor);
            MessageEvent.CloseOldTraceEvent.Instance().OnCloseOldTrace += new MessageEvent.CloseOldTraceEvent.CloseOldTraceHandler(OnCloseOldTrace);
        }
        /// <summary>
        /// This method detects the mouse down position
        /// </summary>
        /// <param name="o">Object's method has been called</param>
        /// <param name="e">uses to transfer message</param>
        private void pictureBox1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // In overlay mode a press only changes the cursor; the drag itself is completed in
            // MouseUp.
            if (TraceOveLayFlag)
            {
                if (this.ClientRectangle.Contains(e.X, e.Y))
                {
                    this.Cursor = Cursors.SizeAll;
                }
            }
            else
            {
                //for X
                if (e.Button == MouseButtons.Left)
                {
                    for (int i = 0; i < 6; i++)
                    {
                        // Hit area: a 4-pixel strip centred on the marker, covering the plot
                        // height from Height/6 to 2/3*Height. Example: width 960 and fraction 0.5
                        // give x = 0.5*840 + 80 - 2 = 498, so the strip spans 498..502. panel1 and
                        // pictureBox1 are both docked to fill, so their sizes are treated as
                        // equal.
                        r = new Rectangle((int)(Xcoordinate[i] * panel1.Width * 7 / 8f + panel1.Width / 12 - 2), pictureBox1.Height / 6, 4, pictureBox1.Height / 2);
                        if (r.Contains(e.X, e.Y) && MarkerOnOff[i])
                        {
                            ZoomFlag = false;
                            MarkerDragFlag = true;
                            Dragbmp = new Bitmap(pictureBox1.Width, pictureBox1.Height);
                            ChartDrawing cd = new ChartDrawing(pictureBox1, ref Dragbmp);
                            // Clamped first so that the background and the marker positions agree
                            // when dragging begins.
                            if (!PlotZoomFlag)
                            {
                                for (int j = 0; j < Xcoordinate.Length; j++)
                                {
                                    if (Xcoordinate[j] < 0)
                                        Xcoordinate[j] = 0;
                                    else if (Xcoordinate[j] > 1)
                                        Xcoordinate[j] = 1;
                                }
                            }
                            if (ColorIndex == 1)
                            {
                                // The background for the drag is drawn with MarkersOff, so the
                                // moving marker lines are added per frame in MouseMove.
                                cd.DrawGeneralPlots(ds, DisplayType, MarkersOff, Xcoordinate, Ycoordinate, mb, mlimit, DMI, PlotInformations, WinType, DotFormat);
                            }
                            else if (ColorIndex > 1)
                            {
                                cd.DrawPlotName(FormNames, ColorIndex);
                                cd.DrawOverLayPlots(ds, overplotds1, overplotds2, overplotds3, DisplayType, MarkersOff, Xcoordinate, Ycoordinate, mb, mlimit, ColorIndex, DMI, PlotInformations, WinType);
                            }
                            DragMarkerIndex = i;
                            break;
                        }
                    }
                    //for Y
                    if (!MarkerDragFlag)
                    {
                        for (int i = 0; i < Ycoordinate.Length; i++)
                        {
                            if (MarkerOnOff[6 + i])
                            {
                                // Hit area: a 4-pixel band at y = 2/3*Height - fraction*Height/2.
                                // Example: height 600 and fraction 0.5 give 400 - 150 - 2 = 248,
                                // so the band spans 248..252.
                                r = new Rectangle(pictureBox1.Width / 12, (int)(panel1.Height * 2 / 3 - Ycoordinate[i] * panel1.Height / 2f - 2), pictureBox1.Width * 7 / 8, 4);
                                if (r.Contains(e.X, e.Y))
                                {
                                    LimitDragFlag = true;
                                    ZoomFlag = false;
                                    this.Cursor = Cursors.Hand;
                                    bool limit1On = MarkerOnOff[6];
                                    bool limit2On = MarkerOnOff[7];
                                    // Both limits are switched off only while the background is
                                    // drawn and restored right after, so the lines are drawn per
                                    // frame instead of being baked into Dragbmp.
                                    MarkerOnOff[6] = false;
                                    MarkerOnOff[7] = false;
                                    if (!PlotZoomFlag)
                                    {
                                        for (int j = 0; j < Xcoordinate.Length; j++)
                                        {
                                            if (Xcoordinate[j] < 0)
                                                Xcoordinate[j] = 0;
                                            else if (Xcoordinate[j] > 1)
                                                Xcoordinate[j] = 1;
                                        }
                                    }
                                    Dragbmp = new Bitmap(pictureBox1.Width, pictureBox1.Height);
                                    ChartDrawing cd = new ChartDrawing(pictureBox1, ref Dragbmp);
                                    if (ColorIndex == 1)
                                    {
                                        cd.DrawGeneralPlots(ds, DisplayType, MarkerOnOff, Xcoordinate, Ycoordinate, mb, mlimit, DMI, PlotInformations, WinType, DotFormat);
                                    }
                                    else if (ColorIndex > 1)
                                    {
                                        cd.DrawPlotName(FormNames, ColorIndex);
                                        cd.DrawOverLayPlots(ds, overplotds1, overplotds2, overplotds3, DisplayType, MarkersOff, Xcoordinate, Ycoordinate, mb, mlimit, ColorIndex, DMI, PlotInformations, WinType);
                                    }
                                    MarkerOnOff[6] = limit1On;
                                    MarkerOnOff[7] = limit2On;
                                    DragLimitIndex = i;
                                    break;
                                }
                            }
                        }
                    }
                    //for zoom
                    if (ZoomFlag)
                    {
                        // A press inside the plot area with nothing hit starts a zoom from this
                        // corner.
                        r1 = new Rectangle(pictureBox1.Width / 12, pictureBox1.Height / 6, pictureBox1.Width * 7 / 8, pictureBox1.Height / 2);
                        if (r1.Contains(e.X, e.Y))
                        {
                            ZoomSingle = true;
                            sx = e.X;
                            sy = e.Y;
                        }
                    }

                }
            }
        }

        /// <summary>
        /// This method detects mouse movement
        /// </summary>
        /// <param name="o">Object's method has been called</param>
        /// <param name="e">uses to transfer message</param>
        private void pictureBox1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The value under the pointer is sent only while no marker is being dragged and only
            // from the active form.
            if (!MarkerDragFlag && MdiParent.ActiveMdiChild.Equals(this))
            {
                MessageEvent.ShowDotValueEvent.Instance().SendMessage(ShowDotValue(ds, e.X, DisplayType));
            }
            if (TraceOveLayFlag)
            {
                ;//do nothing
            }
            else
            {
                if (!MarkerDragFlag)
                {
                    bool flag = false;
                    // Hover feedback: a hand cursor over an enabled marker or limit line and the
                    // default cursor elsewhere.
                    for (int i = 0; i < Xcoordinate.Length; i++)
                    {
                        r = new Rectangle((int)(Xcoordinate[i] * panel1.Width * 7 / 8 + panel1.Width / 12 - 2), pictureBox1.Height / 6, 4, pictureBox1.Height / 2);
                        if (MarkerOnOff[i] && r.Contains(e.X, e.Y))
                        {
                            this.Cursor = Cursors.Hand;
                            flag = true;
                            break;
                        }
                        else
                            this.Cursor = Cursors.Default;
                    }
                    if (flag == false)
                    {
                        for (int i = 0; i < Ycoordinate.Length; i++)
                        {
                            r1 = new Rectangle(pictureBox1.Width / 12, (int)(panel1.Height * 2 / 3 - Ycoordinate[i] * panel1.Height / 2f - 2), pictureBox1.Width * 7 / 8, 4);
                            if (MarkerOnOff[6 + i] && r1.Contains(e.X, e.Y))
                            {
                                this.Cursor = Cursors.Hand;
                                break;
                            }
                            else
                                this.Cursor = Cursors.Default;
                        }
                    }
                }
                if (MarkerDragFlag || LimitDragFlag)//->left mouse is down, can drag.
                {

                    // Leaving through the top edge ends a marker drag; a limit drag goes on.
                    if (e.Y <= 0)
                    {
                        MarkerDragFlag = false;
                    }
                    else
                    {
                        if (bmp != null)
                        {
                            float x_new = 0;
                            float y_new = 0;
                            if (new RectangleF(pictureBox1.Width / 12, pictureBox1.Height / 6, pictureBox1.Width * 7 / 8f, pictureBox1.Height / 2f).Contains(e.X, e.Y))
                            {
                                x_new = e.X;
                                y_new = e.Y;
                            }
                            else
                            {
                                // Outside a zoom the pointer is held inside the plot area, whose
                                // right edge is 23/24 of the width, so the fraction stays within
                                // 0..1. While zoomed the raw position is used and clamped to the
                                // data below.
                                if (!PlotZoomFlag)
                                {
                                    if (e.X < pictureBox1.Width / 12)
                                        x_new = pictureBox1.Width / 12;
                                    else if (e.X > pictureBox1.Width * 23 / 24)
                                        x_new = pictureBox1.Width * 23 / 24f;
                                    else
                                        x_new = e.X;

                                    if (e.Y < pictureBox1.Height / 6)
                                        y_new = pictureBox1.Height / 6;
                                    else if (e.Y > pictureBox1.Height * 2 / 3)
                                        y_new = pictureBox1.Height * 2 / 3f;
                                    else
                                        y_new = e.Y;
                                }
                                else
                                {
                                    x_new = e.X;
                                    y_new = e.Y;
                                }
                            }
                            this.Cursor = Cursors.WaitCursor;
                            MouseUpf = true;
                            // Only every third move redraws, which limits drawing work during a
                            // drag.
                            if (DragRedrawCount == 3)
                            {
                                if (MarkerDragFlag)
                                    Xcoordinate[DragMarkerIndex] = (x_new - pictureBox1.Width / 12f) / (pictureBox1.Width * 7 / 8f);
                                if (LimitDragFlag)
                                    Ycoordinate[DragLimitIndex] = (pictureBox1.Height * 2 / 3f - y_new) / (pictureBox1.Height / 2f);
                                if (!PlotZoomFlag)
                                {
                                    for (int i = 0; i < Xcoordinate.Length; i++)
                                    {
                                        if (Xcoordinate[i] < 0)
                                            Xcoordinate[i] = 0;
                                        else if (Xcoordinate[i] > 1)
                                            Xcoordinate[i] = 1;
                                    }
                                    for (int i = 0; i < Ycoordinate.Length; i++)
                                    {
                                        if (Ycoordinate[i] < 0)
                                            Ycoordinate[i] = 0;
                                        else if (Ycoordinate[i] > 1)
                                            Ycoordinate[i] = 1;
                                    }
                                }
                                else
                                {
                                    // While zoomed, positions are held to the data: markers
                                    // between the first and last sample, and limits between Min
                                    // and Max.
                                    for (int i = 0; i < Xcoordinate.Length; i++)
                                    {
                                        if (Xcoordinate[i] * (mb.last - mb.first) + mb.first < ds[0].Frequency)
                                            Xcoordinate[i] = (ds[0].Frequency - mb.first) / (mb.last - mb.first);
                                        else if (Xcoordinate[i] * (mb.last - mb.first) + mb.first > ds[ds.Length - 1].Frequency)
                                            Xcoordinate[i] = (ds[ds.Length - 1].Frequency - mb.first) / (mb.last - mb.first);
                                    }
                                    for (int i = 0; i < Ycoordinate.Length; i++)
                                    {
                                        if (Ycoordinate[i] * (mb.max - mb.min) + mb.min < Min)
                                            Ycoordinate[i] = (Min - mb.min) / (mb.max - mb.min);
                                        else if (Ycoordinate[i] * (mb.max - mb.min) + mb.min > Max)
                                            Ycoordinate[i] = (Max - mb.min) / (mb.max - mb.min);
                                    }
                                }
                                if (Tmpbmp != null)
                                    Tmpbmp.Dispose();
                                // Each frame starts from a clean copy of the background, so
                                // earlier marker positions do not remain in the image.
                                Tmpbmp = (Bitmap)Dragbmp.Clone();
                                ChartDrawing cd = new ChartDrawing(pictureBox1);
                                cd.CurrentLimit = DragLimitIndex;
                                cd.MarkerLineDrawing(ref Tmpbmp, MarkerOnOff, Xcoordinate, Ycoordinate, mb, ds, DMI, DisplayType, PlotInformations);
                                pictureBox1.Image = Tmpbmp;
                                DragRedrawCount = 1;
                            }
                            else
                            {
                                DragRedrawCount += 1;
                            }
                            // The backups follow the drag so that an undo of a later zoom keeps
                            // the new positions.
                            for (int i = 0; i < cXcoordinate.Length; i++)
                            {
                                cXcoordinate[i] = Xcoordinate[i];
                            }
                            for (int i = 0; i < cYcoordinate.Length; i++)
                            {
                                cYcoordinate[i] = Ycoordinate[i];
                            }
                        }
                    }
                }
                else if (ZoomSingle)
                {
                    // The magnify cursor shows once the box exceeds 1/24 of the size in both
                    // directions, the same threshold MouseUp uses to accept a zoom.
                    if (Math.Abs(sx - e.X) > pictureBox1.Width / 24 && Math.Abs(sy - e.Y) > pictureBox1.Height / 24)
                    {
                        if (MagnifyCursor == null)
                            MagnifyCursor = new Cursor(Mainform.FullInstallPath + "magnify.cur");
                        this.Cursor = MagnifyCursor;
                    }
                    else
                    {
                        this.Cursor = Cursors.No;
                    }
                    int x_new = 0;
                    int y_new = 0;
                    if (!new Rectangle(pictureBox1.Width / 12, pictureBox1.Height / 6, pictureBox1.Width * 7 / 8, pictureBox1.Height / 2).Contains(e.X, e.Y))
                    {

                        if (e.X < pictureBox1.Width / 12)
                            x_new = pictureBox1.Width / 12;
                        else if (e.X > pictureBox1.Width * 23 / 24)
                            x_new = pictureBox1.Width * 23 / 24;
                        else
                            x_new = e.X;
                        if (e.Y < pictureBox1.Height / 6)
                            y_new = pictureBox1.Height / 6;
                        else if (e.Y > pictureBox1.Height * 2 / 3)
                            y_new = pictureBox1.Height * 2 / 3;
                        else
                            y_new = e.Y;
                    }
                    else
                    {
                        x_new = e.X;
                        y_new = e.Y;
                    }
                    // The rubber band is redrawn every second move, on a fresh transparent bitmap
                    // set as the background under the plot image.
                    if (RedrawCount == 2)
                    {
                        Tmpbmp = new Bitmap(pictureBox1.Width, pictureBox1.Height);
                        System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(Tmpbmp);
                        // The four cases draw the box from whichever corner is top-left. A move
                        // with equal x or equal y matches none and draws nothing.
                        if (sx < x_new && sy < y_new)
                            g.DrawRectangle(new Pen(System.Drawing.Color.Black, 0.5f), sx, sy, x_new - sx, y_new - sy);
                        else if (sx < x_new && sy > y_new)
                            g.DrawRectangle(new Pen(System.Drawing.Color.Black, 0.5f), sx, y_new, x_new - sx, sy - y_new);
                        else if (sx > x_new && sy > y_new)
                            g.DrawRectangle(new Pen(System.Drawing.Color.Black, 0.5f), x_new, y_new, sx - x_new, sy - y_new);
                        else if (sx > x_new && sy < y_new)
                            g.DrawRectangle(new Pen(System.Drawing.Color.Black, 0.5f), x_new, sy, sx - x_new, y_new - sy);

                        pictureBox1.BackgroundImage = Tmpbmp;
                        g.Dispose();

                        RedrawCount = 1;
                    }
                    else
                    {
                        RedrawCount += 1;
                    }
                }
            }
        }

        /// <summary>
        /// This method detects the mouse drop position
        /// </summary>
        /// <param name="o">Object's method has been called</param>
        /// <param name="e">uses to transfer message</param>
        private void pictureBox1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            float min1, max1, first1, last1;
            int x_new, y_new;
            if (TraceOveLayFlag && e.Button == MouseButtons.Left)
            {
                // Releasing outside the source form publishes the source's mode, unit, size and
                // position in the static fields. The form under the pointer then picks them up in
                // its MouseEnter.
                if (!ClientRectangle.Contains(e.X, e.Y))
                {
                    FormName = this.Text;
                    DisplayModeIndex = DisplayType;
                    EnterFlag = true;
                    Lx = Location.X;
                    Ly = Location.Y;
                    DTFDisplayMode = DotFormat;
                    DTFunit = infoStruct.zUnit;
                    Reslution = ds.Length;
                    Mainform.Type = DisplayType;
                    SmithPlotfrm.EnterFlag = true;
                }
                this.Cursor = Cursors.Default;
            }
            else
            {
                //this is to judge if left button clicked on the block
                if (MouseUpf)
                {
                    this.Cursor = Cursors.Default;
                    MarkerDragFlag = false;
                    LimitDragFlag = false;
                }
                MouseUpf = false;
                if (ZoomFlag && ZoomSingle)
                {
                    min1 = 0; max1 = 0; first1 = 0; last1 = 0;
                    x_new = 0; y_new = 0;
                    // The release point is held inside the plot area, the same way as in
                    // MouseMove.
                    if (!new RectangleF(pictureBox1.Width / 12, pictureBox1.Height / 6, pictureBox1.Width * 7 / 8f, pictureBox1.Height / 2f).Contains(e.X, e.Y))
                    {

                        if (e.X < pictureBox1.Width / 12)
                            x_new = pictureBox1.Width / 12;
                        else if (e.X > pictureBox1.Width * 23 / 24)
                            x_new = pictureBox1.Width * 23 / 24;
                        else
                            x_new = e.X;
                        if (e.Y < pictureBox1.Height / 6)
                            y_new = pictureBox1.Height / 6;
                        else if (e.Y > pictureBox1.Height * 2 / 3)
                            y_new = pictureBox1.Height * 2 / 3;
                        else
                            y_new = e.Y;
                    }
                    else
                    {
                        x_new = e.X;
                        y_new = e.Y;
                    }
                    ZoomSingle = false;
                    UpdateFlag += 1;//Plot drawing will be altered when mouse drag finished.But update can only once
                    // Removes the rubber band.
                    pictureBox1.BackgroundImage = null;
                    // The zoom happens only when ZoomStop still allows finer steps and the box
                    // exceeds 1/24 of the size both ways; otherwise the view stays as it was.
                    if (ZoomStop(mb) && Math.Abs(sx - x_new) > pictureBox1.Width / 24 && Math.Abs(sy - y_new) > pictureBox1.Height / 24)
                    {
                        Tmpbmp = new Bitmap(pictureBox1.Width, pictureBox1.Height);
                        ChartDrawing cd = new ChartDrawing(pictureBox1, ref Tmpbmp);
                        // The old bounds are kept so that each fraction can be turned back into a
                        // value and re-expressed on the new bounds. Example: a box from (290,250)
                        // to (710,400) at 960x600 on 100..300 and -40..0 gives 150..250 and
                        // -40..-20; marker 0.5 stays at 0.5, and a limit at -10 becomes 1.5.
                        min1 = mb.min;
                        max1 = mb.max;
                        first1 = mb.first;
                        last1 = mb.last;

                        CoordChansfer(sx, sy, x_new, y_new, ref mb);
                        for (int i = 0; i < Xcoordinate.Length; i++)
                        {
                            Xcoordinate[i] = (Xcoordinate[i] * (last1 - first1) + first1 - mb.first) / (mb.last - mb.first);
                        }
                        for (int i = 0; i < Ycoordinate.Length; i++)
                        {
                            Ycoordinate[i] = (Ycoordinate[i] * (max1 - min1) + min1 - mb.min) / (mb.max - mb.min);

                         }


                        if (ColorIndex == 1)
                        {
                            cd.DrawGeneralPlots(ds, DisplayType, MarkerOnOff, Xcoordinate, Ycoordinate, mb, mlimit, DMI, PlotInformations, WinType, DotFormat);
                        }
                        else if (ColorIndex > 1)
                        {
                            cd.DrawPlotName(FormNames, ColorIndex);
                            cd.DrawOverLayPlots(ds, overplotds1, overplotds2, overplotds3, DisplayType, MarkerOnOff, Xcoordinate, Ycoordinate, mb, mlimit, ColorIndex, DMI, PlotInformations, WinType);
                        }
                        pictureBox1.Image = Tmpbmp;
                        // From here the fractions are no longer clamped to 0..1 until the zoom is
                        // undone.
                        PlotZoomFlag = true;
                    }
                }
                ZoomFlag = true;
            }
        }

        /// <summary>
        /// This method is used when drag  the current plot in another plot ,this method recognize the source plot and make the data overlay in the destination plot
        /// </summary>
        private void pictureBox1_MouseEnter(object sender, System.EventArgs e)
        {
            if (EnterFlag)
            {

                // Both the recorded source mode and the main window's mode must fall in the same
                // group as this form's mode.
                if (CompareDisplayModeForDTF(DisplayModeIndex, DisplayType) && CompareDisplayModeForDTF(Mainform.Type, DisplayType))
                {
                    // The source form itself is entered first when the drag starts inside it;
                    // matching the recorded location skips it.
                    if (Lx == Location.X && Ly == Location.Y)
                    {
                        ;//if mouse on the toform,do nothing;mark for forbiding to overlay itself
                    }
                    else
                    {
                        if (ds.Length != Reslution)
                        {
                            MessageBox.Show("Incompatible traces!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            EnterFlag = false;

                        }
                        else
                        {

                            // At most three overlays fit. With four traces shown, nothing is
                            // added, but the form is still activated and the flag cleared.
                            if (ColorIndex < 4)
                            {

                                // The data read below come from OverLayData, which OnTraceOverLay
                                // on the source form fills when this event reaches it.
                                MessageEvent.TraceOverLayEvent.Instance().SendMessage();
                                FormNames[0] = Path.GetFileNameWithoutExtension(this.Text);


                                // Before the first overlay, slot 0 of the information array is
                                // filled from this trace.
                                if (ColorIndex == 1)
                                {
                                    overplotinfro = new InfoStruct[4];
                                    UpdatePlotInformation(ref infoStruct);
                                    overplotinfro[0] = infoStruct;

                               }
                                ColorIndex++;
                                // OverLayData is converted in place into this form's mode, or
                                // sub-mode and unit. A Smith source matches neither branch and is
                                // used as it is.
                                if (DisplayModeIndex < 4)
                                    ChangeDataInModes(ref OverLayData, DisplayModeIndex);
                             
                                else if (DisplayModeIndex >4)
                                    ChangeDataInDTF(ref OverLayData, DTFDisplayMode, DTFunit);
                                    float max = OverLayData[0].Magitude;
                                    float min = OverLayData[0].Magitude;
                                    for (int i = 1; i < ds.Length; i++)
                                    {
                                        if (OverLayData[i].Magitude < min)
                                            min = OverLayData[i].Magitude;
                                        if (OverLayData[i].Magitude > max)
                                            max = OverLayData[i].Magitude;
                                    }
                                    // ma keeps the bounds from before widening so that enabled
                                    // markers and limits can be re-based onto the combined bounds.
                                    MBound ma = new MBound(mb.first, mb.last, mb.min, mb.max);
                                    if (mb.min > min)
                                        mb.min = min;
                                    if (mb.max < max)
                                        mb.max = max;
                                    if (mb.first > OverLayData[0].Frequency)
                                        mb.first = OverLayData[0].Frequency;
                                    if (mb.last < OverLayData[ds.Length - 1].Frequency)
                                        mb.last = OverLayData[ds.Length - 1].Frequency;
                                    for (int i = 0; i < Xcoordinate.Length; i++)
                                    {
                                        if (MarkerOnOff[i])
                                        {
                                            float temp = Xcoordinate[i] * (ma.last - ma.first) + ma.first;
                                            Xcoordinate[i] = (temp - mb.first) / (mb.last - mb.first);
                                        }
                                    }
                                    for (int i = 0; i < Ycoordinate.Length; i++)
                                    {
                                        if (MarkerOnOff[6 + i])
                                        {
                                            float temp = Ycoordinate[i] * (ma.max - ma.min) + ma.min;
                                            Ycoordinate[i] = (temp - mb.min) / (mb.max - mb.min);
                                        }
                                    }
                                    // tmb stores the combined view so that an undo of a later zoom
                                    // returns here.
                                    tmb.first = mb.first;
                                    tmb.last = mb.last;
                                    tmb.min = mb.min;
                                    tmb.max = mb.max;
                                    // ColorIndex was already raised, so 2, 3 and 4 select the
                                    // first, second and third overlay slot.
                                    switch (ColorIndex)
                                    {
                                        case 2:
                                            overplotds1 = new _DataSource[OverLayData.Length];
                                            for (int i = 0; i < OverLayData.Length; i++)
                                            {
                                                overplotds1[i].Frequency = OverLayData[i].Frequency;
                                                overplotds1[i].Magitude = OverLayData[i].Magitude;
                                                overplotds1[i].Phase = OverLayData[i].Phase;
                                            }

                                            overplotinfro[1] = OverLayInfo;
                                            FormNames[1] = Path.GetFileNameWithoutExtension(FormName);
                                            break;
                                        case 3:
                                            overplotds2 = new _DataSource[OverLayData.Length];
                                            for (int i = 0; i < OverLayData.Length; i++)
                                            {
                                                overplotds2[i].Frequency = OverLayData[i].Frequency;
                                                overplotds2[i].Magitude = OverLayData[i].Magitude;
                                                overplotds2[i].Phase = OverLayData[i].Phase;
                                            }

                                            overplotinfro[2] = OverLayInfo;

                                            FormNames[2] = Path.GetFileNameWithoutExtension(FormName);
                                            break;
                                        case 4:
                                            overplotds3 = new _DataSource[OverLayData.Length];
                                            for (int i = 0; i < OverLayData.Length; i++)
                                            {
                                                overplotds3[i].Frequency = OverLayData[i].Frequency;
                                                overplotds3[i].Magitude = OverLayData[i].Magitude;
                                                overplotds3[i].Phase = OverLayData[i].Phase;
                                            }

                                            overplotinfro[3] = OverLayInfo;
                                            FormNames[3] = Path.GetFileNameWithoutExtension(FormName);
                                            break;
                                    }
                                    if (bmp != null)
                                        bmp.Dispose();
                                    bmp = new Bitmap(pictureBox1.Width, pictureBox1.Height);
                                    ChartDrawing cd = new ChartDrawing(pictureBox1, ref bmp);
                                    cd.DrawPlotName(FormNames, ColorIndex);
                                    cd.DrawOverLayPlots(ds, overplotds1, overplotds2, overplotds3, DisplayType, MarkerOnOff, Xcoordinate, Ycoordinate, mb, mlimit, ColorIndex, DMI, PlotInformations, WinType);
                                    pictureBox1.Image = bmp;
                                


                            }
                            // Brings the target form to the front and clears the flag, so a second
                            // form that the pointer enters does not overlay the same trace again.
                            Activate();
                            EnterFlag = false;
                        }
                    }
                }
                else
                {
                    // A mode mismatch also clears the Smith form's flag, ending the drag
                    // everywhere.
                    MessageBox.Show("Incompatible traces!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    EnterFlag = false;

                    SmithPlotfrm.EnterFlag = false;
                }
            }
        }
        /// <summary>
        /// This method  is used to open Plot properties page from current mode
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void markersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each context-menu item opens the properties dialog at its page: 3 markers, 2 limits,
            // scale and unit, 1 display mode, 0 header.
            OpenPlotperties(3);
        }
        /// <summary>
        /// This method  is used to open Plot properties page from current mode
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void limitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenPlotperties(2);
        }
        /// <summary>
        /// This method  is used to open Plot properties page from current mode
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void displayModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenPlotperties(1);
        }
        /// <summary>
        /// This method  is used to open Plot properties page from current mode
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void headerInformationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenPlotperties(0);
        }
        /// <summary>
        /// This method is used to open trace information form
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void traceInformationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Goes through GuiController instead of calling OnShowTraceInformation directly.
            GuiController g = new GuiController();
            g.ShowTraceInformation();
        }
        /// <summary>
        /// This method is used to undo  last trace overlay operation
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void undoTraceOverlayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GraphicsController g = new GraphicsController();
            // The undo items go through GraphicsController rather than calling the handlers in
            // this class directly.
            g.UndoTraceOverlay();
        }
        /// <summary>
        /// This method is used to undo last zoom operation
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void undoZoomToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GraphicsController g = new GraphicsController();
            g.UndoZoom();
        }
        /// <summary>
        /// This method us used to copy current plot withoug legends
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        private void copyImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GraphicsController g = new GraphicsController();
            g.CopyPlotData();
        }

        /// <summary>
        /// Releases the designer components. The plot bitmaps are disposed only when a later redraw
        /// replaces them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout: the picture box fills panel1, which fills the 630x380 client area; the
        /// context menu is attached to the picture box; and the mouse, resize, load, activation,
        /// closing and move events are wired to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlotDisplayingForm));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.undoTraceOverlayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.undoZoomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.markersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.limitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.displayModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.headerInformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.traceInformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.copyImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.pictureBox1.ContextMenuStrip = this.contextMenuStrip1;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(630, 380);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
            this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
            this.pictureBox1.SizeChanged += new System.EventHandler(this.pictureBox1_SizeChanged);
            this.pictureBox1.MouseEnter += new System.EventHandler(this.pictureBox1_MouseEnter);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoTraceOverlayToolStripMenuItem,
            this.undoZoomToolStripMenuItem,
            this.toolStripMenuItem1,
            this.markersToolStripMenuItem,
            this.toolStripMenuItem2,
            this.limitToolStripMenuItem,
            this.displayModeToolStripMenuItem,
            this.headerInformationToolStripMenuItem,
            this.toolStripMenuItem3,
            this.traceInformationToolStripMenuItem,
            this.toolStripMenuItem4,
            this.copyImageToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(179, 204);
            // 
            // undoTraceOverlayToolStripMenuItem
            // 
            this.undoTraceOverlayToolStripMenuItem.Name = "undoTraceOverlayToolStripMenuItem";
            this.undoTraceOverlayToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.undoTraceOverlayToolStripMenuItem.Text = "&Undo Trace Overlay";
            this.undoTraceOverlayToolStripMenuItem.Click += new System.EventHandler(this.undoTraceOverlayToolStripMenuItem_Click);
            // 
            // undoZoomToolStripMenuItem
            // 
            this.undoZoomToolStripMenuItem.Name = "undoZoomToolStripMenuItem";
            this.undoZoomToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.undoZoomToolStripMenuItem.Text = "&Undo Zoom";
            this.undoZoomToolStripMenuItem.Click += new System.EventHandler(this.undoZoomToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(175, 6);
            // 
            // markersToolStripMenuItem
            // 
            this.markersToolStripMenuItem.Name = "markersToolStripMenuItem";
            this.markersToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.markersToolStripMenuItem.Text = "&Markers";
            this.markersToolStripMenuItem.Click += new System.EventHandler(this.markersToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(175, 6);
            // 
            // limitToolStripMenuItem
            // 
            this.limitToolStripMenuItem.Name = "limitToolStripMenuItem";
            this.limitToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.limitToolStripMenuItem.Text = "&Limit/Scale/Unit";
            this.limitToolStripMenuItem.Click += new System.EventHandler(this.limitToolStripMenuItem_Click);
            // 
            // displayModeToolStripMenuItem
            // 
            this.displayModeToolStripMenuItem.Name = "displayModeToolStripMenuItem";
            this.displayModeToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.displayModeToolStripMenuItem.Text = "&Display Mode";
            this.displayModeToolStripMenuItem.Click += new System.EventHandler(this.displayModeToolStripMenuItem_Click);
            // 
            // headerInformationToolStripMenuItem
            // 
            this.headerInformationToolStripMenuItem.Name = "headerInformationToolStripMenuItem";
            this.headerInformationToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.headerInformationToolStripMenuItem.Text = "&Header Information";
            this.headerInformationToolStripMenuItem.Click += new System.EventHandler(this.headerInformationToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(175, 6);
            // 
            // traceInformationToolStripMenuItem
            // 
            this.traceInformationToolStripMenuItem.Name = "traceInformationToolStripMenuItem";
            this.traceInformationToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.traceInformationToolStripMenuItem.Text = "&Trace Information";
            this.traceInformationToolStripMenuItem.Click += new System.EventHandler(this.traceInformationToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(175, 6);
            // 
            // copyImageToolStripMenuItem
            // 
            this.copyImageToolStripMenuItem.Name = "copyImageToolStripMenuItem";
            this.copyImageToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.copyImageToolStripMenuItem.Text = "&Copy Image";
            this.copyImageToolStripMenuItem.Click += new System.EventHandler(this.copyImageToolStripMenuItem_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(630, 380);
            this.panel1.TabIndex = 2;
            // 
            // textBox1
            // 
            this.textBox1.ForeColor = System.Drawing.SystemColors.Window;
            this.textBox1.Location = new System.Drawing.Point(0, 0);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(10, 20);
            this.textBox1.TabIndex = 1;
            // 
            // PlotDisplayingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(630, 380);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PlotDisplayingForm";
            this.Text = "PlotDisplayingForm";
            this.Load += new System.EventHandler(this.PlotDisplayingForm_Load);
            this.Activated += new System.EventHandler(this.PlotDisplayingForm_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PlotDisplayingForm_FormClosing);
            this.LocationChanged += new System.EventHandler(this.PlotDisplayingForm_LocationChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
