using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// Reads a saved file and shows it in a window of the main window.
    /// </summary>
    public abstract class FileParser
    {
        public abstract void Execute(string path, Form owner, int language);
    }
}
