/*
 * Routes main-window menu and toolbar actions either to forms it opens itself or to MessageEvent
 * singletons, which other listeners handle. The editor and database-selection windows are kept in
 * static fields so that one instance is reused across calls. Each editor field goes back to null
 * only through its static SetXNull method, and the next Show call then builds a new window. The
 * store-data database-name list is also static: UpdateDBNameOfStoreDataForm replaces it, and each
 * StoreDataForm receives it by reference. CaptureCurrentPlot reads a trace through ComFunction,
 * decodes it and opens it as an MDI child of the mfrm field.
 */
using System.Collections;

namespace Handheld_Software_Tools
{
    class GuiController : IGui
    {
        /// <summary>
        /// MDI parent used only by CaptureCurrentPlot; the layout and toolbar methods take their
        /// form as a parameter instead.
        /// </summary>
        public Mainform mfrm;
        /// <summary>
        /// These three editor references act as single-instance slots: null makes the matching
        /// ShowXEditor build and show a new window, and non-null makes it only activate the
        /// existing one.
        /// </summary>
        static CableEditor cE = null;             //线缆设置
        static WaveGuideEditor wgE = null;        //波导管设置
        static AntennaEditor aE;                  //天线设置
        /// <summary>
        /// Created on the first ShowSelDBForm call and kept, so later calls show the same window
        /// again.
        /// </summary>
        static SelDBForm sDB = null;              //数据库设置窗口
        
        /// <summary>
        /// 保存DatabaseManagementForm窗口中的存储数据库名称
        /// </summary>
        static ArrayList dbnameOfStoreDataForm = null;

        /// <summary>
        /// Runs the dialog modally over frm with tab PageNo preselected, then disposes it, because
        /// a form closed after ShowDialog is not disposed automatically.
        /// </summary>
        public void ShowPlotproperties(int PageNo, InfoStruct plotinfro, System.Windows.Forms.Form frm, float first, float last)
        {
            Plot_properties_frm plotip = new Plot_properties_frm(plotinfro, first, last);
            plotip.GetTabPageNo = PageNo;
            plotip.ShowDialog(frm);
            plotip.Dispose();
        }

        public void ShowTraceInformation()
        {
            MessageEvent.ShowTraceInformationEvent.Instance().SendMessage();
        }

        /// <summary>
        /// IsOpen is true while a calculator is open. In that case ShowAClEvent is sent so the open
        /// calculator activates itself.
        /// </summary>
        public void ShowMeasurementCalculator()
        {
            if (!MeasurementCaculator.IsOpen)
            {
                MeasurementCaculator frmMtc = new MeasurementCaculator();
                frmMtc.Show();
            }
            else
            {
                MessageEvent.ShowAClEvent.Instance().SendMessage();
            }
        }

        public void ShowCableEditor()
        {
            if (cE == null)
            {
                cE = new CableEditor();
                cE.Show();
            }
            else
            {
                cE.Activate();
            }
        }

        public void ShowAntennaEditor()
        {
            if (aE == null)
            {
                aE = new AntennaEditor();
                aE.Show();
            }
            else
            {
                aE.Activate();
            }
        }

        public void ShowWaveGuidEditor()
        {
            if (wgE == null)
            {
                wgE = new WaveGuideEditor();
                wgE.Show();
            }
            else
            {
                wgE.Activate();
            }
        }


        public void ShowSelDBForm(Mainform mfrm)
        {
            if (sDB == null)
            {
                sDB = new SelDBForm(mfrm);
            }
            sDB.Show();
        }

        public void ShowStoreDataForm(_DataSource[] p,InfoStruct info,byte[] result)
        {
            // SetPlot works on result before the form is built, so StoreDataForm receives the
            // buffer as SetPlot left it.
            ComFunction.SetPlot(ref result, p, info);
            StoreDataForm stf = new StoreDataForm(ref p,ref info,ref dbnameOfStoreDataForm,ref result);
            stf.Show();
        }

