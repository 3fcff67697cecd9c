using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace VelsaRio
{
    /// <summary>
    /// Point editor of a cable and antenna test limit line: the points (frequency, value in the
    /// display type's unit) go to the instrument with Apply.
    /// </summary>
    public partial class CatLimitEdit : ControlPanel
    {
        private static CatLimitEdit catlimiteditfrm = null;
        private int limitindex;
        private List<pointstruct> points = new List<pointstruct>();
        /// <summary>
        /// True while the list holds edits not yet sent; the instrument's points then wait.
        /// </summary>
        private bool edited = false;

        protected CatLimitEdit(HY_CATPara para, int limitIndex, bool b, short language, string sn)
            : base(language, sn)
        {
            InitializeComponent();
            limitindex = limitIndex;
            Text = "Limit " + (limitIndex + 1) + " Edit";
            ParaUpdate(para);
            GetDPI dpi = new GetDPI();
            this.Top = Mainfrm.height + (int)(dpi.Width * 0.548);
            this.Left = Mainfrm.width - this.Width - 12;
            dpi.Dispose();
        }

        protected override void OnClosed(EventArgs e)
        {
            catlimiteditfrm = null;
            base.OnClosed(e);
        }

        public static CatLimitEdit Instance(HY_CATPara para, int limitIndex, bool b, short language, string sn)
        {
            if (catlimiteditfrm == null)
                catlimiteditfrm = new CatLimitEdit(para, limitIndex, b, language, sn);
            else
                catlimiteditfrm.Activate();
            return catlimiteditfrm;
        }

        protected override void ParaUpdate(Parameters pm)
        {
            HY_CATPara para = (HY_CATPara)pm;
            if (edited || para.Limit[limitindex].point == null) return;
            points = para.Limit[limitindex].point.ToList();
            ShowPoints();
        }

        private void ShowPoints()
        {
            listView1.Items.Clear();
            foreach (pointstruct p in points)
                listView1.Items.Add(new ListViewItem(new string[] { p.freq.ToString(), p.amp.ToString() }));
        }

        /// <summary>
        /// Adds the point in the entry fields, or changes the value of the point at that
        /// frequency; an invalid entry is refused with InputCheck's message.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            double f = double.NaN, a = double.NaN;
            InputCheck.FrequencyCheck(ref f, txtFreq.Text, double.MaxValue, 0);
            if (double.IsNaN(f)) return;
            InputCheck.AmplitudeCheck(ref a, txtAmp.Text, double.MaxValue, double.MinValue);
            if (double.IsNaN(a)) return;
            points.RemoveAll(p => p.freq == f);
            points.Add(new pointstruct { freq = f, amp = a });
            points.Sort((p, q) => p.freq.CompareTo(q.freq));
            edited = true;
            ShowPoints();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            foreach (int i in listView1.SelectedIndices.Cast<int>().OrderByDescending(i => i))
                points.RemoveAt(i);
            edited = true;
            ShowPoints();
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listView1.SelectedIndices.Count != 1) return;
            txtFreq.Text = points[listView1.SelectedIndices[0]].freq.ToString();
            txtAmp.Text = points[listView1.SelectedIndices[0]].amp.ToString();
        }

        /// <summary>
        /// Sends the points as frequency, value pairs.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            MessageEvent.SettingEvent.Instance().SendMessage(":CALCulate:LLINe" + (limitindex + 1) + ":DATA "
                + string.Join(",", points.Select(p => p.freq.ToString("R", CultureInfo.InvariantCulture) + "," + p.amp.ToString("R", CultureInfo.InvariantCulture))));
            edited = false;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
