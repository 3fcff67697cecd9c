/*
 * Defines small event-argument classes, all nested inside one holder class, that carry values to
 * event handlers. Each nested class derives from EventArgs, has public fields and sets them from
 * its constructor, with no validation and no other logic. Arrays, strings and object references
 * passed in are stored as they are, not copied, so sender and handler share them. Some classes
 * carry no data at all, and the class that is raised is itself the message.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Drawing;

namespace Handheld_Software_Tools
{
    /// <summary>
    /// The holder has no default access modifier, so it is internal. Its public nested classes can
    /// therefore only be used inside this assembly, written as MessageEventArgs.Name. None of the
    /// nested classes derive from it.
    /// </summary>
    class MessageEventArgs
    {
        public MessageEventArgs() { }
        //当S11S21退出时使标志为false所做的设置
        public class SaveFileEventArgs : EventArgs
        {
            /// <summary>
            /// The public field and the saveMessage property read and write the same value. The
            /// default of false is always replaced by the constructor argument.
            /// </summary>
            public bool flag = false;
            //构造函数
            public SaveFileEventArgs(bool flag)
            {
                this.flag = flag;
            }
            /// <summary>
            /// This is a plain wrapper over flag. Setting it through either name changes the value
            /// seen by both.
            /// </summary>
            public bool saveMessage
            {
                get
                {
                    return flag;
                }
                set
                {
                    flag = value;
                }
            }
        }
        //用主窗体得到的bitmap给子窗体的menu去打印
        public class GetbitmapArgs : EventArgs
        {
            public int width;
            public int height;
            public int printmode;
            public int startheight;
            public int plotNum;
            public bool choosed;
            public float slotStep;
            public int plotsPerPage;
            /// <summary>
            /// Graphics is a reference type, so the handler draws on the same surface the sender
            /// passed in. The ref on the constructor parameter only makes the caller pass a
            /// variable, because the constructor never reassigns it.
            /// </summary>
            public Graphics g;
            public int left, top;

            /// <summary>
            /// Parameter order differs from field order. For example, (g, 800, 600, 3, 1, 40, true,
            /// 2.5f, 4, 10, 20) gives plotNum 3, printmode 1, startheight 40, choosed true,
            /// slotStep 2.5, plotsPerPage 4, left 10 and top 20.
            /// </summary>
            public GetbitmapArgs(ref Graphics g, int width, int height, int plotnum, int pm, int sht, bool co, float m, int n, int left, int top)
            {
                this.width = width;
                this.height = height;
                printmode = pm;
                startheight = sht;
                plotNum = plotnum;
                choosed = co;
                slotStep = m;
                plotsPerPage = n;
                this.g = g;
                this.left = left;
                this.top = top;
            }
        }
        #region Marker
        //更新Marker菜单状态
        public class DrawMarkerArgs : EventArgs
        {
            public int MarkInf; //MarkInf 为点击菜单项对应标记号
            public bool LimitFlag;
            /// <summary>
            /// The null initializer is always overwritten by the constructor, so LimitValue is null
            /// only when null is passed.
            /// </summary>
            public string LimitValue = null;

            public DrawMarkerArgs(int MarkInf, string LimitValue, bool limitflag)
            {
                this.MarkInf = MarkInf;
                this.LimitValue = LimitValue;
                LimitFlag = limitflag;
            }
        }
        public class ConvertToSmithArgs : EventArgs
        {
            /// <summary>
            /// The handler gets a live reference to the form object, not a snapshot of its state.
            /// </summary>
            public Mainform mfrm;
            public ConvertToSmithArgs(Mainform mfrm)
            {
                this.mfrm = mfrm;
            }
        }
        public class DisplaySmithArgs : EventArgs
        {
            public int Index;
            public DisplaySmithArgs(int Index)
            {
                this.Index = Index;
            }
        }
        public class UpdateLimitValueArgs : EventArgs
        {
            public string LimitValue;
            public int n;
            /// <summary>
            /// The count comes first in the parameters but is assigned last. The string is stored
            /// unparsed.
            /// </summary>
            public UpdateLimitValueArgs(int n, string lv)
            {
                this.LimitValue = lv;
                this.n = n;
            }
        }
        //让子窗体更新Marker1_to当前peakvalley
        public class MarkerToPeakValleyArgs : EventArgs
        {
            public int MarkerNo;
            public bool PVflag;
            public MarkerToPeakValleyArgs(int MarkerNo, bool pvf)
            {
                this.MarkerNo = MarkerNo;
                PVflag = pvf;
            }
        }
        public class MultiLimitArgs : EventArgs
        {
            /// <summary>
            /// The array reference is stored as it is. Any change the sender makes after raising
            /// the event is visible to the handler.
            /// </summary>
            public MultiLimit[] mlimit;
            public MultiLimitArgs(MultiLimit[] mlimit)
            {
                this.mlimit = mlimit;
            }
        }
        public class AutoScaleArgs : EventArgs
        {
            public MBound mb;
            public bool AMswitch;
            public AutoScaleArgs(MBound mb, bool flag)
            {
                // Only first, last, min and max are transferred from the argument, one member at a
                // time, rather than by assigning the whole value.
                this.mb.first = mb.first;
                this.mb.last = mb.last;
                this.mb.min = mb.min;
                this.mb.max = mb.max;
                AMswitch = flag;
            }

        }

        #endregion
        public class SingleLimitArgs : EventArgs
        {
            public int mode; //0--配置limit值，1--设置Limit开关
            public float[] limitvalue; // 这个限制值可以是上限也可以是下限
            /// <summary>
            /// The limitvalue array is shared with the caller, and its length is not checked
            /// against mode.
            /// </summary>
            public SingleLimitArgs(int mode, float[] limitvalue)
            {
                this.limitvalue = limitvalue;
                this.mode = mode;
            }
        }
        //for save mastline to childform
        public class SavedToDBArgs : EventArgs
        {
            public string dbName;
            public int mlId;
            public SavedToDBArgs(string dbn, int id)
            {
                dbName = dbn;
                mlId = id;
            }
        }
        public class DisplayToChildArgs : EventArgs
        {
            public Mainform mfrm;
            public DisplayToChildArgs(Mainform mfrm)
            {
                this.mfrm = mfrm;
            }
        }
        public class DrawMarkersOnceArgs : EventArgs
        {
            /// <summary>
            /// The flags, x coordinates and delta-marker data arrive as three separate arrays.
            /// Nothing here checks that their lengths match, so handlers that index them together
            /// depend on the sender for that.
            /// </summary>
            public bool[] MF;
            public float[] xcoordinate;
            public DeltaMarkerInfro[] DMI;

            public DrawMarkersOnceArgs(bool[] mf, float[] x, DeltaMarkerInfro[] dmi)
            {
                MF = mf;
                xcoordinate = x;
                DMI = dmi;
            }
        }
        public class WriteCableToFileArgs : EventArgs
        {
            /// <summary>
            /// The target file name is passed as a plain string with no check that the path exists.
            /// saveAs tells the handler which save action was requested.
            /// </summary>
            public string writeFileName;
            public bool saveAs;
            public WriteCableToFileArgs(string fn, bool sa)
            {
                writeFileName = fn;
                saveAs = sa;
            }
        }
        public class EditCmdToCableChildArgs : EventArgs
        {
            /// <summary>
            /// operType is an unchecked int, and the handler decides what each value means.
            /// </summary>
            public int operType;
            public EditCmdToCableChildArgs(int ot)
            {
                operType = ot;
            }
        }

        /// <summary>
        /// Same shape as WriteCableToFileArgs: a file name plus a saveAs flag.
        /// </summary>
        public class WriteWaveGuideToFileArgs : EventArgs
        {
            public string writeFileName;
            public bool saveAs;
            public WriteWaveGuideToFileArgs(string fn, bool sa)
            {
                writeFileName = fn;
                saveAs = sa;
            }
        }
        public class EditCmdToWaveGuideChildArgs : EventArgs
        {
            /// <summary>
            /// Same pattern as the cable version, an int operation code with no range check.
            /// </summary>
            public int operType;
            public EditCmdToWaveGuideChildArgs(int ot)
            {
                operType = ot;
            }
        }

        /// <summary>
        /// Same file name and saveAs pair, used for antenna data.
        /// </summary>
        public class WriteAntennaToFileArgs : EventArgs
        {
            public string writeFileName;
            public bool saveAs;
            public WriteAntennaToFileArgs(string fn, bool sa)
            {
                writeFileName = fn;
                saveAs = sa;
            }
        }
        public class EditCmdToAntennaChildArgs : EventArgs
        {
            public int operType;
            public EditCmdToAntennaChildArgs(int ot)
            {
                operType = ot;
            }
        }
        //for closing of child forms
        public class ClosedToAntennaEditArgs : EventArgs
        {
            /// <summary>
            /// No fields. Raising an event with this type carries no data, so the handler learns
            /// what happened from the event itself.
            /// </summary>
            public ClosedToAntennaEditArgs()
            {
            }
        }
        public class ClosedToCableEditArgs : EventArgs
        {
            public ClosedToCableEditArgs()
            { }
        }
        public class ClosedToWaveGuideEditArgs : EventArgs
        {
            public ClosedToWaveGuideEditArgs()
            { }
        }
        public class SiteMasterDatabaseToChildArgs : EventArgs
        {
            /// <summary>
            /// A single int operation code, as in the edit-command classes above.
            /// </summary>
            public int operType;
            public SiteMasterDatabaseToChildArgs(int ot)
            {
                operType = ot;
            }
        }
        public class ClosedToSiteMasterDatabaseArgs : EventArgs
        {
            public ClosedToSiteMasterDatabaseArgs()
            {

            }
        }
        public class ChangeGraphTitleArgs : EventArgs
        {
            public string Maintitle;
            public string Subtitle;
            public string Operator;
            public string Company;
            public string Telephone;
            public string Email;
            public string Sitename;
            public string Cablename;
            public string Date;
            public string Time;

            /// <summary>
            /// Parameters follow field order: mt, st, op, co, te, el, sn, cn, de, ti fill Maintitle
            /// through Time. Date and Time are plain strings, so no format is enforced.
            /// </summary>
            public ChangeGraphTitleArgs(string mt, string st, string op, string co, string te, string el, string sn, string cn, string de, string ti)
            {
                Maintitle = mt;
                Subtitle = st;
                Operator = op;
                Company = co;
                Telephone = te;
                Email = el;
                Sitename = sn;
                Cablename = cn;
                Date = de;
                Time = ti;
            }
        }

        public class ChangeDTFUnitArgs : EventArgs
        {
            /// <summary>
            /// A single bool chooses between two distance units. Which unit true means is decided
            /// by the handler.
            /// </summary>
            public bool UnitFlag;
            public ChangeDTFUnitArgs(bool flag)
            {
                UnitFlag = flag;
            }
        }
        public class ShowPrintFormArgs : EventArgs
        {
            /// <summary>
            /// The array of names is shared with the caller, not copied.
            /// </summary>
            public string[] formName;
            public ShowPrintFormArgs(string[] formname)
            {
                formName = formname;
            }
        }
        public class SavePlotToDatabaseArgs : EventArgs
        {
            /// <summary>
            /// Only two save variants can be expressed by this bool.
            /// </summary>
            public bool saveType;
            public SavePlotToDatabaseArgs(bool savetype)
            {
                saveType = savetype;
            }
        }

        public class SingleLimitSwitchArgs : EventArgs
        {
            public int Index;
            public float[] value;

            /// <summary>
            /// Stores an index and the value array unchanged. Nothing checks that the index falls
            /// within the array.
            /// </summary>
            public SingleLimitSwitchArgs(int index, float[] value)
            {
                this.Index = index;
                this.value = value;
            }
        }

        public class UIcontrollerArgs : EventArgs
        {
            public int Type;
            public bool[] MarkerOn;
            /// <summary>
            /// The marker on/off array is kept by reference alongside an int type code.
            /// </summary>
            public UIcontrollerArgs(int type, bool[] mk)
            {
                Type = type;
                MarkerOn = mk;
            }
        }
        public class TitleArgs : EventArgs
        {
            public int index;
            public TitleArgs(int index)
            {
                this.index = index;
            }
        }

        public class CloseOldTraceArgs : EventArgs
        {
            /// <summary>
            /// The path is stored unvalidated and may be null or empty.
            /// </summary>
            public string path;
            public CloseOldTraceArgs(string path)
            {
                this.path = path;
            }
        }
        public class ShieldMenuArgs : EventArgs
        {
            /// <summary>
            /// A bool flag carried to the handler, which decides what true and false mean.
            /// </summary>
            public bool type;
            public ShieldMenuArgs(bool type)
            {
                this.type = type;
            }
        }
    }
}
