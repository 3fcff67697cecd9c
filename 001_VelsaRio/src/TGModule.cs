/*
 * Writes the module's four amplitude-correction tables and their switches to a text file, in a
 * layout of bracketed section headers followed by "@KEY,<value>" lines, with every line ending in
 * a comma. TGModuleFactory lets generic ModuleFactory code create TGModule instances, either with
 * a handle or without one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace VelsaRio
{
    public partial class TGModule : Module
    {
        /// <summary>
        /// Reads only sapara: its global switches, then the on flag, step and points of Corr[0] to
        /// Corr[3], in the fixed order antenna, cable, other, user. Errors are shown in a message
        /// box and not rethrown, so the caller cannot tell that the save failed.
        /// </summary>
        private void SaveCorrections(string path)
        {
            // Declared outside the try so that the catch block can close a writer that was opened
            // before the failure.
            StreamWriter sw = null;
            try
            {
                int j = 0;
                sw = new StreamWriter(path);
                sw.WriteLine("AGILENT-N9320B0000,");
                sw.WriteLine("[HEADER],");
                sw.WriteLine("@Agilent N9320B Ampcor List,");
                sw.WriteLine("");
                sw.WriteLine("[VERSION],");
                sw.WriteLine("@A.00.01,");
                sw.WriteLine("");
                sw.WriteLine("[DESCRIPTION],");
                sw.WriteLine("");
                sw.WriteLine("[CONTROL],");
                // Any positive CorrEn is written as ON, and zero or a negative value as OFF.
                // CorrFreqInterp maps the same way, to LOG or LIN.
                sw.WriteLine("@CORRECTIONS,<" + ((sapara.CorrEn > 0) ? "ON>" : "OFF>"));
                sw.WriteLine("@FREQINTERP,<" + ((sapara.CorrFreqInterp > 0) ? "LOG>" : "LIN>"));
                sw.WriteLine("@ANTENNA,<" + (sapara.Corr[0].on ? "ON>" : "OFF>"));
                sw.WriteLine("@CABLE,<" + (sapara.Corr[1].on ? "ON>" : "OFF>"));
                sw.WriteLine("@OTHER,<" + (sapara.Corr[2].on ? "ON>" : "OFF>"));
                sw.WriteLine("@USER,<" + (sapara.Corr[3].on ? "ON>" : "OFF>"));
                sw.WriteLine("@ANTENNASTEP,<" + sapara.Corr[0].step.ToString() + ">");
                sw.WriteLine("@CABLESTEP,<" + sapara.Corr[1].step.ToString() + ">");
                sw.WriteLine("@OTHERSTEP,<" + sapara.Corr[2].step.ToString() + ">");
                sw.WriteLine("@USERSTEP,<" + sapara.Corr[3].step.ToString() + ">");
                sw.WriteLine("");
                sw.WriteLine("[DATA],");
                sw.WriteLine("@ANTENNA,");
                // Each table is wrapped in "<," and ">," lines, so an empty points list still
                // writes those two lines with no rows between them.
                sw.WriteLine("<,");
                for (j = 0; j < sapara.Corr[0].points.Count; j++)
                {
                    // Points are cast to PointD and written one per line as "X,Y,". For example,
                    // X=1000 and Y=2.5 give "1000,2.5,".
                    sw.WriteLine(((PointD)sapara.Corr[0].points[j]).X.ToString() + "," + ((PointD)sapara.Corr[0].points[j]).Y.ToString() + ",");
                }
                sw.WriteLine(">,");
                sw.WriteLine("@CABLE,");
                sw.WriteLine("<,");
                for (j = 0; j < sapara.Corr[1].points.Count; j++)
                {
                    sw.WriteLine(((PointD)sapara.Corr[1].points[j]).X.ToString() + "," + ((PointD)sapara.Corr[1].points[j]).Y.ToString() + ",");
                }
                sw.WriteLine(">,");
                sw.WriteLine("@OTHER,");
                sw.WriteLine("<,");
                for (j = 0; j < sapara.Corr[2].points.Count; j++)
                {
                    sw.WriteLine(((PointD)sapara.Corr[2].points[j]).X.ToString() + "," + ((PointD)sapara.Corr[2].points[j]).Y.ToString() + ",");
                }
                sw.WriteLine(">,");
                sw.WriteLine("@USER,");
                sw.WriteLine("<,");
                for (j = 0; j < sapara.Corr[3].points.Count; j++)
                {
                    sw.WriteLine(((PointD)sapara.Corr[3].points[j]).X.ToString() + "," + ((PointD)sapara.Corr[3].points[j]).Y.ToString() + ",");
                }
                sw.WriteLine(">,");
                sw.Close();
            }
            catch (Exception e)
            {
                // The file keeps whatever lines were written before the exception.
                if (sw != null) sw.Close();
                MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
    public class TGModuleFactory : ModuleFactory
    {
        public override Module GetModule(int handle)
        {
            // Passes the handle through to the TGModule constructor, while the overload below uses
            // the parameterless constructor.
            return new TGModule(handle);
        }
        public override Module GetModule()
        {
            return new TGModule();
        }
    }
}
