namespace VelsaRio
{
	partial class HYMonitor
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton9 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton10 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton11 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton12 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton13 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton14 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton16 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton17 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton18 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton19 = new System.Windows.Forms.ToolStripButton();
			this.tsbModePreset = new System.Windows.Forms.ToolStripButton();
			this.tsbSpectrogram = new System.Windows.Forms.ToolStripButton();
			this.tsbPlay = new System.Windows.Forms.ToolStripButton();
			this.tsbtomonitor = new System.Windows.Forms.ToolStripButton();
			this.tsbAddNote = new System.Windows.Forms.ToolStripButton();
			this.tsbStartLog = new System.Windows.Forms.ToolStripButton();
			this.tsbStopLog = new System.Windows.Forms.ToolStripButton();
			this.toolStripReport = new System.Windows.Forms.ToolStripButton();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.keyPadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.freqSpanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.amplitudeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewTraceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.modeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.bWAvgToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.detDisplayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.measureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sweepTrigToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.markerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.limitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.systemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.peakSearchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.filePrintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.qSaveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.captureTraceForAnalysisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyTracesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pasteTracesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.printDocument1 = new System.Drawing.Printing.PrintDocument();
			this.printDialog1 = new System.Windows.Forms.PrintDialog();
			this.toolStrip1.SuspendLayout();
			this.contextMenuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripButton1,
			this.toolStripButton2,
			this.toolStripButton3,
			this.toolStripButton4,
			this.toolStripButton5,
			this.toolStripButton9,
			this.toolStripButton10,
			this.toolStripButton11,
			this.toolStripButton12,
			this.toolStripButton13,
			this.toolStripButton14,
			this.toolStripButton16,
			this.toolStripButton17,
			this.toolStripButton18,
			this.toolStripButton19,
			this.tsbModePreset,
			this.tsbSpectrogram,
			this.tsbPlay,
			this.tsbtomonitor,
			this.tsbAddNote,
			this.tsbStartLog,
			this.tsbStopLog,
			this.toolStripReport});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(760, 25);
			this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
			this.toolStrip1.TabIndex = 0;
			// 
			// toolStripButton1
			// 
			this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton1.Name = "toolStripButton1";
			this.toolStripButton1.Text = "Freq";
			// 
			// toolStripButton2
			// 
			this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton2.Name = "toolStripButton2";
			this.toolStripButton2.Text = "Span";
			// 
			// toolStripButton3
			// 
			this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton3.Name = "toolStripButton3";
			this.toolStripButton3.Text = "Ampt";
			// 
			// toolStripButton4
			// 
			this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton4.Name = "toolStripButton4";
			this.toolStripButton4.Text = "BW";
			// 
			// toolStripButton5
			// 
			this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton5.Name = "toolStripButton5";
			this.toolStripButton5.Text = "Sweep";
			// 
			// toolStripButton9
			// 
			this.toolStripButton9.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton9.Name = "toolStripButton9";
			this.toolStripButton9.Text = "Trace";
			// 
			// toolStripButton10
			// 
			this.toolStripButton10.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton10.Name = "toolStripButton10";
			this.toolStripButton10.Text = "Marker";
			// 
			// toolStripButton11
			// 
			this.toolStripButton11.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton11.Name = "toolStripButton11";
			this.toolStripButton11.Text = "Peak";
			// 
			// toolStripButton12
			// 
			this.toolStripButton12.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton12.Name = "toolStripButton12";
			this.toolStripButton12.Text = "Limit";
			// 
			// toolStripButton13
			// 
			this.toolStripButton13.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton13.Name = "toolStripButton13";
			this.toolStripButton13.Text = "Meas";
			// 
			// toolStripButton14
			// 
			this.toolStripButton14.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton14.Name = "toolStripButton14";
			this.toolStripButton14.Text = "Display";
			// 
			// toolStripButton16
			// 
			this.toolStripButton16.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton16.Name = "toolStripButton16";
			this.toolStripButton16.Text = "Mode";
			// 
			// toolStripButton17
			// 
			this.toolStripButton17.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton17.Name = "toolStripButton17";
			this.toolStripButton17.Text = "Sys";
			// 
			// toolStripButton18
			// 
			this.toolStripButton18.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton18.Name = "toolStripButton18";
			this.toolStripButton18.Text = "File";
			// 
			// toolStripButton19
			// 
			this.toolStripButton19.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton19.Name = "toolStripButton19";
			this.toolStripButton19.Text = "QSave";
			// 
			// tsbModePreset
			// 
			this.tsbModePreset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsbModePreset.Name = "tsbModePreset";
			this.tsbModePreset.Text = "Preset";
			// 
			// tsbSpectrogram
			// 
			this.tsbSpectrogram.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsbSpectrogram.Name = "tsbSpectrogram";
			this.tsbSpectrogram.Text = "Waterfall";
			// 
			// tsbPlay
			// 
			this.tsbPlay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsbPlay.Name = "tsbPlay";
			this.tsbPlay.Text = "Play";
			// 
			// tsbtomonitor
			// 
			this.tsbtomonitor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsbtomonitor.Name = "tsbtomonitor";
			this.tsbtomonitor.Text = "Monitor";
			// 
			// tsbAddNote
			// 
			this.tsbAddNote.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsbAddNote.Name = "tsbAddNote";
			this.tsbAddNote.Text = "Add Note";
			// 
			// tsbStartLog
			// 
			this.tsbStartLog.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsbStartLog.Name = "tsbStartLog";
			this.tsbStartLog.Text = "Start Log";
			// 
			// tsbStopLog
			// 
			this.tsbStopLog.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsbStopLog.Name = "tsbStopLog";
			this.tsbStopLog.Text = "Stop Log";
			// 
			// toolStripReport
			// 
			this.toolStripReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripReport.Name = "toolStripReport";
			this.toolStripReport.Text = "Report";
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.keyPadToolStripMenuItem,
			this.freqSpanToolStripMenuItem,
			this.amplitudeToolStripMenuItem,
			this.viewTraceToolStripMenuItem,
			this.modeToolStripMenuItem,
			this.bWAvgToolStripMenuItem,
			this.detDisplayToolStripMenuItem,
			this.measureToolStripMenuItem,
			this.sweepTrigToolStripMenuItem,
			this.markerToolStripMenuItem,
			this.toolStripSeparator1,
			this.limitToolStripMenuItem,
			this.systemToolStripMenuItem,
			this.peakSearchToolStripMenuItem,
			this.toolStripSeparator2,
			this.filePrintToolStripMenuItem,
			this.qSaveToolStripMenuItem,
			this.captureTraceForAnalysisToolStripMenuItem,
			this.copyTracesToolStripMenuItem,
			this.pasteTracesToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			// 
			// keyPadToolStripMenuItem
			// 
			this.keyPadToolStripMenuItem.Name = "keyPadToolStripMenuItem";
			this.keyPadToolStripMenuItem.Text = "Key Pad";
			// 
			// freqSpanToolStripMenuItem
			// 
			this.freqSpanToolStripMenuItem.Name = "freqSpanToolStripMenuItem";
			this.freqSpanToolStripMenuItem.Text = "Freq/Span";
			// 
			// amplitudeToolStripMenuItem
			// 
			this.amplitudeToolStripMenuItem.Name = "amplitudeToolStripMenuItem";
			this.amplitudeToolStripMenuItem.Text = "Amplitude";
			// 
			// viewTraceToolStripMenuItem
			// 
			this.viewTraceToolStripMenuItem.Name = "viewTraceToolStripMenuItem";
			this.viewTraceToolStripMenuItem.Text = "View/Trace";
			// 
			// modeToolStripMenuItem
			// 
			this.modeToolStripMenuItem.Name = "modeToolStripMenuItem";
			this.modeToolStripMenuItem.Text = "Mode";
			// 
			// bWAvgToolStripMenuItem
			// 
			this.bWAvgToolStripMenuItem.Name = "bWAvgToolStripMenuItem";
			this.bWAvgToolStripMenuItem.Text = "BW/Avg";
			// 
			// detDisplayToolStripMenuItem
			// 
			this.detDisplayToolStripMenuItem.Name = "detDisplayToolStripMenuItem";
			this.detDisplayToolStripMenuItem.Text = "Det/Display";
			// 
			// measureToolStripMenuItem
			// 
			this.measureToolStripMenuItem.Name = "measureToolStripMenuItem";
			this.measureToolStripMenuItem.Text = "Measure";
			// 
			// sweepTrigToolStripMenuItem
			// 
			this.sweepTrigToolStripMenuItem.Name = "sweepTrigToolStripMenuItem";
			this.sweepTrigToolStripMenuItem.Text = "Sweep/Trig";
			// 
			// markerToolStripMenuItem
			// 
			this.markerToolStripMenuItem.Name = "markerToolStripMenuItem";
			this.markerToolStripMenuItem.Text = "Marker";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			// 
			// limitToolStripMenuItem
			// 
			this.limitToolStripMenuItem.Name = "limitToolStripMenuItem";
			this.limitToolStripMenuItem.Text = "Limit";
			// 
			// systemToolStripMenuItem
			// 
			this.systemToolStripMenuItem.Name = "systemToolStripMenuItem";
			this.systemToolStripMenuItem.Text = "System";
			// 
			// peakSearchToolStripMenuItem
			// 
			this.peakSearchToolStripMenuItem.Name = "peakSearchToolStripMenuItem";
			this.peakSearchToolStripMenuItem.Text = "Peak Search";
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			// 
			// filePrintToolStripMenuItem
			// 
			this.filePrintToolStripMenuItem.Name = "filePrintToolStripMenuItem";
			this.filePrintToolStripMenuItem.Text = "File/Print";
			// 
			// qSaveToolStripMenuItem
			// 
			this.qSaveToolStripMenuItem.Name = "qSaveToolStripMenuItem";
			this.qSaveToolStripMenuItem.Text = "Quick Save";
			// 
			// captureTraceForAnalysisToolStripMenuItem
			// 
			this.captureTraceForAnalysisToolStripMenuItem.Name = "captureTraceForAnalysisToolStripMenuItem";
			this.captureTraceForAnalysisToolStripMenuItem.Text = "Capture Trace for Analysis";
			// 
			// copyTracesToolStripMenuItem
			// 
			this.copyTracesToolStripMenuItem.Name = "copyTracesToolStripMenuItem";
			this.copyTracesToolStripMenuItem.Text = "Copy Traces";
			// 
			// pasteTracesToolStripMenuItem
			// 
			this.pasteTracesToolStripMenuItem.Name = "pasteTracesToolStripMenuItem";
			this.pasteTracesToolStripMenuItem.Text = "Paste Traces";
			this.keyPadToolStripMenuItem.Click += new System.EventHandler(this.keyPadToolStripMenuItem_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Black;
			this.pictureBox1.ContextMenuStrip = this.contextMenuStrip1;
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabIndex = 1;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
			this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
			this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
			this.pictureBox1.Resize += new System.EventHandler(this.pictureBox1_Resize);
			// 
			// timer1
			// 
			this.timer1.Interval = 500;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// printDocument1
			// 
			this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
			// 
			// printDialog1
			// 
			this.printDialog1.UseEXDialog = true;
			// 
			// HYMonitor
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(760, 480);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.toolStrip1);
			this.Name = "HYMonitor";
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.contextMenuStrip1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Timer timer1;
		private System.Drawing.Printing.PrintDocument printDocument1;
		private System.Windows.Forms.PrintDialog printDialog1;
		internal System.Windows.Forms.ToolStripButton toolStripButton1;
		internal System.Windows.Forms.ToolStripButton toolStripButton2;
		internal System.Windows.Forms.ToolStripButton toolStripButton3;
		internal System.Windows.Forms.ToolStripButton toolStripButton4;
		internal System.Windows.Forms.ToolStripButton toolStripButton5;
		internal System.Windows.Forms.ToolStripButton toolStripButton9;
		internal System.Windows.Forms.ToolStripButton toolStripButton10;
		internal System.Windows.Forms.ToolStripButton toolStripButton11;
		internal System.Windows.Forms.ToolStripButton toolStripButton12;
		internal System.Windows.Forms.ToolStripButton toolStripButton13;
		internal System.Windows.Forms.ToolStripButton toolStripButton14;
		internal System.Windows.Forms.ToolStripButton toolStripButton16;
		internal System.Windows.Forms.ToolStripButton toolStripButton17;
		internal System.Windows.Forms.ToolStripButton toolStripButton18;
		internal System.Windows.Forms.ToolStripButton toolStripButton19;
		internal System.Windows.Forms.ToolStripButton tsbModePreset;
		internal System.Windows.Forms.ToolStripButton tsbSpectrogram;
		internal System.Windows.Forms.ToolStripButton tsbPlay;
		internal System.Windows.Forms.ToolStripButton tsbtomonitor;
		internal System.Windows.Forms.ToolStripButton tsbAddNote;
		internal System.Windows.Forms.ToolStripButton tsbStartLog;
		internal System.Windows.Forms.ToolStripButton tsbStopLog;
		internal System.Windows.Forms.ToolStripButton toolStripReport;
		internal System.Windows.Forms.ToolStripMenuItem keyPadToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem freqSpanToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem amplitudeToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem viewTraceToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem modeToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem bWAvgToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem detDisplayToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem measureToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem sweepTrigToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem markerToolStripMenuItem;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		internal System.Windows.Forms.ToolStripMenuItem limitToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem systemToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem peakSearchToolStripMenuItem;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		internal System.Windows.Forms.ToolStripMenuItem filePrintToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem qSaveToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem captureTraceForAnalysisToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem copyTracesToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem pasteTracesToolStripMenuItem;
	}
}
