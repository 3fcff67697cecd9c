/*
 * Each nested class of MessageEvent is a message channel shared across the whole process. It keeps
 * one lazily created instance in a static field, exposes one event, and has a SendMessage method
 * that packs its parameters into an argument object and raises that event. A sender calls
 * Instance().SendMessage(...), and the handlers attached to that same instance run on the sender's
 * thread, in the order they subscribed, before SendMessage returns. Senders and receivers are
 * linked only by sharing that instance, so a receiver must subscribe before the message is sent,
 * and a message sent with no subscribers is not stored. Several channels reuse one argument type,
 * so the argument class name does not always match the channel's own name.
 */
using System;
using System.Data.OleDb;
using ADOX;
using System.Drawing;

/*
 * 公共类里面封装：
 * 存盘事件
 */
namespace Handheld_Software_Tools
{
    /// <summary>
    /// Declared without an access modifier, so the class is internal to its assembly. It holds no
    /// members of its own, only nested channel classes, which callers reach through the outer name,
    /// for example MessageEvent.SaveFileEvent.Instance().
    /// </summary>
    class MessageEvent
    {
        #region 存盘事件
        /// <summary>
        /// Every later channel copies this layout: a static field holding the one instance, a
        /// delegate type, an event of that delegate type, Instance() to get the object, and
        /// SendMessage(...) to raise the event. Only the fields in the channels from
        /// UploadCbPlotEvent onward are private. This one carries a single bool, wrapped in
        /// SaveFileEventArgs.
        /// </summary>
        public class SaveFileEvent
        {
            /// <summary>
            /// Stays null until the first Instance() call. Because the field is public, other code
            /// can assign it, and Instance() then returns whatever was stored. If it is set back to
            /// null, the next Instance() call makes a new object, and handlers attached to the old
            /// object are no longer reached through Instance().
            /// </summary>
            public static SaveFileEvent sfe = null;
            //定义委托
            public delegate void SaveFileHandler(object sender, MessageEventArgs.SaveFileEventArgs e);
            //定义事件
            public event SaveFileHandler OnSaveFiles;
            //创建一个实例
            public static SaveFileEvent Instance()
            {
                // Lazy creation. The first call finds null and builds the object, and every later
                // call returns that same object, so a form that subscribes through Instance() and
                // another form that sends through Instance() share one event.
                if (sfe == null)
                    sfe = new SaveFileEvent();
                // Returns the shared object. Handlers added to it stay attached until they are
                // removed with -=, because nothing in this class clears the event.
                return sfe;
            }
            //触发事件
            public void SendMessage(bool flag)
            {
                // The argument object is built before the subscriber check, so it is constructed
                // on every call, even when nobody is listening.
                MessageEventArgs.SaveFileEventArgs e = new MessageEventArgs.SaveFileEventArgs(flag);
                // The event field is null when no handler is attached. Invoking a null delegate
                // would throw NullReferenceException, so this check is what turns a send with no
                // listener into a silent no-op.
                if (OnSaveFiles != null)
                {
                    // A multicast call. With handlers A and B added in that order, A runs first,
                    // then B, both before SendMessage returns. If A throws, B is skipped and the
                    // exception reaches SendMessage's caller.
                    OnSaveFiles(this, e);//触发事件，安排处理

                }
            }
        }
        #endregion

        /// <summary>
        /// Same layout as SaveFileEvent, and it even reuses SaveFileEventArgs, so a handler for
        /// this channel reads the same bool-carrying argument type. The only thing that keeps the
        /// two apart is which event a handler subscribes to.
        /// </summary>
        public class ConvertFileEvent
        {
            /// <summary>
            /// Public singleton field, with the same rules as sfe in SaveFileEvent: visible to
            /// other code, and replaced by any assignment.
            /// </summary>
            public static ConvertFileEvent cfe = null;
            //定义委托
            public delegate void ConvertFileHandler(object sender, MessageEventArgs.SaveFileEventArgs e);
            //定义事件
            public event ConvertFileHandler OnConvertFiles;
            //创建一个实例
            public static ConvertFileEvent Instance()
            {
                // The first call creates the instance, and later calls return it.
                if (cfe == null)
                    cfe = new ConvertFileEvent();
                return cfe;
            }
            //触发事件
            public void SendMessage(bool flag)
            {
                // The flag is wrapped in SaveFileEventArgs, not a type of this channel's own.
                MessageEventArgs.SaveFileEventArgs e = new MessageEventArgs.SaveFileEventArgs(flag);
                if (OnConvertFiles != null)
                {
                    OnConvertFiles(this, e);//触发事件，安排处理

                }
            }
        }

        /// <summary>
        /// Channel that hands a Graphics object and ten layout values to subscribers. Because
        /// GetbitmapArgs receives g by ref, a handler works with the caller's own Graphics
        /// variable, and whatever the handler draws goes onto the surface the caller passed in.
        /// </summary>
        public class GetPrintImageEvent
        {
            public static GetPrintImageEvent gpi = null;
            //定义委托
            public delegate void GetPrintImageHandler(object sender, MessageEventArgs.GetbitmapArgs e);
            //定义事件
            public event GetPrintImageHandler OnGetImages;
            //创建一个实例
            public static GetPrintImageEvent Instance()
            {
                // Lazily creates the one instance shared by the caller that sends and the handler
                // that draws.
                if (gpi == null)
                    gpi = new GetPrintImageEvent();
                return gpi;
            }
            //触发事件
            public void SendMessage(ref Graphics g, int width, int height, int pnum, int pm, int sht,bool co, float m, int n, int left, int top)
            {
                // g is passed by ref into the argument constructor. The remaining values are
                // copied as integers, a bool and a float, in exactly this order, so callers and
                // the argument class must agree on the positions of width, height, pnum, pm, sht, co, m, n,
                // left and top.
                MessageEventArgs.GetbitmapArgs e = new MessageEventArgs.GetbitmapArgs(ref g, width, height, pnum, pm, sht,co,m,n,left,top);
                // With no subscriber nothing is drawn, and the caller's Graphics is left as it
                // was.
                if (OnGetImages != null)
                {
                    OnGetImages(this, e);//触发事件，安排处理

                }
            }
        }

        /// <summary>
        /// Channel carrying an Int32 marker value, a limit string and a bool flag in
        /// DrawMarkerArgs. Int32 and int are the same type in C#, so callers may pass either.
        /// </summary>
        public class DrawMarkerEvent
        {
            public static DrawMarkerEvent dme = null;
            //定义委托
            public delegate void DrawMarkerHandler(object sender, MessageEventArgs.DrawMarkerArgs e);
            //定义事件
            public event DrawMarkerHandler OnDrawMarkers;
            //创建一个实例
            public static DrawMarkerEvent Instance()
            {
                if (dme == null)
                    dme = new DrawMarkerEvent();
                return dme;
            }
            //触发事件
            public void SendMessage(Int32 MarkerInf, string LimitValue,bool limitflag)
            {
                // The three parameters are passed in their declared order, so the argument class
                // receives MarkerInf first, LimitValue second and limitflag last.
                MessageEventArgs.DrawMarkerArgs e = new MessageEventArgs.DrawMarkerArgs(MarkerInf, LimitValue, limitflag);
                if (OnDrawMarkers != null)
                {
                    OnDrawMarkers(this, e);//触发事件，安排处理

                }
            }
        }

