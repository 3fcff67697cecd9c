using System;
using System.Collections;
using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// Base of the forms whose texts follow the menu language. It listens to MulitLanguageEvent
    /// from Load until it closes, and applies the current language once when it loads.
    /// </summary>
    public class MultiLangfrm : Form
    {
        /// <summary>
        /// Index of the language in language.xml's country list (0 English, 1 Chinese).
        /// </summary>
        protected short languagemode;

        public MultiLangfrm(short language)
        {
            languagemode = language;
        }

        /// <summary>
        /// Sets each item's Text to vocabulary[Tag], also inside drop-downs. Items without a Tag or
        /// with Tag "-1" keep their text.
        /// </summary>
        protected void ChangeLanguage(ToolStripItemCollection items, ArrayList vocabulary)
        {
            foreach (ToolStripItem item in items)
            {
                if (item.Tag != null && item.Tag.ToString() != "-1")
                    item.Text = vocabulary[Convert.ToInt32(item.Tag)].ToString();
                if (item is ToolStripDropDownItem)
                    ChangeLanguage(((ToolStripDropDownItem)item).DropDownItems, vocabulary);
            }
        }

        /// <summary>
        /// Called when the menu language changes; subclasses translate their own texts first.
        /// </summary>
        public virtual void OnMenuLanguage(object o, MessageArgs.MultiLanguageArgs e)
        {
            languagemode = e.Mode;
        }

        protected override void OnLoad(EventArgs e)
        {
            MessageEvent.MulitLanguageEvent.Instance().OnMultiLanguage += new MessageEvent.MulitLanguageEvent.MulitLanguageHandler(OnMenuLanguage);
            OnMenuLanguage(this, new MessageArgs.MultiLanguageArgs(languagemode));
            base.OnLoad(e);
        }

        protected override void OnClosed(EventArgs e)
        {
            MessageEvent.MulitLanguageEvent.Instance().OnMultiLanguage -= new MessageEvent.MulitLanguageEvent.MulitLanguageHandler(OnMenuLanguage);
            base.OnClosed(e);
        }
    }
}
