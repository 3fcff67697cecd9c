using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// The number field of the panels and dialogs. Mono's NumericUpDown sets ChangingText before it
    /// writes its text and clears it only when the text changes; a text written unchanged (the
    /// designer's value, or a refresh with the same value) left it set, so the user's first
    /// keystroke only cleared it and the typed number was not taken. It is cleared after each write.
    /// </summary>
    public class NumericUpDownEx : NumericUpDown
    {
        protected override void UpdateEditText()
        {
            base.UpdateEditText();
            ChangingText = false;
        }
    }
}