        /// <summary>
        /// A channel with no data. The delegate takes plain System.EventArgs, so handlers learn
        /// only that the message was sent, and the sender.
        /// </summary>
        public class UndoZoomEvent
        {
            public static UndoZoomEvent udzo = null;
            //定义委托
            public delegate void UndoZoomHandler(object sender, EventArgs e);
            //定义事件
            public event UndoZoomHandler OnUndoZoom;
            //创建一个实例
            public static UndoZoomEvent Instance()
            {
                if (udzo == null)
                    udzo = new UndoZoomEvent();
                return udzo;
            }
            //触发事件
            public void SendMessage()
            {
                // A new, empty EventArgs is created on each send. It carries no values.
                EventArgs e = new EventArgs();
                if (OnUndoZoom != null)
                {
                    OnUndoZoom(this, e);//触发事件，安排处理

                }
            }
        }

        /// <summary>
        /// Channel that passes a Mainform reference to its handlers inside ConvertToSmithArgs.
        /// Handlers receive the form object itself, not a snapshot of it, so any change they make
        /// to it is made on the live form.
        /// </summary>
        public class ConvertToSmithEvent
        {
            public static ConvertToSmithEvent ctse = null;
            //定义委托
            public delegate void ConvertToSmithHandler(object sender, MessageEventArgs.ConvertToSmithArgs e);
            //定义事件
            public event ConvertToSmithHandler OnConvertToSmith;
            //创建一个实例
            public static ConvertToSmithEvent Instance()
            {
                if (ctse == null)
                    ctse = new ConvertToSmithEvent();
                return ctse;
            }
            //触发事件
            public void SendMessage(Mainform mfrm)
            {
                // The form is passed straight through. SendMessage does not check it for null.
                MessageEventArgs.ConvertToSmithArgs e = new MessageEventArgs.ConvertToSmithArgs(mfrm);
                if (OnConvertToSmith != null)
                {
                    OnConvertToSmith(this, e);//触发事件，安排处理

                }
            }
        }

        /// <summary>
        /// Separate event from ConvertToSmithEvent, but it uses the same delegate shape and the
        /// same ConvertToSmithArgs, carrying a Mainform. Subscribing to the wrong one of the two
        /// still compiles, so the event name is the only difference a maintainer can see.
        /// </summary>
        public class ConvertToDTFEvent
        {
            public static ConvertToDTFEvent ctde = null;
            //定义委托
            public delegate void ConvertToDTFHandler(object sender, MessageEventArgs.ConvertToSmithArgs e);
            //定义事件
            public event ConvertToDTFHandler OnConvertToDTF;
            //创建一个实例
            public static ConvertToDTFEvent Instance()
            {
                if (ctde == null)
                    ctde = new ConvertToDTFEvent();
                return ctde;
            }
            //触发事件
            public void SendMessage(Mainform mfrm)
            {
                // Reuses ConvertToSmithArgs to carry the form.
                MessageEventArgs.ConvertToSmithArgs e = new MessageEventArgs.ConvertToSmithArgs(mfrm);
                if (OnConvertToDTF != null)
                {
                    OnConvertToDTF(this, e);//触发事件，安排处理

                }
            }
        }


        /// <summary>
        /// Channel carrying an Int32 and a string in UpdateLimitValueArgs. ShowDotValueEvent
        /// further down sends the same argument type through a different event.
        /// </summary>
        public class UpdateLimitValueEvent
        {
            /// <summary>
            /// The event member below is spelled OnUpdateLimitVlue, and subscribers must use that
            /// exact name.
            /// </summary>
            public static UpdateLimitValueEvent ulve = null;
            //定义委托
            public delegate void UpdateLimitValueHandler(object sender, MessageEventArgs.UpdateLimitValueArgs e);
            //定义事件
            public event UpdateLimitValueHandler OnUpdateLimitVlue;
            //创建一个实例
            public static UpdateLimitValueEvent Instance()
            {
                if (ulve == null)
                    ulve = new UpdateLimitValueEvent();
                return ulve;
            }
            //触发事件
            public void SendMessage(Int32 n,string lv)
            {
                // Passes n and lv in that order.
                MessageEventArgs.UpdateLimitValueArgs e = new MessageEventArgs.UpdateLimitValueArgs(n,lv);
                if (OnUpdateLimitVlue != null)
                {
                    OnUpdateLimitVlue(this, e);//触发事件，安排处理

                }
            }
        }

        /// <summary>
        /// Channel carrying one Int32 in DisplaySmithArgs. Unlike most events in this class, its
        /// event member has no On prefix: subscribers attach to DisplaySmithValue.
        /// </summary>
        public class DisplaySmithValueEvent
        {
            public static DisplaySmithValueEvent dlve = null;
            //定义委托
            public delegate void DisplaySmithValueHandler(object sender, MessageEventArgs.DisplaySmithArgs e);
            //定义事件
            public event DisplaySmithValueHandler DisplaySmithValue;
            //创建一个实例
            public static DisplaySmithValueEvent Instance()
            {
                if (dlve == null)
                    dlve = new DisplaySmithValueEvent();
                return dlve;
            }
            //触发事件
            public void SendMessage(Int32 Index)
            {
                // The same DisplaySmithArgs type is also built by ConvertDisplayModeEvent,
                // ChangeDisplayModeEvent and ViewmenuEvent, each with its own single int.
                MessageEventArgs.DisplaySmithArgs e = new MessageEventArgs.DisplaySmithArgs(Index);
                if (DisplaySmithValue != null)
                {
                    DisplaySmithValue(this, e);//触发事件，安排处理

                }
            }
        }

        /// <summary>
        /// Channel carrying an Int32 and a bool in MarkerToPeakValleyArgs.
        /// </summary>
        public class MarkerToPeakValleyEvent
        {
            public static MarkerToPeakValleyEvent mtpve = null;
            //定义委托
            public delegate void MarkerToPeakValleyHandler(object sender, MessageEventArgs.MarkerToPeakValleyArgs e);
            //定义事件
            public event MarkerToPeakValleyHandler OnMarkerToPeakValley;
            //创建一个实例
            public static MarkerToPeakValleyEvent Instance()
            {
                if (mtpve == null)
                    mtpve = new MarkerToPeakValleyEvent();
                return mtpve;
            }
            //触发事件
            public void SendMessage(Int32 MarkNo,bool pvf)
            {
                // MarkNo comes first and pvf second in the argument constructor.
                MessageEventArgs.MarkerToPeakValleyArgs e = new MessageEventArgs.MarkerToPeakValleyArgs(MarkNo, pvf);
                if (OnMarkerToPeakValley != null)
                {
                    OnMarkerToPeakValley(this, e);//触发事件，安排处理

                }
            }
        }

        /// <summary>
        /// Channel that hands an array of MultiLimit values to subscribers in MultiLimitArgs.
        /// </summary>
        public class MultiLimitEvent
        {
            public static MultiLimitEvent mulev = null;
            //定义委托
            public delegate void MultiLimitHandler(object sender, MessageEventArgs.MultiLimitArgs e);
            //定义事件
            public event MultiLimitHandler OnMultiLimit;
            //创建一个实例
            public static MultiLimitEvent Instance()
            {
                if (mulev == null)
                    mulev = new MultiLimitEvent();
                return mulev;
            }
            //触发事件
            public void SendMessage(MultiLimit[] mlimit)
            {
                // SendMessage passes the array reference on without copying it or checking for
                // null or an empty array. Any handling of those cases belongs to the argument
                // class or to the handlers.
                MessageEventArgs.MultiLimitArgs e = new MessageEventArgs.MultiLimitArgs(mlimit);
                if (OnMultiLimit != null)
                {
                    OnMultiLimit(this, e);//触发事件，安排处理

                }
            }
        }

