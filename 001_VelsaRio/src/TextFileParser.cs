/*
 * Chooses an editor form by the file's extension, loads the file into it and shows it as an MDI
 * child of the owner. An extension it does not know gets an error message, and no form is created.
 */
using System.IO;
using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// Opens a text file (the legacy text header or [DESCRIPTION]) in the editor of its kind, which
    /// its extension names: limit, corrections, antenna or other correction table, standard channels.
    /// </summary>
    public class TextFileParser : FileParser
    {
        public override void Execute(string path, Form owner, int language)
        {
            Form editor;
            // The extension is upper-cased, so ".lim" and ".LIM" open the same editor.
            switch (Path.GetExtension(path).ToUpper())
            {
                case ".LIM":
                    MaskEditor mask = new MaskEditor(language, 0);
                    mask.LoadFile(path);
                    editor = mask;
                    break;
                case ".COR":
                    CorrectionsEditor corrections = new CorrectionsEditor(0, language);
                    corrections.LoadFile(path);
                    editor = corrections;
                    break;
                case ".ANT":
                case ".CBL":
                case ".OTH":
                case ".AMP":
                    // One editor serves four extensions; only .ANT gets an AntennaFile, while
                    // .CBL, .OTH and .AMP get a CorrectionsFile.
                    AntennaEditor table = new AntennaEditor(Path.GetExtension(path).ToUpper() == ".ANT" ? new AntennaFile() : new CorrectionsFile(), 0, language);
                    table.LoadFile(path);
                    editor = table;
                    break;
                case ".STD":
                    StdEditor std = new StdEditor(language, 0);
                    std.LoadFile(path);
                    editor = std;
                    break;
                default:
                    // Returns before setting MdiParent, so nothing is shown for an unknown
                    // extension.
                    MessageBox.Show(owner, "Error File Format!", "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
            }
            // The owner must be an MDI container for the editor to become its child window.
            editor.MdiParent = owner;
            editor.Show();
        }
    }
}
