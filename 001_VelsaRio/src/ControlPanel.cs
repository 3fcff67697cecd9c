namespace VelsaRio
{
    /// <summary>
    /// Base of the non-modal settings panels of one instrument (serial number sn).
    /// </summary>
    public class ControlPanel : MultiLangfrm
    {
        protected string serialnumber;
        /// <summary>
        /// Level of the panel for CloseControlPanelEvent.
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
    }
}
