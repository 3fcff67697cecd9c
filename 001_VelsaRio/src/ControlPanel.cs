using System;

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
                BeginInvoke(new Action<Parameters>(ParaUpdate), e.Pm);
            else
                ParaUpdate(e.Pm);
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