        /// <summary>
        /// Channel carrying one Int32 in DisplaySmithArgs, the same argument type
        /// DisplaySmithValueEvent uses.
        /// </summary>
        public class ConvertDisplayModeEvent
        {
            public static ConvertDisplayModeEvent cdmev = null;
            //定义委托
            public delegate void ConvertDisplayModeHandler(object sender, MessageEventArgs.DisplaySmithArgs e);
            //定义事件
            public event ConvertDisplayModeHandler OnConvertDisplayMode;
            //创建一个实例
            public static ConvertDisplayModeEvent Instance()
            {
                if (cdmev == null)
                    cdmev = new ConvertDisplayModeEvent();
                return cdmev;
            }
            //触发事件
            public void SendMessage( Int32 n)
            {
                // The single int is the only value handed to subscribers.
                MessageEventArgs.DisplaySmithArgs e = new MessageEventArgs.DisplaySmithArgs( n);
                if (OnConvertDisplayMode != null)
                {
                    OnConvertDisplayMode(this, e);//触发事件，安排处理

                }
            }
        }


        /// <summary>
        /// Channel carrying an MBound value and a bool in AutoScaleArgs.
        /// </summary>
        public class AutoScaleEvent
        {
            public static AutoScaleEvent aslev = null;
            //定义委托
            public delegate void AutoScaleHandler(object sender, MessageEventArgs.AutoScaleArgs e);
            //定义事件
            public event AutoScaleHandler OnAutoScale;
            //创建一个实例
            public static AutoScaleEvent Instance()
            {
                if (aslev == null)
                    aslev = new AutoScaleEvent();
                return aslev;
            }
            //触发事件
            public void SendMessage(MBound mb,bool flag)
            {
                // mb comes first and flag second in the argument constructor.
                MessageEventArgs.AutoScaleArgs e = new MessageEventArgs.AutoScaleArgs(mb,flag);
                if (OnAutoScale != null)
                {
                    OnAutoScale(this, e);//触发事件，安排处理

                }
            }
        }

        /// <summary>
        /// Channel carrying an Int32 mode and a float array in SingleLimitArgs.
        /// </summary>
        public class SingleLimitEvent
        {
            public static SingleLimitEvent sllev = null;
            //定义委托
            public delegate void SingleLimitHandler(object sender, MessageEventArgs.SingleLimitArgs e);
            //定义事件
            public event SingleLimitHandler OnSingleLimit;
            //创建一个实例
            public static SingleLimitEvent Instance()
            {
                if (sllev == null)
                    sllev = new SingleLimitEvent();
                return sllev;
            }
            //触发事件
            public void SendMessage(Int32 mode,float[] lv)
            {
                // The float array reference is passed on as is. SendMessage neither copies it nor
                // checks its length.
                MessageEventArgs.SingleLimitArgs e = new MessageEventArgs.SingleLimitArgs(mode,lv);
                if (OnSingleLimit != null)
                {
                    OnSingleLimit(this, e);//触发事件，安排处理

                }
            }
        }

        /// <summary>
        /// A third channel whose delegate is typed on DisplaySmithArgs. The handler reads the int
        /// it was given and must know which event raised it.
        /// </summary>
        public class ChangeDisplayModeEvent
        {
            public static ChangeDisplayModeEvent cdme = null;
            //定义委托
            public delegate void ChangeDisplayModeHandler(object sender, MessageEventArgs.DisplaySmithArgs e);
            //定义事件
            public event ChangeDisplayModeHandler OnChangeDisplayMode;
            //创建一个实例
            public static ChangeDisplayModeEvent Instance()
            {
                // Lazily creates the one shared instance.
                if (cdme == null)
                    cdme = new ChangeDisplayModeEvent();
                return cdme;
            }
            //触发事件
            public void SendMessage(Int32 type)
            {
                // ChangeDisplayModeEvent also wraps its type in DisplaySmithArgs.
                MessageEventArgs.DisplaySmithArgs e = new MessageEventArgs.DisplaySmithArgs(type);
                if (OnChangeDisplayMode != null)
                {
                    OnChangeDisplayMode(this, e);//触发事件，安排处理

                }
            }
        }

        /// <summary>
        /// A channel with no data, built on plain EventArgs.
        /// </summary>
        public class ShowTraceInformationEvent
        {
            public static ShowTraceInformationEvent stie = null;
            //定义委托
            public delegate void ShowTraceInformationHandler(object sender, EventArgs e);
            //定义事件
            public event ShowTraceInformationHandler OnShowTraceInformation;
            //创建一个实例
            public static ShowTraceInformationEvent Instance()
            {
                if (stie == null)
                    stie = new ShowTraceInformationEvent();
                return stie;
            }
            //触发事件
            public void SendMessage()
            {
                // A fresh empty EventArgs is created for each send.
                EventArgs e = new EventArgs();
                if (OnShowTraceInformation != null)
                {
                    OnShowTraceInformation(this, e);//触发事件，安排处理

                }
            }
        }

        /// <summary>
        /// A channel with no data, built on plain EventArgs. UndoTraceOverlayEvent and
        /// STraceOverlayEvent are separate channels with the same shape, so a handler attached to
        /// one does not receive the others.
        /// </summary>
        public class TraceOverLayEvent
        {
            public static TraceOverLayEvent tole = null;
            //定义委托
            public delegate void TraceOverLayHandler(object sender, EventArgs e);
            //定义事件
            public event TraceOverLayHandler OnTraceOverLay;
            //创建一个实例
            public static TraceOverLayEvent Instance()
            {
                if (tole == null)
                    tole = new TraceOverLayEvent();
                return tole;
            }
            //触发事件
            public void SendMessage()
            {
                // Creates an empty argument object for this send.
                EventArgs e = new EventArgs();
                if (OnTraceOverLay != null)
                {
                    OnTraceOverLay(this, e);//触发事件，安排处理

                }
            }
        }

        /// <summary>
        /// A third channel that carries a Mainform in ConvertToSmithArgs, after ConvertToSmithEvent
        /// and ConvertToDTFEvent. The class name is spelled ChangMouseFunctionEvent, and code must
        /// reference it with that spelling.
        /// </summary>
        public class ChangMouseFunctionEvent
        {
            public static ChangMouseFunctionEvent cmfe = null;
            //定义委托
            public delegate void ChangMouseFunctionHandler(object sender, MessageEventArgs.ConvertToSmithArgs e);
            //定义事件
            public event ChangMouseFunctionHandler OnChangMouseFunction;
            //创建一个实例
            public static ChangMouseFunctionEvent Instance()
            {
                if (cmfe == null)
                    cmfe = new ChangMouseFunctionEvent();
                return cmfe;
            }
            //触发事件
            public void SendMessage(Mainform mfrm)
            {
                // Wraps the form reference exactly as the other ConvertToSmithArgs channels do.
                MessageEventArgs.ConvertToSmithArgs e = new MessageEventArgs.ConvertToSmithArgs(mfrm);
                if (OnChangMouseFunction != null)
                {
                    OnChangMouseFunction(this, e);//触发事件，安排处理

                }
            }
        }

        /// <summary>
        /// A channel with no data, built on plain EventArgs.
        /// </summary>
        public class UndoTraceOverlayEvent
        {
            public static UndoTraceOverlayEvent utoe = null;
            //定义委托
            public delegate void UndoTraceOverlayHandler(object sender, EventArgs e);
            //定义事件
            public event UndoTraceOverlayHandler OnUndoTraceOverlay;
            //创建一个实例
            public static UndoTraceOverlayEvent Instance()
            {
                if (utoe == null)
                    utoe = new UndoTraceOverlayEvent();
                return utoe;
            }
            //触发事件
            public void SendMessage()
            {
                // Creates an empty argument object for this send.
                EventArgs e = new EventArgs();
                if (OnUndoTraceOverlay != null)
                {
                    OnUndoTraceOverlay(this, e);//触发事件，安排处理

                }
            }
        }

