/*
 * Provides process-wide publish/subscribe channels, one nested class per kind of message, so forms
 * and other components can signal each other without holding references to one another. Every
 * nested class follows one pattern: a public static field holds a lazily created shared object,
 * Instance() returns it, receivers attach handlers to its event, and SendMessage raises that
 * event, wrapping any arguments in a new MessageArgs object when the delegate takes one. A
 * receiver only hears a sender that used the same object, so both sides must obtain it through
 * Instance(). Handlers run synchronously on the thread that calls SendMessage, in the order they
 * were added, and SendMessage returns only after the last one finishes.
 */
using System;
using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// Message Center
    /// </summary>
    public class MessageEvent
    {
        #region 多語言事件
        /*-------------------------------------------------------------------------------
         * Class    : MulitLanguageEvent
         * Purpose  : 語系訊息發送接受器
         -------------------------------------------------------------------------------*/
        public class MulitLanguageEvent
        {
            /// <summary>
            /// Holds the shared object handed out by Instance() and stays null until the first
            /// Instance() call. Because the field is public and writable, assigning null here makes
            /// the next Instance() build a fresh object with an empty handler list, cutting off
            /// every handler attached earlier.
            /// </summary>
            public static MulitLanguageEvent mle = null;
            /// <summary>
            /// 時間標記委派
            /// </summary>
            /// <param name="sender">發生者</param>
            /// <param name="e">事件引數</param>
            public delegate void MulitLanguageHandler(object sender, MessageArgs.MultiLanguageArgs e);

            /// <summary>
            /// 多語言事件
            /// </summary>
            public event MulitLanguageHandler OnMultiLanguage;

            /// <summary>
            /// The first call creates the object and every later call returns that same object, so
            /// senders and receivers share one invocation list. The class declares no constructor,
            /// so the default public one exists; an object made with new has its own list and never
            /// hears messages sent through Instance().
            /// </summary>
            public static MulitLanguageEvent Instance()
            {
                if (mle == null) mle = new MulitLanguageEvent();
                return mle;
            }

            /// <summary>
            /// Builds a new MultiLanguageArgs around the short type on each call; with no handlers
            /// attached, the call returns without building one.
            /// </summary>
            public void SendMessage(short type)
            {
                // An event with no handlers is null in C#, so invoking it without this test would
                // throw NullReferenceException.
                if (OnMultiLanguage != null)
                {
                    // Every handler receives the shared object as sender and the same args object.
                    // An exception thrown by one handler escapes SendMessage, and the handlers
                    // after it in the list are not called.
                    OnMultiLanguage(this, new MessageArgs.MultiLanguageArgs(type));
                }
            }

        }
        #endregion
        #region 斷開連線事件
        /*-------------------------------------------------------------------------------
         * Class    	: DisconnectEvent
         * Purpose  	:  Server discon message interface
         -------------------------------------------------------------------------------*/
        public class DisconnectEvent
        {
            /// <summary>
            /// Shared object for the disconnect channel, kept apart from dictae below, so handlers
            /// attached here do not hear DisconnectAllEvent messages.
            /// </summary>
            public static DisconnectEvent dicte = null;
            /// <summary>
            /// 時間標記委派
            /// </summary>
            /// <param name="sender">發生者</param>
            public delegate void DisconnectHandler(object sender);

            /// <summary>
            /// Disconnect message
            /// </summary>
            public event DisconnectHandler OnDisconnect;

            public static DisconnectEvent Instance()
            {
                if (dicte == null) dicte = new DisconnectEvent();
                return dicte;
            }

            /// <summary>
            /// Carries no payload, so handlers learn only that a disconnect was signalled; the
            /// sender is always the shared object.
            /// </summary>
            public void SendMessage()
            {
                if (OnDisconnect != null)
                {
                    OnDisconnect(this);
                }
            }

        }
        /// <summary>
        /// Mirrors DisconnectEvent with its own field and event. Code that must react to both the
        /// single and the all-connection signal has to subscribe to both classes.
        /// </summary>
        public class DisconnectAllEvent
        {
            public static DisconnectAllEvent dictae = null;
            /// <summary>
            /// 時間標記委派
            /// </summary>
            /// <param name="sender">發生者</param>
            public delegate void DisconnectAllHandler(object sender);

            /// <summary>
            /// Disconnect message
            /// </summary>
            public event DisconnectAllHandler OnDisconnectall;

            public static DisconnectAllEvent Instance()
            {
                if (dictae == null) dictae = new DisconnectAllEvent();
                return dictae;
            }

            public void SendMessage()
            {
                // If nothing is attached when this runs, the signal is simply lost. Messages are
                // not queued for handlers that subscribe later.
                if (OnDisconnectall != null)
                {
                    OnDisconnectall(this);
                }
            }
        }
        #endregion
        #region 設定秀面
        /// <summary>
        /// Channel for string commands. SettingArgs receives whatever cmd string the caller passes,
        /// and what that string means is left to the handlers.
        /// </summary>
        public class SettingEvent
        {
            // Setting Event
            public static SettingEvent ste = null;
            /*-------------------------------------------------------------------------------
             * Class        : SettingEvent
             * Purpose      : 設定來自不同排程的訊息
            -------------------------------------------------------------------------------*/
        
            /// <summary>
            /// 時間標記委派
            /// </summary>
            /// <param name="sender">發生者</param>
            /// <param name="e">事件引數</param>
            public delegate void SettingHandler(object sender, MessageArgs.SettingArgs e);
            /// <summary>
            /// Setting Message
            /// </summary>
            public event SettingHandler OnSetting;

            public static SettingEvent Instance()
            {
                if (ste == null) ste = new SettingEvent();
                return ste;
            }

            /// <summary>
            /// A null or empty cmd is passed through unchanged, because no check happens here, so
            /// handlers must cope with either.
            /// </summary>
            public void SendMessage(string cmd)
            {
                if (OnSetting != null)
                {
                    OnSetting(this, new MessageArgs.SettingArgs(cmd));
                }
            }

        } 
        #endregion
        #region 存檔事件
        /*-------------------------------------------------------------------------------
     * Class    : SaveEvent
     * Purpose  : 當訊號被觸發時,執行特定內容
     -------------------------------------------------------------------------------*/
        public class SaveEvent
        {
            /// <summary>
            /// Shared object for the save channel, separate from sase, so Save and Save As can be
            /// handled by different subscribers.
            /// </summary>
            public static SaveEvent sae = null;
            /// <summary>
            /// Save Event Handler
            /// </summary>
            /// <param name="sender">sender</param>
            public delegate void SaveHandler(object sender);

            /// <summary>
            /// Save Message
            /// </summary>
            public event SaveHandler OnSave;


            public static SaveEvent Instance()
            {
                if (sae == null) sae = new SaveEvent();
                return sae;
            }

            /// <summary>
            /// When this is called from a worker thread, handlers that touch Windows Forms controls
            /// run on that worker thread and must marshal to the UI thread themselves.
            /// </summary>
            public void SendMessage()
            {
                if (OnSave != null)
                {
                    OnSave(this);
                }
            }

        }
        /// <summary>
        /// Counterpart of SaveEvent without arguments. The delegate carries only the sender, so any
        /// target path has to be chosen by the handler.
        /// </summary>
        public class SaveAsEvent
        {
            public static SaveAsEvent sase = null;
            public delegate void SaveAsHandler(object sender);

            public event SaveAsHandler OnSaveAs;


            public static SaveAsEvent Instance()
            {
                if (sase == null) sase = new SaveAsEvent();
                return sase;
            }

            public void SendMessage()
            {
                if (OnSaveAs != null)
                {
                    OnSaveAs(this);
                }
            }
        }  
        #endregion
        #region 列印事件
        /// <summary>
        /// Print requests carry a short type wrapped in PictureArgs, the same argument type
        /// CopyImageEvent uses.
        /// </summary>
        public class PrintEvent
        {
            public static PrintEvent prte = null;
            /// <summary>
            /// 時間標記委派
            /// </summary>
            /// <param name="sender">發生者</param>
            /// <param name="e">事件引數</param>
            public delegate void PrintHandler(object sender, MessageArgs.PictureArgs e);

            public event PrintHandler OnPrint;


            public static PrintEvent Instance()
            {
                if (prte == null) prte = new PrintEvent();
                return prte;
            }

            /// <summary>
            /// A new PictureArgs is built for each call, so changes a handler makes to it do not
            /// carry into the next message. All handlers within one call share the same object,
            /// though, and a handler can see changes made by the handlers before it.
            /// </summary>
            public void SendMessage(short type)
            {
                if (OnPrint != null)
                {
                    OnPrint(this, new MessageArgs.PictureArgs(type));
                }
            }

        } 
        #endregion
        #region 複製畫面事件
        /// <summary>
        /// Uses PictureArgs like PrintEvent but keeps its own invocation list, so print and copy
        /// subscribers never see each other's messages.
        /// </summary>
        public class CopyImageEvent
        {
            public static CopyImageEvent cpiae = null;
            public delegate void CopyImageHandler(object sender, MessageArgs.PictureArgs e);

            public event CopyImageHandler OnCopyImage;


            public static CopyImageEvent Instance()
            {
                if (cpiae == null) cpiae = new CopyImageEvent();
                return cpiae;
            }

            /// <summary>
            /// The type value reaches handlers unchanged; no range check is made here.
            /// </summary>
            public void SendMessage(short type)
            {
                if (OnCopyImage != null)
                {
                    OnCopyImage(this, new MessageArgs.PictureArgs(type));
                }
            }

        }
        #endregion
        #region 關閉事件
        /// <summary>
        /// Close signal with no payload. It is kept separate from CloseAllEvent, so one close and
        /// close-all are handled by whichever objects attached to the matching class.
        /// </summary>
        public class CloseEvent
        {
            public static CloseEvent cloe = null;
            public delegate void CloseHandler(object sender);

            public event CloseHandler OnClose;


            public static CloseEvent Instance()
            {
                if (cloe == null) cloe = new CloseEvent();
                return cloe;
            }

            /// <summary>
            /// Raising this does nothing by itself. Any closing happens only inside the attached
            /// handlers, which run before this call returns.
            /// </summary>
            public void SendMessage()
            {
                if (OnClose != null)
                {
                    OnClose(this);
                }
            }

        }
        /// <summary>
        /// Signal for closing everything. Its handler list is independent of CloseEvent, so
        /// attaching to one class never registers for the other.
        /// </summary>
        public class CloseAllEvent
        {
            public static CloseAllEvent cloae = null;
            public delegate void CloseAllHandler(object sender);

            public event CloseAllHandler OnCloseall;


            public static CloseAllEvent Instance()
            {
                if (cloae == null) cloae = new CloseAllEvent();
                return cloae;
            }

            public void SendMessage()
            {
                if (OnCloseall != null)
                {
                    OnCloseall(this);
                }
            }
        }
        #endregion
        #region 按鈕事件
        /// <summary>
        /// Payload-free signal; handlers get only the sender and must look up any key state
        /// elsewhere.
        /// </summary>
        public class KeyPadEvent
        {
            public static KeyPadEvent kypde = null;
            public delegate void KeyPadHandler(object sender);

            public event KeyPadHandler OnKeypad;


            public static KeyPadEvent Instance()
            {
                if (kypde == null) kypde = new KeyPadEvent();
                return kypde;
            }

            /// <summary>
            /// Raising this from inside one of its own handlers runs the whole list again
            /// synchronously, so handlers that send on this same channel can recurse.
            /// </summary>
            public void SendMessage()
            {
                if (OnKeypad != null)
                {
                    OnKeypad(this);
                }
            }

        }  
        #endregion
        #region Information事件
        /// <summary>
        /// Another payload-free channel with its own shared object iftne and its own handler list.
        /// </summary>
        public class InformationEvent
        {
            public static InformationEvent iftne = null;
            public delegate void InformationHandler(object sender);

            public event InformationHandler OnInformation;


            public static InformationEvent Instance()
            {
                if (iftne == null) iftne = new InformationEvent();
                return iftne;
            }

            public void SendMessage()
            {
                if (OnInformation != null)
                {
                    OnInformation(this);
                }
            }
        }  
        #endregion
        #region 版本升級事件
        /// <summary>
        /// Payload-free channel; any version or file details must be read by the handlers from
        /// elsewhere.
        /// </summary>
        public class UpgradeEvent
        {
            public static UpgradeEvent upgde = null;
            public delegate void UpgradeHandler(object sender);

            public event UpgradeHandler OnUpgrade;


            public static UpgradeEvent Instance()
            {
                if (upgde == null) upgde = new UpgradeEvent();
                return upgde;
            }

            /// <summary>
            /// SendMessage returns only after every attached handler has returned, so a
            /// long-running handler blocks the caller for that whole time.
            /// </summary>
            public void SendMessage()
            {
                if (OnUpgrade != null)
                {
                    OnUpgrade(this);
                }
            }
        }  
        #endregion
        #region 即時連線
        /// <summary>
        /// Signal with no arguments, kept in its own class so its subscribers stay separate from
        /// every other channel here.
        /// </summary>
        public class DatatransferEvent
        {
            public static DatatransferEvent dtfe = null;
            public delegate void DatatransferHandler(object sender);

            public event DatatransferHandler OnDatatransfer;


            public static DatatransferEvent Instance()
            {
                if (dtfe == null) dtfe = new DatatransferEvent();
                return dtfe;
            }

            public void SendMessage()
            {
                if (OnDatatransfer != null)
                {
                    OnDatatransfer(this);
                }
            }


        } 
        #endregion
        #region 改變Parameter事件
        /// <summary>
        /// Passes a Parameters object to handlers through UpdateParaArgs, with its own shared
        /// object upte.
        /// </summary>
        public class UpdateParameterEvent
        {
            // Update Parameter Event
            public static UpdateParameterEvent upte = null;

            /// <summary>
            /// 時間標記委派
            /// </summary>
            /// <param name="sender">發生者</param>
            /// <param name="e">事件引數</param>
            public delegate void UpdateParameterHandler(object sender, MessageArgs.UpdateParaArgs e);
            /// <summary>
            /// Update parameter Message
            /// </summary>
            public event UpdateParameterHandler OnUpdateParameter;

            public static UpdateParameterEvent Instance()
            {
                if (upte == null) upte = new UpdateParameterEvent();
                return upte;
            }

            /// <summary>
            /// SendMessage neither checks pm for null nor copies it here; it goes straight into the
            /// UpdateParaArgs constructor, and every handler receives that same args object.
            /// </summary>
            public void SendMessage(Parameters pm)
            {
                if (OnUpdateParameter != null)
                {
                    OnUpdateParameter(this, new MessageArgs.UpdateParaArgs(pm));
                }
            }

        } 
        #endregion
        #region 改變Progress事件
        /// <summary>
        /// Progress channel; the only class here that reads its event into a local before testing
        /// it.
        /// </summary>
        public class UpdateProgressEvent
        {
            // Update Progress Event
            public static UpdateProgressEvent upee = null;

            /// <summary>
            /// 時間標記委派
            /// </summary>
            /// <param name="sender">發生者</param>
            /// <param name="e">事件引數</param>
            public delegate void UpdateProgressHandler(object sender, MessageArgs.UpdateProgressArgs e);
            /// <summary>
            /// Update progress Message
            /// </summary>
            public event UpdateProgressHandler OnUpdateProgress;

            public static UpdateProgressEvent Instance()
            {
                if (upee == null) upee = new UpdateProgressEvent();
                return upee;
            }

            /// <summary>
            /// The rate is passed through without clamping, so a value outside whatever range the
            /// handlers expect, such as a negative number, reaches them as given.
            /// </summary>
            public void SendMessage(int rate)
            {
                // Delegates are immutable, so the local keeps the list as it was at this moment.
                // If another thread removes the last handler between the test and the call, the
                // call still runs the copied list instead of invoking a null field.
                UpdateProgressHandler handler = OnUpdateProgress;
                if (handler != null)
                {
                    handler(this, new MessageArgs.UpdateProgressArgs(rate));
                }
            }

        } 
        #endregion
        #region 開啟控制面板事件
        /// <summary>
        /// Channel that carries one int to handlers through ControlPanelArgs.
        /// </summary>
        public class ControlPanelEvent
        {
            // Control Panel Event
            public static ControlPanelEvent cple = null;

            /// <summary>
            /// 時間標記委派
            /// </summary>
            /// <param name="sender">發生者</param>
            /// <param name="e">事件引數</param>
            public delegate void ControlPanelHandler(object sender, MessageArgs.ControlPanelArgs e);
            /// <summary>
            /// Control Panel Message
            /// </summary>
            public event ControlPanelHandler OnControlPanel;

            public static ControlPanelEvent Instance()
            {
                if (cple == null) cple = new ControlPanelEvent();
                return cple;
            }

            /// <summary>
            /// n is passed through unchanged, with no range check; any mapping from n to a
            /// particular panel lives in the handlers.
            /// </summary>
            public void SendMessage(int n)
            {
                if (OnControlPanel != null)
                {
                    OnControlPanel(this, new MessageArgs.ControlPanelArgs(n));
                }
            }

        } 
        #endregion
        #region 匯入檔案事件
        /// <summary>
        /// Import requests carry a path string and a short index, wrapped together in ImportArgs.
        /// </summary>
        public class ImportFileEvent
        {
            public static ImportFileEvent imfe = null;

            /// <summary>
            /// 時間標記委派
            /// </summary>
            /// <param name="sender">發生者</param>
            /// <param name="e">事件引數</param>
            public delegate void ImportFileHandler(object sender, MessageArgs.ImportArgs e);

            public event ImportFileHandler OnImportFile;

            public static ImportFileEvent Instance()
            {
                if (imfe == null) imfe = new ImportFileEvent();
                return imfe;
            }

            /// <summary>
            /// The arguments go into ImportArgs in the order path then index. The path is not
            /// checked for null or for a file's existence here.
            /// </summary>
            public void SendMessage(string path, short index)
            {
                if (OnImportFile != null)
                {
                    OnImportFile(this, new MessageArgs.ImportArgs(path, index));
                }
            }

        } 
        #endregion
        #region 一般執行特殊項目
        /// <summary>
        /// Carries one int action code to handlers through SpecialCommArgs; what each code means is
        /// defined by the handlers.
        /// </summary>
        public class SpecialCommEvent
        {
            public static SpecialCommEvent spcme = null;

            /// <summary>
            /// 時間標記委派
            /// </summary>
            /// <param name="sender">發生者</param>
            /// <param name="e">事件引數</param>
            public delegate void SpecialCommHandler(object sender, MessageArgs.SpecialCommArgs e);

            public event SpecialCommHandler OnSpecialComm;

            public static SpecialCommEvent Instance()
            {
                if (spcme == null) spcme = new SpecialCommEvent();
                return spcme;
            }

            /// <summary>
            /// Every handler receives the same act value, and each handler decides for itself
            /// whether to respond to it.
            /// </summary>
            public void SendMessage(int act)
            {
                if (OnSpecialComm != null)
                {
                    OnSpecialComm(this, new MessageArgs.SpecialCommArgs(act));
                }
            }

        } 
        #endregion
        #region 加入關閉Control Panel事件
        /// <summary>
        /// Sends an sn string and a short level through CloseControlPanelArgs.
        /// ControlPanelCloseEvent below builds the same argument type from the same two values but
        /// keeps a separate handler list, so senders and receivers must agree on which of the two
        /// classes they use.
        /// </summary>
        public class CloseControlPanelEvent
        {
            // Control Panel Event
            public static CloseControlPanelEvent ccpe = null;

            /// <summary>
            /// 時間標記委派
            /// </summary>
            /// <param name="sender">發生者</param>
            /// <param name="e">事件引數</param>
            public delegate void CloseControlPanelHandler(object sender, MessageArgs.CloseControlPanelArgs e);
            /// <summary>
            /// Control Panel Message
            /// </summary>
            public event CloseControlPanelHandler OnCloseControlPanel;

            public static CloseControlPanelEvent Instance()
            {
                if (ccpe == null) ccpe = new CloseControlPanelEvent();
                return ccpe;
            }

            /// <summary>
            /// The sn string and level are forwarded as given; a null sn is not rejected here.
            /// </summary>
            public void SendMessage(string sn, short level)
            {
                if (OnCloseControlPanel != null)
                {
                    OnCloseControlPanel(this, new MessageArgs.CloseControlPanelArgs(sn, level));
                }
            }

        } 
        #endregion
        #region 加入測量點事件
        /// <summary>
        /// Carries a PointR and a bool mode to handlers through AddPointArgs.
        /// </summary>
        public class AddPointEvent
        {
            public static AddPointEvent apte = null;

            /// <summary>
            /// 時間標記委派
            /// </summary>
            /// <param name="sender">發生者</param>
            /// <param name="e">事件引數</param>
            public delegate void AddPointHandler(object sender, MessageArgs.AddPointArgs e);

            public event AddPointHandler OnAddPoint;

            public static AddPointEvent Instance()
            {
                if (apte == null) apte = new AddPointEvent();
                return apte;
            }

            /// <summary>
            /// Both values go into AddPointArgs in the order p then mode. What the true and false
            /// cases mean is decided by the handlers.
            /// </summary>
            public void SendMessage(PointR p, bool mode)
            {
                if (OnAddPoint != null)
                {
                    OnAddPoint(this, new MessageArgs.AddPointArgs(p, mode));
                }
            }

        } 
        #endregion
        #region 加入Control Panel關閉事件
        /// <summary>
        /// Twin of CloseControlPanelEvent with the same delegate signature and argument type. A
        /// message sent here reaches only handlers attached through
        /// ControlPanelCloseEvent.Instance().
        /// </summary>
        public class ControlPanelCloseEvent
        {
            public static ControlPanelCloseEvent cpce = null;
            public delegate void ControlPanelCloseHandler(object sender, MessageArgs.CloseControlPanelArgs e);

            public event ControlPanelCloseHandler OnControlPanelClose;


            public static ControlPanelCloseEvent Instance()
            {
                if (cpce == null) cpce = new ControlPanelCloseEvent();
                return cpce;
            }

            /// <summary>
            /// The argument order matches CloseControlPanelEvent.SendMessage, sn first and then
            /// level, so code can switch between the two classes without reordering arguments.
            /// </summary>
            public void SendMessage(string sn, short level)
            {
                if (OnControlPanelClose != null)
                {
                    OnControlPanelClose(this, new MessageArgs.CloseControlPanelArgs(sn, level));
                }
            }

        } 
        #endregion
        #region UpdateMainfrmEvent
        /// <summary>
        /// Carries a short mode to handlers through UpdateMainfrmArgs.
        /// </summary>
        public class UpdateMainfrmEvent
        {
            public static UpdateMainfrmEvent umfe = null;
            public delegate void UpdateMainfrmHandler(object sender, MessageArgs.UpdateMainfrmArgs e);

            public event UpdateMainfrmHandler OnUpdateMainfrm;


            public static UpdateMainfrmEvent Instance()
            {
                if (umfe == null) umfe = new UpdateMainfrmEvent();
                return umfe;
            }

            /// <summary>
            /// Mode is forwarded without validation, so handlers must tolerate values they do not
            /// recognise.
            /// </summary>
            public void SendMessage(short mode)
            {
                if (OnUpdateMainfrm != null)
                {
                    OnUpdateMainfrm(this, new MessageArgs.UpdateMainfrmArgs(mode));
                }
            }

        } 
        #endregion
        #region
        /// <summary>
        /// Carries one int named hashcode through AlignmentOverArgs; the sender chooses the value
        /// and handlers compare it as they see fit.
        /// </summary>
        public class AlignmentOverEvent
        {
            public static AlignmentOverEvent aloe = null;
            public delegate void AlignmentOverHandler(object sender, MessageArgs.AlignmentOverArgs e);

            public event AlignmentOverHandler OnAlignmentOver;


            public static AlignmentOverEvent Instance()
            {
                if (aloe == null) aloe = new AlignmentOverEvent();
                return aloe;
            }

            /// <summary>
            /// Because a single int is sent, handlers can tell messages apart only by that value;
            /// two senders that pass the same number cannot be distinguished.
            /// </summary>
            public void SendMessage(int hashcode)
            {
                if (OnAlignmentOver != null)
                {
                    OnAlignmentOver(this, new MessageArgs.AlignmentOverArgs(hashcode));
                }
            }

        } 
        #endregion

        /// <summary>
        /// Carries one int module number through ChangeModuleArgs to every attached handler.
        /// </summary>
        public class ChangeModuleEvent
        {
            public static ChangeModuleEvent cmde = null;
            public delegate void ChangeModuleHandler(object sender, MessageArgs.ChangeModuleArgs e);

            public event ChangeModuleHandler OnChangeModule;


            public static ChangeModuleEvent Instance()
            {
                if (cmde == null) cmde = new ChangeModuleEvent();
                return cmde;
            }

            /// <summary>
            /// No check is made that the module number is valid before handlers receive it.
            /// </summary>
            public void SendMessage(int module)
            {
                if (OnChangeModule != null)
                {
                    OnChangeModule(this, new MessageArgs.ChangeModuleArgs(module));
                }
            }

        } 
        #region
        /// <summary>
        /// Quick-save requests bundle four values into QuickSaveArgs.
        /// </summary>
        public class QuickSaveEvent
        {
            public static QuickSaveEvent qkse = null;
            public delegate void QuickSaveHandler(object sender, MessageArgs.QuickSaveArgs e);

            public event QuickSaveHandler OnQuickSave;


            public static QuickSaveEvent Instance()
            {
                if (qkse == null) qkse = new QuickSaveEvent();
                return qkse;
            }

            /// <summary>
            /// The values are passed to QuickSaveArgs by position as ext, prename, nameing,
            /// directory. Because three of them are strings, swapping two of them at a call site
            /// still compiles and sends the wrong values.
            /// </summary>
            public void SendMessage(string ext,string prename,bool nameing,string directory)
            {
                if (OnQuickSave != null)
                {
                    OnQuickSave(this, new MessageArgs.QuickSaveArgs(ext, prename, nameing, directory));
                }
            }

        }

        /// <summary>
        /// Payload-free signal whose handlers decide what to display; it has its own shared object
        /// sqpe.
        /// </summary>
        public class ShowQsavePanelEvent
        {
            public static ShowQsavePanelEvent sqpe = null;
            public delegate void ShowQsavePanelHandler(object sender);

            public event ShowQsavePanelHandler OnShowQsavePanel;
            

            public static ShowQsavePanelEvent Instance()
            {
                if (sqpe == null) sqpe = new ShowQsavePanelEvent();
                return sqpe;
            }

            /// <summary>
            /// With no handler attached, for example before the receiving form has subscribed, the
            /// call has no effect.
            /// </summary>
            public void SendMessage()
            {
                if (OnShowQsavePanel != null)
                {
                    OnShowQsavePanel(this);
                }
            }

        }

        /// <summary>
        /// Payload-free signal with its own shared object stpe and handler list.
        /// </summary>
        public class ShowTaskPlanEvent
        {
            public static ShowTaskPlanEvent stpe = null;
            public delegate void ShowTaskPlanHandler(object sender);

            public event ShowTaskPlanHandler OnShowTaskPlan;


            public static ShowTaskPlanEvent Instance()
            {
                if (stpe == null) stpe = new ShowTaskPlanEvent();
                return stpe;
            }

            public void SendMessage()
            {
                if (OnShowTaskPlan != null)
                {
                    OnShowTaskPlan(this);
                }
            }

        }

        /// <summary>
        /// Carries a string command through PresetArgs. It parallels SettingEvent but uses a
        /// different argument type and a separate handler list, so the two channels never mix.
        /// </summary>
        public class PresetEvent
        {
            public static PresetEvent pree = null;
            public delegate void PresetHandler(object sender, MessageArgs.PresetArgs e);

            public event PresetHandler OnPreset;


            public static PresetEvent Instance()
            {
                if (pree == null) pree = new PresetEvent();
                return pree;
            }

            /// <summary>
            /// The cmd string is forwarded as given, including null or empty values.
            /// </summary>
            public void SendMessage(string cmd)
            {
                if (OnPreset != null)
                {
                    OnPreset(this, new MessageArgs.PresetArgs(cmd));
                }
            }

        }

        /// <summary>
        /// The delegate type here is nested in FileEditEvent.
        /// </summary>
        public class FileEditEvent
        {
            /// <summary>
            /// Shared object for the file-edit channel, created on the first Instance() call.
            /// </summary>
            public static FileEditEvent fede = null;
            public delegate void FileEditHandler(object sender);

            public event FileEditHandler OnFileEdit;


            public static FileEditEvent Instance()
            {
                if (fede == null) fede = new FileEditEvent();
                return fede;
            }

            /// <summary>
            /// Handlers receive only the sender, so the file being edited must be found by the
            /// handler through other means.
            /// </summary>
            public void SendMessage()
            {
                if (OnFileEdit != null)
                {
                    OnFileEdit(this);
                }
            }

        }

        /// <summary>
        /// Payload-free channel with its own shared object rte.
        /// </summary>
        public class ReportEvent
        {
            public static ReportEvent rte = null;
            public delegate void ReportHandler(object sender);

            public event ReportHandler OnReport;


            public static ReportEvent Instance()
            {
                if (rte == null) rte = new ReportEvent();
                return rte;
            }

            /// <summary>
            /// Handlers run one after another; if one throws, the exception reaches the caller and
            /// the rest are skipped.
            /// </summary>
            public void SendMessage()
            {
                if (OnReport != null)
                {
                    OnReport(this);
                }
            }
        }

        /// <summary>
        /// Payload-free signal. It is separate from AdjustControlsEvent further down, so the two
        /// have independent subscribers even though their delegates have the same shape.
        /// </summary>
        public class UpdateControlsEvent
        {
            public static UpdateControlsEvent ucse = null;
            public delegate void UpdateControlsHandler(object sender);

            public event UpdateControlsHandler OnUpdateControls;


            public static UpdateControlsEvent Instance()
            {
                if (ucse == null) ucse = new UpdateControlsEvent();
                return ucse;
            }

            public void SendMessage()
            {
                if (OnUpdateControls != null)
                {
                    OnUpdateControls(this);
                }
            }

        }

        /// <summary>
        /// Carries two ints, frame and action, through SpectrumViewArgs.
        /// </summary>
        public class SpectrumViewEvent
        {
            public static SpectrumViewEvent spcve = null;
            public delegate void SpectrumViewHandler(object sender, MessageArgs.SpectrumViewArgs e);

            public event SpectrumViewHandler OnSpectrumView;


            public static SpectrumViewEvent Instance()
            {
                if (spcve == null) spcve = new SpectrumViewEvent();
                return spcve;
            }

            /// <summary>
            /// Both ints go into SpectrumViewArgs in the order frame then action. Since both have
            /// the same type, swapping them at a call site compiles without error and gives
            /// handlers the wrong values.
            /// </summary>
            public void SendMessage(int frame, int action)
            {
                if (OnSpectrumView != null)
                {
                    OnSpectrumView(this, new MessageArgs.SpectrumViewArgs(frame, action));
                }
            }

        }

        /// <summary>
        /// Payload-free channel with its own shared object acle. Handlers attached here do not hear
        /// UpdateControlsEvent messages.
        /// </summary>
        public class AdjustControlsEvent
        {
            public static AdjustControlsEvent acle = null;
            public delegate void AdjustControlsHandler(object sender);

            public event AdjustControlsHandler OnAdjustControls;


            public static AdjustControlsEvent Instance()
            {
                if (acle == null) acle = new AdjustControlsEvent();
                return acle;
            }

            /// <summary>
            /// Like the other SendMessage methods, it does nothing when no handler is attached and
            /// otherwise blocks until all handlers have run.
            /// </summary>
            public void SendMessage()
            {
                if (OnAdjustControls != null)
                {
                    OnAdjustControls(this);
                }
            }

        }
        
        #endregion

    }
}
