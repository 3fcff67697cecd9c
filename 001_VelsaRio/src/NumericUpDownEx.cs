using System.Linq;
using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// The number field of the panels and dialogs. Mono's NumericUpDown sets ChangingText before it
    /// writes its text and clears it only when the text changes; a text written unchanged (the
    /// designer's value, or a refresh with the same value) left it set, so the user's first
    /// keystroke only cleared it and the typed number was not taken. It is cleared after each write.
    /// Each write also drops the text box's selection, so a text that stays as it was gets its
    /// selection and caret back: a refresh then leaves the text the user selected to type over.
    /// </summary>
    public class NumericUpDownEx : NumericUpDown
    {
        protected override void UpdateEditText()
        {
            TextBox box = Controls.OfType<TextBox>().First();
            string oldText = Text;
            int start = box.SelectionStart, length = box.SelectionLength;
            base.UpdateEditText();
            ChangingText = false;
            if (Text == oldText)
                box.Select(start, length);
        }
    }
}