        /// <summary>
        /// Channel carrying one string, reusing UpdateLimitValueArgs, whose constructor also takes
        /// a number.
        /// </summary>
        public class ShowDotValueEvent
        {
            public static ShowDotValueEvent sdve = null;
            //定义委托
            public delegate void ShowDotValueHandler(object sender, MessageEventArgs.UpdateLimitValueArgs e);
            //定义事件
            public event ShowDotValueHandler OnShowDotValue;
            //创建一个实例
            public static ShowDotValueEvent Instance()
            {
                if (sdve == null)
                    sdve = new ShowDotValueEvent();
                return sdve;
            }
            //触发事件
            public void SendMessage(string dv)
            {
                // The numeric slot is always 0 here. For example, SendMessage("abc") builds
                // UpdateLimitValueArgs(0, "abc"), so a handler that reads the number from this
                // channel always gets 0.
                MessageEventArgs.UpdateLimitValueArgs e = new MessageEventArgs.UpdateLimitValueArgs(0,dv);
                if (OnShowDotValue != null)
                {
                    OnShowDotValue(this, e);//触发事件，安排处理

                }
            }
        }


        /// <summary>
        /// Channel carrying a string and an int in SavedToDBArgs.
        /// </summary>
        public class SavedToDBEvent
        {
            public static SavedToDBEvent stde = null;
            //定义委托
            public delegate void SavedToDBHandler(object sender, MessageEventArgs.SavedToDBArgs e);
            //定义事件
            public event SavedToDBHandler OnSavedToDB;
            //创建一个实例
            public static SavedToDBEvent Instance()
            {
                if (stde == null)
                    stde = new SavedToDBEvent();
                return stde;
            }
            //触发事件
            public void SendMessage(string dbn,int id)
            {
                // dbn comes first and id second, matching the constructor's order.
                MessageEventArgs.SavedToDBArgs e = new MessageEventArgs.SavedToDBArgs(dbn,id);
                if (OnSavedToDB != null)
                {
                    OnSavedToDB(this, e);//触发事件，安排处理

                }
            }
        }

        /// <summary>
        /// The only channel whose delegate has no second parameter: handlers take just the sender
        /// object, and SendMessage builds no argument object.
        /// </summary>
        public class DisplayToMainEvent
        {
            public static DisplayToMainEvent dpfe = null;
            //定义委托
            public delegate void DisplayToMainHandler(object sender);
            //定义事件
            public event DisplayToMainHandler OnDisplayToMainEvent;
            //创建一个实例
            public static DisplayToMainEvent Instance()
            {
                if (dpfe == null)
                    dpfe = new DisplayToMainEvent();
                return dpfe;
            }
            //触发事件
            public void SendMessage()
            {
                // Nothing is allocated before the check, because no argument object exists for
                // this channel.
                if (OnDisplayToMainEvent != null)
                {
                    // The sender passed to the handlers is this singleton, not the code that
                    // called SendMessage.
                    OnDisplayToMainEvent(this);//触发事件，安排处理

                }
            }
        }

        /// <summary>
        /// Channel carrying a Mainform reference in DisplayToChildArgs.
        /// </summary>
        public class DisplayToChildEvent
        {
            public static DisplayToChildEvent dtce = null;
            //定义委托
            public delegate void DisplayToChildHandler(object sender,MessageEventArgs.DisplayToChildArgs e);
            //定义事件
            public event DisplayToChildHandler OnDisplayToChild;
            //创建一个实例
            public static DisplayToChildEvent Instance()
            {
                if (dtce == null)
                    dtce = new DisplayToChildEvent();
                return dtce;
            }
            //触发事件
            public void SendMessage(Mainform mfrm)
            {
                // The form reference is wrapped as it was passed in, with no null check.
                MessageEventArgs.DisplayToChildArgs e = new MessageEventArgs.DisplayToChildArgs(mfrm);
                if (OnDisplayToChild!= null)
                {
                    OnDisplayToChild (this,e);//触发事件，安排处理

                }
            }
        }

        /// <summary>
        /// Channel that bundles a bool array, a float array and a DeltaMarkerInfro array into
        /// DrawMarkersOnceArgs.
        /// </summary>
        public class DrawMarkersOnceEvent
        {
            public static DrawMarkersOnceEvent dmoe = null;
            //定义委托
            public delegate void DrawMarkersOnceHandler(object sender, MessageEventArgs.DrawMarkersOnceArgs e);
            //定义事件
            public event DrawMarkersOnceHandler OnDrawMarkersOnce;
            //创建一个实例
            public static DrawMarkersOnceEvent Instance()
            {
                if (dmoe == null)
                    dmoe = new DrawMarkersOnceEvent();
                return dmoe;
            }
            //触发事件
            public void SendMessage(bool[] mf,float[] x, DeltaMarkerInfro[] dmi)
            {
                // The three array references are passed in the order mf, x, dmi. SendMessage does
                // not compare their lengths or copy them, so any rule tying the three arrays
                // together rests with the callers and the argument class.
                MessageEventArgs.DrawMarkersOnceArgs e = new MessageEventArgs.DrawMarkersOnceArgs(mf,x, dmi);
                if (OnDrawMarkersOnce != null)
                {
                    OnDrawMarkersOnce(this, e);//触发事件，安排处理

                }
            }
        }

        /// <summary>
        /// Channel carrying one int, here named pagenum, inside DisplaySmithArgs.
        /// </summary>
        public class ViewmenuEvent
        {
            public static ViewmenuEvent vme = null;
            //定义委托
            public delegate void ViewmenuHandler(object sender, MessageEventArgs.DisplaySmithArgs e);
            //定义事件
            public event ViewmenuHandler OnViewmenu;
            //创建一个实例
            public static ViewmenuEvent Instance()
            {
                if (vme == null)
                    vme = new ViewmenuEvent();
                return vme;
            }
            //触发事件
            public void SendMessage( int pagenum)
            {
                // The same argument type serves four channels, so only the event a handler
                // attached to tells it what the int means.
                MessageEventArgs.DisplaySmithArgs e = new MessageEventArgs.DisplaySmithArgs(pagenum);
                if (OnViewmenu != null)
                {
                    OnViewmenu(this, e);//触发事件，安排处理

                }
            }
        }

        /// <summary>
        /// Channel carrying a string and a bool in WriteCableToFileArgs. WriteWaveGuideToFileEvent
        /// and WriteAntennaToFileEvent have the same parameters but separate events and argument
        /// types.
        /// </summary>
        public class WriteCableToFileEvent
        {
            public static WriteCableToFileEvent wctf = null;
            //定义委托
            public delegate void WriteCableToFileHandler(object sender, MessageEventArgs.WriteCableToFileArgs e);
            //定义事件
            public event WriteCableToFileHandler OnWriteCableToFile;
            //创建一个实例
            public static WriteCableToFileEvent Instance()
            {
                if (wctf == null)
                    wctf = new WriteCableToFileEvent();
                return wctf;
            }
            //触发事件
            public void SendMessage(string fn, bool sa)
            {
                // fn comes first and sa second.
                MessageEventArgs.WriteCableToFileArgs e = new MessageEventArgs.WriteCableToFileArgs(fn, sa);
                if (OnWriteCableToFile != null)
                {
                    OnWriteCableToFile(this, e);//触发事件，安排处理

                }
            }
        }
        /// <summary>
        /// 发送修改的委托，向馈线编辑窗口发送
        /// </summary>
        public class EditCmdToCableChildEvent
        {
            /// <summary>
            /// Public singleton field for this channel. Handlers attached through Instance() live
            /// on the object stored here.
            /// </summary>
            public static EditCmdToCableChildEvent ectcc = null;
            //定义委托
            public delegate void EditCmdToCableChildHandler(object sender, MessageEventArgs.EditCmdToCableChildArgs e);
            //定义事件
            public event EditCmdToCableChildHandler OnEditCmdToCableChild;
            //创建一个实例
            public static EditCmdToCableChildEvent Instance()
            {
                if (ectcc == null)
                    ectcc = new EditCmdToCableChildEvent();
                return ectcc;
            }
            //触发事件
            public void SendMessage(int ot)
            {
                // Wraps the single int ot in EditCmdToCableChildArgs.
                MessageEventArgs.EditCmdToCableChildArgs e = new MessageEventArgs.EditCmdToCableChildArgs(ot);
                if (OnEditCmdToCableChild != null)
                {
                    OnEditCmdToCableChild(this, e);//触发事件，安排处理

                }
            }
        }

