namespace VelsaRio
{
	partial class HYMonitor
	{
		internal System.Windows.Forms.ToolStripMenuItem captureTraceForAnalysisToolStripMenuItem;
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
		internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
		internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
		internal System.Windows.Forms.ToolStripMenuItem filePrintToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem peakSearchToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem qSaveToolStripMenuItem;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		internal System.Windows.Forms.ToolStripButton tsbSpectrogram;
		internal System.Windows.Forms.ToolStripButton tsbPlay;
		internal System.Windows.Forms.ToolStripButton tsbtomonitor;
		internal System.Windows.Forms.ToolStripButton tsbAddNote;
		internal System.Windows.Forms.ToolStripButton tsbStartLog;
		internal System.Windows.Forms.ToolStripButton tsbStopLog;
		internal System.Windows.Forms.ToolStripButton toolStripReport;
		internal System.Windows.Forms.ToolStripMenuItem copyTracesToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem pasteTracesToolStripMenuItem;
	}
}
