/*
 * Turns a CSV GPS log into a KML file with one point placemark per valid row. The Convert button
 * reads the whole log and takes its first line only as column names. For each later row it parses
 * longitude and latitude with ToDegrees and altitude as an invariant-culture number. Rows that
 * fail to parse are collected into a report shown once the file is written.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace VelsaRio
{
    /// <summary>
    /// Converts a CSV (GPS) log to KML. The log's first line names the columns; each row holds the
    /// position as HyModule.GetGpsInfor shows it (longitude "ddd.mm.ssE", latitude "dd.mm.ssN",
    /// altitude "123m") followed by the measured values. Each row becomes one placemark.
    /// </summary>
    public partial class CSVtoKMLForm : Form
    {
        public CSVtoKMLForm(string path, int language)
        {
            InitializeComponent();
            txtSource.Text = path;
            // ChangeExtension swaps only the last extension, so "log.csv" proposes "log.kml" in
            // the same folder.
            txtKml.Text = Path.ChangeExtension(path, ".kml");
        }

        /// <summary>
        /// "ddd.mm.ssE" to signed decimal degrees; W and S are negative. False if malformed.
        /// </summary>
        private static bool ToDegrees(string s, string positive, string negative, out double degrees)
        {
            degrees = 0;
            s = s.Trim();
            string[] dms = s.Length > 1 ? s.Substring(0, s.Length - 1).Split('.') : new string[0];
            string side = s.Length > 1 ? s.Substring(s.Length - 1) : "";
            int d, m, sec;
            if (dms.Length != 3 || (side != positive && side != negative) || !int.TryParse(dms[0], out d) || !int.TryParse(dms[1], out m) || !int.TryParse(dms[2], out sec) || m >= 60 || sec >= 60)
                return false;
            // Example: "120.30.36W" gives 120 + 30/60 + 36/3600 = 120.51, negated to -120.51 for
            // W.
            degrees = (d + m / 60.0 + sec / 3600.0) * (side == negative ? -1 : 1);
            return true;
        }

        /// <summary>
        /// Writes one placemark per well-formed row and reports the count and every malformed row.
        /// </summary>
        private void btnConvert_Click(object sender, EventArgs e)
        {
            string[] lines = File.ReadAllLines(txtSource.Text);
            // Header names label the value columns; an empty file gives no names and no rows.
            string[] names = lines.Length > 0 ? lines[0].Split(',') : new string[0];
            StringBuilder bad = new StringBuilder();
            int count = 0;
            XmlTextWriter w = new XmlTextWriter(txtKml.Text, new UTF8Encoding(false));
            w.Formatting = Formatting.Indented;
            w.WriteStartDocument();
            w.WriteStartElement("kml", "http://www.opengis.net/kml/2.2");
            w.WriteStartElement("Document");
            w.WriteElementString("name", Path.GetFileNameWithoutExtension(txtSource.Text));
            // Starts at 1 to skip the header; reported line numbers are i + 1, so they count from
            // 1 as in an editor.
            for (int i = 1; i < lines.Length; i++)
            {
                if (lines[i].Trim().Length == 0) continue;
                string[] f = lines[i].Split(',');
                double lon, lat, alt = 0;
                // Any failed field sends the whole row to the report, and no placemark is written
                // for it.
                if (f.Length < 3 || !ToDegrees(f[0], "E", "W", out lon) || !ToDegrees(f[1], "N", "S", out lat) || !f[2].Trim().EndsWith("m")
                    || !double.TryParse(f[2].Trim().TrimEnd('m'), NumberStyles.Float, CultureInfo.InvariantCulture, out alt))
                {
                    bad.Append("\r\nMalformed row at line " + (i + 1) + ": " + lines[i]);
                    continue;
                }
                StringBuilder values = new StringBuilder();
                for (int k = 3; k < f.Length; k++)
                    values.Append((k > 3 ? "; " : "") + (k < names.Length ? names[k].Trim() + ": " : "") + f[k].Trim());
                w.WriteStartElement("Placemark");
                w.WriteElementString("name", (++count).ToString());
                w.WriteElementString("description", values.ToString());
                w.WriteStartElement("Point");
                // KML orders coordinates as longitude, latitude, altitude; the invariant culture
                // keeps dots as decimal points so the commas stay separators.
                w.WriteElementString("coordinates", string.Format(CultureInfo.InvariantCulture, "{0:0.######},{1:0.######},{2}", lon, lat, alt));
                w.WriteEndElement();
                w.WriteEndElement();
            }
            w.WriteEndDocument();
            w.Close();
            MessageBox.Show(count + " placemarks written to " + txtKml.Text + bad, "Information", MessageBoxButtons.OK, bad.Length > 0 ? MessageBoxIcon.Warning : MessageBoxIcon.Information);
        }
    }
}