        /// <summary>
        /// Channel with the same string-and-bool parameters as WriteCableToFileEvent, but its own
        /// WriteWaveGuideToFileArgs type and its own event.
        /// </summary>
        public class WriteWaveGuideToFileEvent
        {
            public static WriteWaveGuideToFileEvent wwgtf = null;
            //定义委托
            public delegate void WriteWaveGuideToFileHandler(object sender, MessageEventArgs.WriteWaveGuideToFileArgs e);
            //定义事件
            public event WriteWaveGuideToFileHandler OnWriteWaveGuideToFile;
            //创建一个实例
            public static WriteWaveGuideToFileEvent Instance()
            {
                if (wwgtf == null)
                    wwgtf = new WriteWaveGuideToFileEvent();
                return wwgtf;
            }
            //触发事件
            public void SendMessage(string fn, bool sa)
            {
                // Passes fn then sa.
                MessageEventArgs.WriteWaveGuideToFileArgs e = new MessageEventArgs.WriteWaveGuideToFileArgs(fn, sa);
                if (OnWriteWaveGuideToFile != null)
                {
                    OnWriteWaveGuideToFile(this, e);//触发事件，安排处理

                }
            }
        }

        /// <summary>
        /// Channel carrying one int in EditCmdToWaveGuideChildArgs, in the same form as
        /// EditCmdToCableChildEvent.
        /// </summary>
        public class EditCmdToWaveGuideChildEvent
        {
            public static EditCmdToWaveGuideChildEvent ectwgc = null;
            //定义委托
            public delegate void EditCmdToWaveGuideChildHandler(object sender, MessageEventArgs.EditCmdToWaveGuideChildArgs e);
            //定义事件
            public event EditCmdToWaveGuideChildHandler OnEditCmdToWaveGuideChild;
            //创建一个实例
            public static EditCmdToWaveGuideChildEvent Instance()
            {
                if (ectwgc == null)
                    ectwgc = new EditCmdToWaveGuideChildEvent();
                return ectwgc;
            }
            //触发事件
            public void SendMessage(int ot)
            {
                // The int is the only data handed to handlers.
                MessageEventArgs.EditCmdToWaveGuideChildArgs e = new MessageEventArgs.EditCmdToWaveGuideChildArgs(ot);
                if (OnEditCmdToWaveGuideChild != null)
                {
                    OnEditCmdToWaveGuideChild(this, e);//触发事件，安排处理

                }
            }
        }

        /// <summary>
        /// Channel carrying a string and a bool in WriteAntennaToFileArgs, matching the cable and
        /// waveguide file channels.
        /// </summary>
        public class WriteAntennaToFileEvent
        {
            public static WriteAntennaToFileEvent watf = null;
            //定义委托
            public delegate void WriteAntennaToFileHandler(object sender, MessageEventArgs.WriteAntennaToFileArgs e);
            //定义事件
            public event WriteAntennaToFileHandler OnWriteAntennaToFile;
            //创建一个实例
            public static WriteAntennaToFileEvent Instance()
            {
                if (watf == null)
                    watf = new WriteAntennaToFileEvent();
                return watf;
            }
            //触发事件
            public void SendMessage(string fn, bool sa)
            {
                // Passes fn then sa.
                MessageEventArgs.WriteAntennaToFileArgs e = new MessageEventArgs.WriteAntennaToFileArgs(fn, sa);
                if (OnWriteAntennaToFile != null)
                {
                    OnWriteAntennaToFile(this, e);//触发事件，安排处理

                }
            }
        }

        /// <summary>
        /// Channel carrying one int in EditCmdToAntennaChildArgs.
        /// </summary>
        public class EditCmdToAntennaChildEvent
        {
            public static EditCmdToAntennaChildEvent ectac = null;
            //定义委托
            public delegate void EditCmdToAntennaChildHandler(object sender, MessageEventArgs.EditCmdToAntennaChildArgs e);
            //定义事件
            public event EditCmdToAntennaChildHandler OnEditCmdToAntennaChild;
            //创建一个实例
            public static EditCmdToAntennaChildEvent Instance()
            {
                if (ectac == null)
                    ectac = new EditCmdToAntennaChildEvent();
                return ectac;
            }
            //触发事件
            public void SendMessage(int ot)
            {
                // Wraps ot for the handlers.
                MessageEventArgs.EditCmdToAntennaChildArgs e = new MessageEventArgs.EditCmdToAntennaChildArgs(ot);
                if (OnEditCmdToAntennaChild != null)
                {
                    OnEditCmdToAntennaChild(this, e);//触发事件，安排处理

                }
            }
        }

        /// <summary>
        /// Channel with its own argument type, ClosedToAntennaEditArgs, built with no constructor
        /// arguments, so the send carries no caller data.
        /// </summary>
        public class ClosedToAntennaEditorEvent
        {
            public static ClosedToAntennaEditorEvent ctaec = null;
            //定义委托
            public delegate void ClosedToAntennaEditorHandler(object sender, MessageEventArgs.ClosedToAntennaEditArgs e);
            //定义事件
            public event ClosedToAntennaEditorHandler OnClosedToAntennaEditor;
            //创建一个实例
            public static ClosedToAntennaEditorEvent Instance()
            {
                if (ctaec == null)
                    ctaec = new ClosedToAntennaEditorEvent();
                return ctaec;
            }
            //触发事件
            public void SendMessage()
            {
                // Constructed without parameters on each send.
                MessageEventArgs.ClosedToAntennaEditArgs e = new MessageEventArgs.ClosedToAntennaEditArgs();
                if (OnClosedToAntennaEditor != null)
                {
                    OnClosedToAntennaEditor(this, e);//触发事件，安排处理

                }
            }
        }

        /// <summary>
        /// Parameterless channel like ClosedToAntennaEditorEvent, using ClosedToCableEditArgs.
        /// </summary>
        public class ClosedToCableEditorEvent
        {
            public static ClosedToCableEditorEvent ctcec = null;
            //定义委托
            public delegate void ClosedToCableEditorHandler(object sender, MessageEventArgs.ClosedToCableEditArgs e);
            //定义事件
            public event ClosedToCableEditorHandler OnClosedToCableEditor;
            //创建一个实例
            public static ClosedToCableEditorEvent Instance()
            {
                if (ctcec == null)
                    ctcec = new ClosedToCableEditorEvent();
                return ctcec;
            }
            //触发事件
            public void SendMessage()
            {
                // Constructed without parameters on each send.
                MessageEventArgs.ClosedToCableEditArgs e = new MessageEventArgs.ClosedToCableEditArgs();
                if (OnClosedToCableEditor != null)
                {
                    OnClosedToCableEditor(this, e);//触发事件，安排处理

                }
            }
        }

