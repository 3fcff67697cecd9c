using System;
using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// Base of the non-modal settings panels of one instrument (serial number sn). While open it
    /// follows UpdateParameterEvent (ParaUpdate on the UI thread) and closes on
    /// CloseControlPanelEvent for its instrument; closing sends ControlPanelCloseEvent.
    /// </summary>
    public class ControlPanel : MultiLangfrm
    {
        protected string serialnumber;
        /// <summary>
        /// Level of the panel: CloseControlPanelEvent closes the panels of its level and above.
        /// </summary>
        protected short level;
        /// <summary>
        /// Set by a change of the user's in a number or text field, cleared by a click on a button of
        /// the panel after the button's own handler: meanwhile the poll leaves the panel as it is,
        /// so that the value being typed in reaches Apply or OK.
        /// </summary>
        bool edited;
        /// <summary>
        /// Set while the panel refreshes from the instrument: those changes are not the user's.
        /// </summary>
        bool loading;

        public ControlPanel(short language, string sn) : base(language)
        {
            serialnumber = sn;
        }

        /// <summary>
        /// Refreshes the panel from newly read parameters.
        /// </summary>
        protected virtual void ParaUpdate(Parameters pm)
        {
        }

        void OnUpdateParameter(object sender, MessageArgs.UpdateParaArgs e)
        {
            if (InvokeRequired)
                BeginInvoke(new Action<Parameters>(Reload), e.Pm);
            else
                Reload(e.Pm);
        }

        void Reload(Parameters pm)
        {
            if (edited) return;
            loading = true;
            ParaUpdate(pm);
            // Queued after the refreshes that some panels put off with BeginInvoke.
            BeginInvoke(new Action(delegate { loading = false; }));
        }

        void Watch(Control c)
        {
            foreach (Control k in c.Controls)
                if (k is UpDownBase || k is TextBoxBase)
                    k.TextChanged += delegate { edited |= !loading; };
                else if (k is Button)
                    k.Click += delegate { edited = false; };
                else
                    Watch(k);
        }

        void OnCloseControlPanel(object sender, MessageArgs.CloseControlPanelArgs e)
        {
            if (e.Sn == serialnumber && level >= e.Level)
                Close();
        }

        protected override void OnLoad(EventArgs e)
        {
            MessageEvent.UpdateParameterEvent.Instance().OnUpdateParameter += OnUpdateParameter;
            MessageEvent.CloseControlPanelEvent.Instance().OnCloseControlPanel += OnCloseControlPanel;
            base.OnLoad(e);
            Watch(this);
        }

        protected override void OnClosed(EventArgs e)
        {
            MessageEvent.UpdateParameterEvent.Instance().OnUpdateParameter -= OnUpdateParameter;
            MessageEvent.CloseControlPanelEvent.Instance().OnCloseControlPanel -= OnCloseControlPanel;
            MessageEvent.ControlPanelCloseEvent.Instance().SendMessage(serialnumber, level);
            base.OnClosed(e);
        }
    }
}