        public void ChangeMouseFunction(Mainform mfrm)//改变鼠标功能函数
        {
            MessageEvent.ChangMouseFunctionEvent.Instance().SendMessage(mfrm);
        }
        public void Cascade(Mainform mfrm)//图层叠加函数
        {
            mfrm.LayoutMdi(System.Windows.Forms.MdiLayout.Cascade);
        }
        public void TileHorizontal(Mainform mfrm)//以行的模式平铺图形
        {
            mfrm.LayoutMdi(System.Windows.Forms.MdiLayout.TileHorizontal);
        }
        public void TileVertiacal(Mainform mfrm)//以列的模式平铺图形
        {
            mfrm.LayoutMdi(System.Windows.Forms.MdiLayout.TileVertical);
        }
        /// <summary>
        /// TorS true toggles the tool strip's visibility; false toggles the status strip's.
        /// </summary>
        public void ToolBarOnOff(Mainform mfrm, bool TorS)//控制界面显或隐藏
        {
            if (TorS)
            {
                if (mfrm.toolstrip1.Visible)
                    mfrm.toolstrip1.Visible = false;
                else
                    mfrm.toolstrip1.Visible = true;
            }
            else
            {
                if (mfrm.statusstrip1.Visible)
                    mfrm.statusstrip1.Visible = false;
                else
                    mfrm.statusstrip1.Visible = true;
            }
        }

        public void DataChange()//数据转换函数
        {

            DataChangefrm.Instance().ShowDialog();
        }

        public void SetProperties(int i)//属性设置
        {
            MessageEvent.ViewmenuEvent.Instance().SendMessage(i);
        }

        public void SavePlotToDB(bool savetype)
        {
            MessageEvent.SavePlotToDatabaseEvent.Instance().SendMessage(savetype);
        }

        public void CaptureCurrentPlot()
        {
            // Fixed 25000-byte receive buffer; rcved is then used as the count of bytes actually
            // filled.
            byte[] buffer = new byte[25000];
            int rcved = 0;
            int i = 0;
            int pointCount;
            pointCount = ComFunction.GetCurrentPlot("ReadCurTRace?", ref buffer, ref rcved);
            // GetCurrentPlot returns -1 or -2 for the two failures reported below; any other value
            // is taken as the number of trace points.
            if (pointCount == -1)
            {
                System.Windows.Forms.MessageBox.Show("Check USB connection!", "Error!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
            else if (pointCount == -2)
            {
                System.Windows.Forms.MessageBox.Show("Device rejected visiting!", "Error!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
            else
            {
                // Only the first rcved bytes are copied, so partdata has exactly the received
                // length; it is both decoded and kept on the form as GetDeviceFile.
                byte[] partdata = new byte[rcved];
                for (i = 0; i < rcved; i++)
                {
                    partdata[i] = buffer[i];
                }
                _DataSource[] points = new _DataSource[pointCount];
                InfoStruct info = new InfoStruct();
                ComFunction.GetPlot(partdata, ref points, ref info);
                // The title uses the unsaved-plot counter: UnsaveGp 3 gives New_Chart3, and the
                // counter is increased after Show, so the next capture gets New_Chart4.
                info.FileName = "New_Chart" + Mainform.UnsaveGp.ToString();
                PlotDisplayingForm frmnwt = new PlotDisplayingForm(points, info);
                // Reads the mfrm field rather than a parameter, so that field has to be set before
                // capturing for the plot to open inside the main window.
                frmnwt.MdiParent = mfrm;
                frmnwt.GetDeviceFile = partdata;
                frmnwt.Text = info.FileName;
                frmnwt.Show();
                Mainform.UnsaveGp++;
                Mainform.FormCount++;
            }

        }

        public void CaptureTraceAuto()
        {
            MessageEvent.GetTraceAutoEvent.Instance().SendMessage();
        }

        public void UploadCurrentPlot()
        {
            MessageEvent.UploadCbPlotEvent.Instance().SendMessage();
        }


        /// <summary>
        /// Resets the cable-editor slot so the next ShowCableEditor builds a fresh window instead
        /// of calling Activate.
        /// </summary>
        public static void SetcENull()
        {
            cE = null;
        }

        public static void SetwgENull()
        {
            wgE = null;
        }

        public static void SetaENull()
        {
            aE = null;
        }

        /// <summary>
        /// A list already held is cleared before the new one replaces it, so code still holding the
        /// old ArrayList object sees it empty; passing the very list already stored empties it.
        /// </summary>
        public static void UpdateDBNameOfStoreDataForm(System.Collections.ArrayList arl)
        {
            if (dbnameOfStoreDataForm == null)
            {
                dbnameOfStoreDataForm = arl;
            }
            else
            {
                dbnameOfStoreDataForm.Clear();
                dbnameOfStoreDataForm = arl;
            }
        }

        public void HelpAbout(Mainform mfrm)//帮助
        {
            Aboutfrm helpabout = new Aboutfrm();
            helpabout.ShowDialog(mfrm);
        }
    }
}