        /// <summary>
        /// Parameterless channel like the antenna and cable closing channels, using
        /// ClosedToWaveGuideEditArgs.
        /// </summary>
        public class ClosedToWaveGuideEditorEvent
        {
            public static ClosedToWaveGuideEditorEvent ctwgec = null;
            //定义委托
            public delegate void ClosedToWaveGuideEditorHandler(object sender, MessageEventArgs.ClosedToWaveGuideEditArgs e);
            //定义事件
            public event ClosedToWaveGuideEditorHandler OnClosedToWaveGuideEditor;
            //创建一个实例
            public static ClosedToWaveGuideEditorEvent Instance()
            {
                if (ctwgec == null)
                    ctwgec = new ClosedToWaveGuideEditorEvent();
                return ctwgec;
            }
            //触发事件
            public void SendMessage()
            {
                // Constructed without parameters on each send.
                MessageEventArgs.ClosedToWaveGuideEditArgs e = new MessageEventArgs.ClosedToWaveGuideEditArgs();
                if (OnClosedToWaveGuideEditor != null)
                {
                    OnClosedToWaveGuideEditor(this, e);//触发事件，安排处理

                }
            }
        }

        /// <summary>
        /// Channel carrying one int, operType, in SiteMasterDatabaseToChildArgs.
        /// </summary>
        public class SiteMasterDatabaseToChildEvent
        {
            public static SiteMasterDatabaseToChildEvent smdtc = null;
            //定义委托
            public delegate void SiteMasterDatabaseToChildHandler(object sender, MessageEventArgs.SiteMasterDatabaseToChildArgs e);
            //定义事件
            public event SiteMasterDatabaseToChildHandler OnSiteMasterDatabaseToChild;
            //创建一个实例
            public static SiteMasterDatabaseToChildEvent Instance()
            {
                if (smdtc == null)
                    smdtc = new SiteMasterDatabaseToChildEvent();
                return smdtc;
            }
            //触发事件
            public void SendMessage(int operType)
            {
                // Wraps operType for the handlers.
                MessageEventArgs.SiteMasterDatabaseToChildArgs e = new MessageEventArgs.SiteMasterDatabaseToChildArgs(operType);
                if (OnSiteMasterDatabaseToChild != null)
                {
                    OnSiteMasterDatabaseToChild(this, e);//触发事件，安排处理

                }
            }
        }

        /// <summary>
        /// Parameterless channel using ClosedToSiteMasterDatabaseArgs.
        /// </summary>
        public class ClosedToSiteMasterDatabaseEvent
        {
            public static ClosedToSiteMasterDatabaseEvent ctsmd = null;
            //定义委托
            public delegate void ClosedToSiteMasterDatabaseHandler(object sender, MessageEventArgs.ClosedToSiteMasterDatabaseArgs e);
            //定义事件
            public event ClosedToSiteMasterDatabaseHandler OnClosedToSiteMasterDatabase;
            //创建一个实例
            public static ClosedToSiteMasterDatabaseEvent Instance()
            {
                if (ctsmd == null)
                    ctsmd = new ClosedToSiteMasterDatabaseEvent();
                return ctsmd;
            }
            //触发事件
            public void SendMessage()
            {
                // Constructed without parameters on each send.
                MessageEventArgs.ClosedToSiteMasterDatabaseArgs e = new MessageEventArgs.ClosedToSiteMasterDatabaseArgs();
                if (OnClosedToSiteMasterDatabase != null)
                {
                    OnClosedToSiteMasterDatabase(this, e);//触发事件，安排处理

                }
            }
        }

        /// <summary>
        /// Channel that passes ten strings to subscribers in ChangeGraphTitleArgs.
        /// </summary>
        public class ChangeGraphTitleEvent
        {
            public static ChangeGraphTitleEvent cgte = null;
            //定义委托
            public delegate void ChangeGraphTitleHandler(object sender, MessageEventArgs.ChangeGraphTitleArgs e);
            //定义事件
            public event ChangeGraphTitleHandler OnChangeGraphTitle;
            //创建一个实例
            public static ChangeGraphTitleEvent Instance()
            {
                if (cgte == null)
                    cgte = new ChangeGraphTitleEvent();
                return cgte;
            }
            //触发事件
            public void SendMessage(string mt,string st,string op,string co,string te,string el,string sn,string cn,string de,string ti)
            {
                // All ten parameters are strings, so the compiler cannot catch two that are
                // swapped. Callers must give them in the order mt, st, op, co, te, el, sn, cn, de,
                // ti, the same order the constructor receives.
                MessageEventArgs.ChangeGraphTitleArgs e = new MessageEventArgs.ChangeGraphTitleArgs(mt,st,op,co,te,el,sn,cn,de,ti);
                if (OnChangeGraphTitle != null)
                {
                    OnChangeGraphTitle(this, e);//触发事件，安排处理

                }
            }
        }

        /// <summary>
        /// Channel carrying one bool in ChangeDTFUnitArgs.
        /// </summary>
        public class ChangeDTFUnitEvent
        {
            public static ChangeDTFUnitEvent cdue = null;
            //定义委托
            public delegate void ChangeDTFUnitHandler(object sender, MessageEventArgs.ChangeDTFUnitArgs e);
            //定义事件
            public event ChangeDTFUnitHandler OnChangeDTFUnit;
            //创建一个实例
            public static ChangeDTFUnitEvent Instance()
            {
                if (cdue == null)
                    cdue = new ChangeDTFUnitEvent();
                return cdue;
            }
            //触发事件
            public void SendMessage(bool flag)
            {
                // Wraps the flag for the handlers.
                MessageEventArgs.ChangeDTFUnitArgs e = new MessageEventArgs.ChangeDTFUnitArgs(flag);
                if (OnChangeDTFUnit != null)
                {
                    OnChangeDTFUnit(this, e);//触发事件，安排处理

                }
            }
        }

        /// <summary>
        /// A channel with no data, built on plain EventArgs.
        /// </summary>
        public class SavePlotClosingEvent
        {
            public static SavePlotClosingEvent spce = null;
            //定义委托
            public delegate void SavePlotClosingHandler(object sender, EventArgs e);
            //定义事件
            public event SavePlotClosingHandler OnSavePlotClosing;
            //创建一个实例
            public static SavePlotClosingEvent Instance()
            {
                if (spce == null)
                    spce = new SavePlotClosingEvent();
                return spce;
            }
            //触发事件
            public void SendMessage()
            {
                // Creates an empty argument object for this send.
                EventArgs e = new EventArgs();
                if (OnSavePlotClosing != null)
                {
                    OnSavePlotClosing(this, e);//触发事件，安排处理

                }
            }
        }

        /// <summary>
        /// A channel with no data, built on plain EventArgs.
        /// </summary>
        public class PrintHeadInforEvent
        {
            public static PrintHeadInforEvent phie = null;
            //定义委托
            public delegate void PrintHeadInforHandler(object sender, EventArgs e);
            //定义事件
            public event PrintHeadInforHandler OnPrintHeadInfor;
            //创建一个实例
            public static PrintHeadInforEvent Instance()
            {
                if (phie == null)
                    phie = new PrintHeadInforEvent();
                return phie;
            }
            //触发事件
            public void SendMessage()
            {
                // Creates an empty argument object for this send.
                EventArgs e = new EventArgs();
                if (OnPrintHeadInfor != null)
                {
                    OnPrintHeadInfor(this, e);//触发事件，安排处理

                }
            }
        }

