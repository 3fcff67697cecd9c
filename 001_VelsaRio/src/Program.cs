using System;
using System.Windows.Forms;

namespace VelsaRio
{
    static class Program
    {
        /// <summary>
        /// Starts the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new Mainfrm());
        }
    }
}