        /// <summary>
        /// Channel carrying an int and a float array in SingleLimitSwitchArgs. It is separate from
        /// SingleLimitEvent, though both take an int and a float array.
        /// </summary>
        public class SingleLimitSwitchEvent
        {
            public static SingleLimitSwitchEvent slse = null;
            //定义委托
            public delegate void SingleLimitSwitchHandler(object sender, MessageEventArgs.SingleLimitSwitchArgs e);
            //定义事件
            public event SingleLimitSwitchHandler OnSingleLimitSwitch;
            //创建一个实例
            public static SingleLimitSwitchEvent Instance()
            {
                if (slse == null)
                    slse = new SingleLimitSwitchEvent();
                return slse;
            }
            /// <summary>
            /// Raises the event with lswitch and the value array. The array reference goes on
            /// uncopied and unchecked.
            /// </summary>
            public void SendMessage(int lswitch, float[]value)
            {
                MessageEventArgs.SingleLimitSwitchArgs e = new MessageEventArgs.SingleLimitSwitchArgs(lswitch, value);
                if (OnSingleLimitSwitch != null)
                {
                    OnSingleLimitSwitch(this, e);//触发事件，安排处理

                }
            }
        }

        /// <summary>
        /// A channel with no data, built on plain EventArgs. It is distinct from TraceOverLayEvent
        /// and UndoTraceOverlayEvent despite the similar name.
        /// </summary>
        public class STraceOverlayEvent
        {
            public static STraceOverlayEvent stoe = null;
            //定义委托
            public delegate void STraceOverlayHandler(object sender, EventArgs e);
            //定义事件
            public event STraceOverlayHandler OnSTraceOverlay;
            //创建一个实例
            public static STraceOverlayEvent Instance()
            {
                if (stoe == null)
                    stoe = new STraceOverlayEvent();
                return stoe;
            }
            //触发事件
            public void SendMessage()
            {
                // Creates an empty argument object for this send.
                EventArgs e = new EventArgs();
                if (OnSTraceOverlay != null)
                {
                    OnSTraceOverlay(this, e);//触发事件，安排处理

                }
            }
        }


        /// <summary>
        /// A channel with no data, built on plain EventArgs.
        /// </summary>
        public class ShowPrintFormEvent
        {
            public static ShowPrintFormEvent spfe = null;
            //定义委托
            public delegate void ShowPrintFormHandler(object sender, EventArgs e);
            //定义事件
            public event ShowPrintFormHandler OnShowPrintForm;
            //创建一个实例
            public static ShowPrintFormEvent Instance()
            {
                if (spfe == null)
                    spfe = new ShowPrintFormEvent();
                return spfe;
            }
            //触发事件
            public void SendMessage()
            {
                // Creates an empty argument object for this send.
                EventArgs e = new EventArgs();
                if (OnShowPrintForm != null)
                {
                    OnShowPrintForm(this, e);//触发事件，安排处理

                }
            }
        }

        /// <summary>
        /// A channel with no data, built on plain EventArgs. CloseAClEvent below is its counterpart
        /// with its own event.
        /// </summary>
        public class ShowAClEvent
        {
            public static ShowAClEvent sace = null;
            //定义委托
            public delegate void ShowAClHandler(object sender, EventArgs e);
            //定义事件
            public event ShowAClHandler OnShowACl;
            //创建一个实例
            public static ShowAClEvent Instance()
            {
                if (sace == null)
                    sace = new ShowAClEvent();
                return sace;
            }
            //触发事件
            public void SendMessage( )
            {
                // Creates an empty argument object for this send.
                EventArgs e = new EventArgs();
                if (OnShowACl != null)
                {
                    OnShowACl(this, e);//触发事件，安排处理

                }
            }
        }

        /// <summary>
        /// A channel with no data, built on plain EventArgs.
        /// </summary>
        public class CloseAClEvent
        {
            public static CloseAClEvent cace = null;
            //定义委托
            public delegate void CloseAClHandler(object sender, EventArgs e);
            //定义事件
            public event CloseAClHandler OnCloseACl;
            //创建一个实例
            public static CloseAClEvent Instance()
            {
                if (cace == null)
                    cace = new CloseAClEvent();
                return cace;
            }
            //触发事件
            public void SendMessage()
            {
                // Creates an empty argument object for this send.
                EventArgs e = new EventArgs();
                if (OnCloseACl != null)
                {
                    OnCloseACl(this, e);//触发事件，安排处理

                }
            }
        }

        /// <summary>
        /// Channel carrying one bool, saveType, in SavePlotToDatabaseArgs.
        /// </summary>
        public class SavePlotToDatabaseEvent
        {
            public static SavePlotToDatabaseEvent spde = null;
            //定义委托
            public delegate void SavePlotToDatabaseHandler(object sender, MessageEventArgs.SavePlotToDatabaseArgs e);
            //定义事件
            public event SavePlotToDatabaseHandler OnSavePlotToDatabase;
            //创建一个实例
            public static SavePlotToDatabaseEvent Instance()
            {
                if (spde == null)
                    spde = new SavePlotToDatabaseEvent();
                return spde;
            }
            //触发事件
            public void SendMessage(bool saveType)
            {
                // Wraps saveType for the handlers.
                MessageEventArgs.SavePlotToDatabaseArgs e = new MessageEventArgs.SavePlotToDatabaseArgs(saveType);
                if (OnSavePlotToDatabase != null)
                {
                    OnSavePlotToDatabase(this, e);//触发事件，安排处理

                }
            }
        }


        /// <summary>
        /// A channel with no data, built on plain EventArgs.
        /// </summary>
        public class CopyPlotDataEvent
        {
            public static CopyPlotDataEvent cpde = null;
            //定义委托
            public delegate void CopyPlotDataHandler(object sender, EventArgs e);
            //定义事件
            public event CopyPlotDataHandler OnCopyPlotData;
            //创建一个实例
            public static CopyPlotDataEvent Instance()
            {
                if (cpde == null)
                    cpde = new CopyPlotDataEvent();
                return cpde;
            }
            //触发事件
            public void SendMessage()
            {
                // Creates an empty argument object for this send.
                EventArgs e = new EventArgs();
                if (OnCopyPlotData != null)
                {
                    OnCopyPlotData(this, e);//触发事件，安排处理

                }
            }
        }

        /// <summary>
        /// A channel with no data, built on plain EventArgs. The last one whose singleton field is
        /// public.
        /// </summary>
        public class UploadCbFileEvent
        {
            public static UploadCbFileEvent ucfe = null;
            //定义委托
            public delegate void UploadCbFileHandler(object sender, EventArgs e);
            //定义事件
            public event UploadCbFileHandler OnUploadCbFile;
            //创建一个实例
            public static UploadCbFileEvent Instance()
            {
                if (ucfe == null)
                    ucfe = new UploadCbFileEvent();
                return ucfe;
            }
            //触发事件
            public void SendMessage()
            {
                // Creates an empty argument object for this send.
                EventArgs e = new EventArgs();
                if (OnUploadCbFile != null)
                {
                    OnUploadCbFile(this, e);//触发事件，安排处理

                }
            }
        }

        /// <summary>
        /// A channel with no data, built on plain EventArgs. From this class on the singleton field
        /// is private.
        /// </summary>
        public class UploadCbPlotEvent
        {
            /// <summary>
            /// Private, so only Instance() can set it. Once created, the object stays in place for
            /// the rest of the process, because nothing in the shown code resets the field.
            /// </summary>
            private static UploadCbPlotEvent ucpe = null;
            //定义委托
            public delegate void UploadCbPlotHandler(object sender, EventArgs e);
            //定义事件
            public event UploadCbPlotHandler OnUploadCbPlot;
            //创建一个实例
            public static UploadCbPlotEvent Instance()
            {
                if (ucpe == null)
                    ucpe = new UploadCbPlotEvent();
                return ucpe;
            }
            //触发事件
            public void SendMessage()
            {
                EventArgs e = new EventArgs();
                if (OnUploadCbPlot != null)
                {
                    OnUploadCbPlot(this, e);//触发事件，安排处理

                }
            }
        }

        /// <summary>
        /// Channel carrying an int and a bool array in UIcontrollerArgs. Its singleton field is
        /// private.
        /// </summary>
        public class UIcontrollerEvent
        {
            private static UIcontrollerEvent uile = null;
            //定义委托
            public delegate void UIcontrollerHandler(object sender, MessageEventArgs.UIcontrollerArgs e);
            //定义事件
            public event UIcontrollerHandler OnUIcontroller;
            //创建一个实例
            public static UIcontrollerEvent Instance()
            {
                if (uile == null)
                    uile = new UIcontrollerEvent();
                return uile;
            }
            //触发事件
            public void SendMessage(int n,bool[]m)
            {
                // n comes first and the bool array second. The array is passed by reference, not
                // copied here.
                MessageEventArgs.UIcontrollerArgs e = new MessageEventArgs.UIcontrollerArgs(n,m);
                if (OnUIcontroller != null)
                {
                    OnUIcontroller(this, e);//触发事件，安排处理

                }
            }
        }


        /// <summary>
        /// A channel with no data, built on plain EventArgs. Its singleton field is private.
        /// </summary>
        public class UpdateEvent
        {
            private static UpdateEvent ue = null;
            //定义委托
            public delegate void UpdateHandler(object sender, EventArgs e);
            //定义事件
            public event UpdateHandler OnUpdate;
            //创建一个实例
            public static UpdateEvent Instance()
            {
                if (ue == null)
                    ue = new UpdateEvent();
                return ue;
            }
            //触发事件
            public void SendMessage()
            {
                // Creates an empty argument object for this send.
                EventArgs e = new EventArgs();
                if (OnUpdate != null)
                {
                    OnUpdate(this, e);//触发事件，安排处理

                }
            }
        }

        /// <summary>
        /// A channel with no data, built on plain EventArgs. Its singleton field is private.
        /// </summary>
        public class DirectionRecoverEvent
        {
            private static DirectionRecoverEvent drre = null;
            //定义委托
            public delegate void DirectionRecoverHandler(object sender, EventArgs e);
            //定义事件
            public event DirectionRecoverHandler OnDirectionRecover;
            //创建一个实例
            public static DirectionRecoverEvent Instance()
            {
                if (drre == null)
                    drre = new DirectionRecoverEvent();
                return drre;
            }
            //触发事件
            public void SendMessage()
            {
                // Creates an empty argument object for this send.
                EventArgs e = new EventArgs();
                if (OnDirectionRecover != null)
                {
                    OnDirectionRecover(this, e);//触发事件，安排处理

                }
            }
        }

        /// <summary>
        /// Channel carrying one int in TitleArgs. Its singleton field is private.
        /// </summary>
        public class TitleInforEvent
        {
            private static TitleInforEvent tie = null;
            //定义委托
            public delegate void TitleInforHandler(object sender, MessageEventArgs.TitleArgs e);
            //定义事件
            public event TitleInforHandler OnTitleInfor;
            //创建一个实例
            public static TitleInforEvent Instance()
            {
                if (tie == null)
                    tie = new TitleInforEvent();
                return tie;
            }
            //触发事件
            public void SendMessage(int n)
            {
                // Wraps n for the handlers.
                MessageEventArgs.TitleArgs e = new MessageEventArgs.TitleArgs(n);
                if (OnTitleInfor != null)
                {
                    OnTitleInfor(this, e);//触发事件，安排处理

                }
            }
        }

        /// <summary>
        /// Channel carrying one string, path, in CloseOldTraceArgs. Its singleton field is private.
        /// </summary>
        public class CloseOldTraceEvent
        {
            private static CloseOldTraceEvent cote = null;
            //定义委托
            public delegate void CloseOldTraceHandler(object sender, MessageEventArgs.CloseOldTraceArgs e);
            //定义事件
            public event CloseOldTraceHandler OnCloseOldTrace;
            //创建一个实例
            public static CloseOldTraceEvent Instance()
            {
                if (cote == null)
                    cote = new CloseOldTraceEvent();
                return cote;
            }
            //触发事件
            public void SendMessage(string path)
            {
                // The path string goes on without any check for null or empty.
                MessageEventArgs.CloseOldTraceArgs e = new MessageEventArgs.CloseOldTraceArgs(path);
                if (OnCloseOldTrace != null)
                {
                    OnCloseOldTrace(this, e);//触发事件，安排处理

                }
            }
        }

        /// <summary>
        /// A channel with no data, built on plain EventArgs. Its singleton field is private.
        /// </summary>
        public class GetTraceAutoEvent
        {
            private static GetTraceAutoEvent gtae = null;
            //定义委托
            public delegate void GetTraceAutoHandler(object sender, EventArgs e);
            //定义事件
            public event GetTraceAutoHandler OnGetTraceAuto;
            //创建一个实例
            public static GetTraceAutoEvent Instance()
            {
                if (gtae == null)
                    gtae = new GetTraceAutoEvent();
                return gtae;
            }
            //触发事件
            public void SendMessage()
            {
                // Creates an empty argument object for this send.
                EventArgs e = new EventArgs();
                if (OnGetTraceAuto != null)
                {
                    OnGetTraceAuto(this, e);//触发事件，安排处理

                }
            }
        }

        /// <summary>
        /// A channel with no data, built on plain EventArgs. Like every channel here, it only calls
        /// the handlers synchronously; whatever they do happens before SendMessage returns.
        /// </summary>
        public class KillThreadEvent
        {
            private static KillThreadEvent kte = null;
            //定义委托
            public delegate void KillThreadHandler(object sender, EventArgs e);
            //定义事件
            public event KillThreadHandler OnKillThread;
            //创建一个实例
            public static KillThreadEvent Instance()
            {
                if (kte == null)
                    kte = new KillThreadEvent();
                return kte;
            }
            //触发事件
            public void SendMessage()
            {
                // Creates an empty argument object for this send.
                EventArgs e = new EventArgs();
                if (OnKillThread != null)
                {
                    OnKillThread(this, e);//触发事件，安排处理

                }
            }
        }

        /// <summary>
        /// Channel carrying one bool in ShieldMenuArgs. Its delegate names the argument parameter
        /// sme, which does not affect subscribers.
        /// </summary>
        public class ShieldMenuEvent
        {
            private static ShieldMenuEvent smev = null;
            //定义委托
            public delegate void ShieldMenuHandler(object sender, MessageEventArgs.ShieldMenuArgs sme);
            //定义事件
            public event ShieldMenuHandler OnShieldMenu;
            //创建一个实例
            public static ShieldMenuEvent Instance()
            {
                if (smev == null)
                    smev = new ShieldMenuEvent();
                return smev;
            }
            //触发事件
            public void SendMessage(bool type)
            {
                // Wraps the bool for the handlers. If nobody has subscribed, the check below drops
                // the message.
                MessageEventArgs.ShieldMenuArgs e = new MessageEventArgs.ShieldMenuArgs(type);
                if (OnShieldMenu != null)
                {
                    OnShieldMenu(this, e);//触发事件，安排处理

                }
            }
        }
    }
}
