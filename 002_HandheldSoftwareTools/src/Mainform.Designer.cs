namespace Handheld_Software_Tools
{
    partial class Mainform
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Mainform));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recentFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.saveToDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToDatabaseAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exportTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printHeaderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyPlotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.propertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.headerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.displayModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.limitScaleUnitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.markersPageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.traceInformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.traceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.markerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.marker1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.marker2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.marker3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.marker4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.marker5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.marker6ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.markerToPeakToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.peakMarker1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.peakMarker2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.peakMarker3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.peakMarker4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.peakMarker5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.peakMarker6ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.markerToValleyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.valleyMarker1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.valleyMarker2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.valleyMarker3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.valleyMarker4ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.valleyMarker5ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.valleyMarker6ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.limit1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.limit2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.multiLimitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.undoZoomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.plotOverlayingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.undoOverlayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.smithChartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.distanceToFaultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.captureCurrentTraceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.captureTraceAutoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopAutoCaptureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uploadPlotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.storedTracesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.measurementCalculatorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cableEditorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.antennaEditorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.waveGuideEditorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataConversionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cascadeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tileHorizontalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tileVerticalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolstrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbOpen = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.tsbPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbCapture = new System.Windows.Forms.ToolStripButton();
            this.tsbCopy = new System.Windows.Forms.ToolStripButton();
            this.tsbMouseFunction = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbCalculator = new System.Windows.Forms.ToolStripButton();
            this.statusstrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.autoCaptureTimer = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.toolstrip1.SuspendLayout();
            this.statusstrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.traceToolStripMenuItem,
            this.deviceToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.windowToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.MdiWindowListItem = this.windowToolStripMenuItem;
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1016, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.recentFilesToolStripMenuItem,
            this.toolStripSeparator1,
            this.saveToDatabaseToolStripMenuItem,
            this.saveToDatabaseAsToolStripMenuItem,
            this.openDatabaseToolStripMenuItem,
            this.toolStripSeparator2,
            this.exportTextToolStripMenuItem,
            this.exportImageToolStripMenuItem,
            this.toolStripSeparator3,
            this.printToolStripMenuItem,
            this.printHeaderToolStripMenuItem,
            this.toolStripSeparator4,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "&File";
            this.fileToolStripMenuItem.DropDownOpening += new System.EventHandler(this.fileToolStripMenuItem_DropDownOpening);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.openToolStripMenuItem.Text = "&Open...";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveToolStripMenuItem.Text = "&Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Text = "Save &As...";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // recentFilesToolStripMenuItem
            // 
            this.recentFilesToolStripMenuItem.Name = "recentFilesToolStripMenuItem";
            this.recentFilesToolStripMenuItem.Text = "Recent &Files";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // saveToDatabaseToolStripMenuItem
            // 
            this.saveToDatabaseToolStripMenuItem.Name = "saveToDatabaseToolStripMenuItem";
            this.saveToDatabaseToolStripMenuItem.Text = "Save to &Database";
            this.saveToDatabaseToolStripMenuItem.Click += new System.EventHandler(this.saveToDatabaseToolStripMenuItem_Click);
            // 
            // saveToDatabaseAsToolStripMenuItem
            // 
            this.saveToDatabaseAsToolStripMenuItem.Name = "saveToDatabaseAsToolStripMenuItem";
            this.saveToDatabaseAsToolStripMenuItem.Text = "Save to Database As...";
            this.saveToDatabaseAsToolStripMenuItem.Click += new System.EventHandler(this.saveToDatabaseAsToolStripMenuItem_Click);
            // 
            // openDatabaseToolStripMenuItem
            // 
            this.openDatabaseToolStripMenuItem.Name = "openDatabaseToolStripMenuItem";
            this.openDatabaseToolStripMenuItem.Text = "Open Data&base...";
            this.openDatabaseToolStripMenuItem.Click += new System.EventHandler(this.openDatabaseToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // exportTextToolStripMenuItem
            // 
            this.exportTextToolStripMenuItem.Name = "exportTextToolStripMenuItem";
            this.exportTextToolStripMenuItem.Text = "Export as &Text...";
            this.exportTextToolStripMenuItem.Click += new System.EventHandler(this.exportTextToolStripMenuItem_Click);
            // 
            // exportImageToolStripMenuItem
            // 
            this.exportImageToolStripMenuItem.Name = "exportImageToolStripMenuItem";
            this.exportImageToolStripMenuItem.Text = "Export as &Image...";
            this.exportImageToolStripMenuItem.Click += new System.EventHandler(this.exportImageToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.printToolStripMenuItem.Text = "&Print...";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // printHeaderToolStripMenuItem
            // 
            this.printHeaderToolStripMenuItem.Name = "printHeaderToolStripMenuItem";
            this.printHeaderToolStripMenuItem.Text = "Print &Header...";
            this.printHeaderToolStripMenuItem.Click += new System.EventHandler(this.printHeaderToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyPlotToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Text = "&Edit";
            // 
            // copyPlotToolStripMenuItem
            // 
            this.copyPlotToolStripMenuItem.Name = "copyPlotToolStripMenuItem";
            this.copyPlotToolStripMenuItem.Text = "&Copy Plot";
            this.copyPlotToolStripMenuItem.Click += new System.EventHandler(this.copyPlotToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolBarToolStripMenuItem,
            this.statusBarToolStripMenuItem,
            this.toolStripSeparator5,
            this.propertiesToolStripMenuItem,
            this.traceInformationToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Text = "&View";
            // 
            // toolBarToolStripMenuItem
            // 
            this.toolBarToolStripMenuItem.Name = "toolBarToolStripMenuItem";
            this.toolBarToolStripMenuItem.Text = "&Tool Bar";
            this.toolBarToolStripMenuItem.Checked = true;
            this.toolBarToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolBarToolStripMenuItem.Click += new System.EventHandler(this.toolBarToolStripMenuItem_Click);
            // 
            // statusBarToolStripMenuItem
            // 
            this.statusBarToolStripMenuItem.Name = "statusBarToolStripMenuItem";
            this.statusBarToolStripMenuItem.Text = "&Status Bar";
            this.statusBarToolStripMenuItem.Checked = true;
            this.statusBarToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.statusBarToolStripMenuItem.Click += new System.EventHandler(this.statusBarToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // propertiesToolStripMenuItem
            // 
            this.propertiesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.headerToolStripMenuItem,
            this.displayModeToolStripMenuItem,
            this.limitScaleUnitToolStripMenuItem,
            this.markersPageToolStripMenuItem});
            this.propertiesToolStripMenuItem.Name = "propertiesToolStripMenuItem";
            this.propertiesToolStripMenuItem.Text = "&Properties";
            // 
            // headerToolStripMenuItem
            // 
            this.headerToolStripMenuItem.Name = "headerToolStripMenuItem";
            this.headerToolStripMenuItem.Text = "&Header...";
            this.headerToolStripMenuItem.Click += new System.EventHandler(this.propertiesPageToolStripMenuItem_Click);
            // 
            // displayModeToolStripMenuItem
            // 
            this.displayModeToolStripMenuItem.Name = "displayModeToolStripMenuItem";
            this.displayModeToolStripMenuItem.Text = "&Display Mode...";
            this.displayModeToolStripMenuItem.Click += new System.EventHandler(this.propertiesPageToolStripMenuItem_Click);
            // 
            // limitScaleUnitToolStripMenuItem
            // 
            this.limitScaleUnitToolStripMenuItem.Name = "limitScaleUnitToolStripMenuItem";
            this.limitScaleUnitToolStripMenuItem.Text = "&Limit/Scale/Unit...";
            this.limitScaleUnitToolStripMenuItem.Click += new System.EventHandler(this.propertiesPageToolStripMenuItem_Click);
            // 
            // markersPageToolStripMenuItem
            // 
            this.markersPageToolStripMenuItem.Name = "markersPageToolStripMenuItem";
            this.markersPageToolStripMenuItem.Text = "&Markers...";
            this.markersPageToolStripMenuItem.Click += new System.EventHandler(this.propertiesPageToolStripMenuItem_Click);
            // 
            // traceInformationToolStripMenuItem
            // 
            this.traceInformationToolStripMenuItem.Name = "traceInformationToolStripMenuItem";
            this.traceInformationToolStripMenuItem.Text = "Trace &Information...";
            this.traceInformationToolStripMenuItem.Click += new System.EventHandler(this.traceInformationToolStripMenuItem_Click);
            // 
            // traceToolStripMenuItem
            // 
            this.traceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.markerToolStripMenuItem,
            this.markerToPeakToolStripMenuItem,
            this.markerToValleyToolStripMenuItem,
            this.limit1ToolStripMenuItem,
            this.limit2ToolStripMenuItem,
            this.multiLimitToolStripMenuItem,
            this.toolStripSeparator6,
            this.undoZoomToolStripMenuItem,
            this.plotOverlayingToolStripMenuItem,
            this.undoOverlayToolStripMenuItem,
            this.toolStripSeparator7,
            this.smithChartToolStripMenuItem,
            this.distanceToFaultToolStripMenuItem});
            this.traceToolStripMenuItem.Name = "traceToolStripMenuItem";
            this.traceToolStripMenuItem.Text = "&Trace";
            // 
            // markerToolStripMenuItem
            // 
            this.markerToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.marker1ToolStripMenuItem,
            this.marker2ToolStripMenuItem,
            this.marker3ToolStripMenuItem,
            this.marker4ToolStripMenuItem,
            this.marker5ToolStripMenuItem,
            this.marker6ToolStripMenuItem});
            this.markerToolStripMenuItem.Name = "markerToolStripMenuItem";
            this.markerToolStripMenuItem.Text = "&Marker";
            // 
            // marker1ToolStripMenuItem
            // 
            this.marker1ToolStripMenuItem.Name = "marker1ToolStripMenuItem";
            this.marker1ToolStripMenuItem.Text = "Marker &1";
            this.marker1ToolStripMenuItem.Click += new System.EventHandler(this.markerToolStripMenuItem_Click);
            // 
            // marker2ToolStripMenuItem
            // 
            this.marker2ToolStripMenuItem.Name = "marker2ToolStripMenuItem";
            this.marker2ToolStripMenuItem.Text = "Marker &2";
            this.marker2ToolStripMenuItem.Click += new System.EventHandler(this.markerToolStripMenuItem_Click);
            // 
            // marker3ToolStripMenuItem
            // 
            this.marker3ToolStripMenuItem.Name = "marker3ToolStripMenuItem";
            this.marker3ToolStripMenuItem.Text = "Marker &3";
            this.marker3ToolStripMenuItem.Click += new System.EventHandler(this.markerToolStripMenuItem_Click);
            // 
            // marker4ToolStripMenuItem
            // 
            this.marker4ToolStripMenuItem.Name = "marker4ToolStripMenuItem";
            this.marker4ToolStripMenuItem.Text = "Marker &4";
            this.marker4ToolStripMenuItem.Click += new System.EventHandler(this.markerToolStripMenuItem_Click);
            // 
            // marker5ToolStripMenuItem
            // 
            this.marker5ToolStripMenuItem.Name = "marker5ToolStripMenuItem";
            this.marker5ToolStripMenuItem.Text = "Marker &5";
            this.marker5ToolStripMenuItem.Click += new System.EventHandler(this.markerToolStripMenuItem_Click);
            // 
            // marker6ToolStripMenuItem
            // 
            this.marker6ToolStripMenuItem.Name = "marker6ToolStripMenuItem";
            this.marker6ToolStripMenuItem.Text = "Marker &6";
            this.marker6ToolStripMenuItem.Click += new System.EventHandler(this.markerToolStripMenuItem_Click);
            // 
            // markerToPeakToolStripMenuItem
            // 
            this.markerToPeakToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.peakMarker1ToolStripMenuItem,
            this.peakMarker2ToolStripMenuItem,
            this.peakMarker3ToolStripMenuItem,
            this.peakMarker4ToolStripMenuItem,
            this.peakMarker5ToolStripMenuItem,
            this.peakMarker6ToolStripMenuItem});
            this.markerToPeakToolStripMenuItem.Name = "markerToPeakToolStripMenuItem";
            this.markerToPeakToolStripMenuItem.Text = "Marker to &Peak";
            // 
            // peakMarker1ToolStripMenuItem
            // 
            this.peakMarker1ToolStripMenuItem.Name = "peakMarker1ToolStripMenuItem";
            this.peakMarker1ToolStripMenuItem.Text = "Marker &1";
            this.peakMarker1ToolStripMenuItem.Click += new System.EventHandler(this.markerToPeakToolStripMenuItem_Click);
            // 
            // peakMarker2ToolStripMenuItem
            // 
            this.peakMarker2ToolStripMenuItem.Name = "peakMarker2ToolStripMenuItem";
            this.peakMarker2ToolStripMenuItem.Text = "Marker &2";
            this.peakMarker2ToolStripMenuItem.Click += new System.EventHandler(this.markerToPeakToolStripMenuItem_Click);
            // 
            // peakMarker3ToolStripMenuItem
            // 
            this.peakMarker3ToolStripMenuItem.Name = "peakMarker3ToolStripMenuItem";
            this.peakMarker3ToolStripMenuItem.Text = "Marker &3";
            this.peakMarker3ToolStripMenuItem.Click += new System.EventHandler(this.markerToPeakToolStripMenuItem_Click);
            // 
            // peakMarker4ToolStripMenuItem
            // 
            this.peakMarker4ToolStripMenuItem.Name = "peakMarker4ToolStripMenuItem";
            this.peakMarker4ToolStripMenuItem.Text = "Marker &4";
            this.peakMarker4ToolStripMenuItem.Click += new System.EventHandler(this.markerToPeakToolStripMenuItem_Click);
            // 
            // peakMarker5ToolStripMenuItem
            // 
            this.peakMarker5ToolStripMenuItem.Name = "peakMarker5ToolStripMenuItem";
            this.peakMarker5ToolStripMenuItem.Text = "Marker &5";
            this.peakMarker5ToolStripMenuItem.Click += new System.EventHandler(this.markerToPeakToolStripMenuItem_Click);
            // 
            // peakMarker6ToolStripMenuItem
            // 
            this.peakMarker6ToolStripMenuItem.Name = "peakMarker6ToolStripMenuItem";
            this.peakMarker6ToolStripMenuItem.Text = "Marker &6";
            this.peakMarker6ToolStripMenuItem.Click += new System.EventHandler(this.markerToPeakToolStripMenuItem_Click);
            // 
            // markerToValleyToolStripMenuItem
            // 
            this.markerToValleyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.valleyMarker1ToolStripMenuItem,
            this.valleyMarker2ToolStripMenuItem,
            this.valleyMarker3ToolStripMenuItem,
            this.valleyMarker4ToolStripMenuItem,
            this.valleyMarker5ToolStripMenuItem,
            this.valleyMarker6ToolStripMenuItem});
            this.markerToValleyToolStripMenuItem.Name = "markerToValleyToolStripMenuItem";
            this.markerToValleyToolStripMenuItem.Text = "Marker to &Valley";
            // 
            // valleyMarker1ToolStripMenuItem
            // 
            this.valleyMarker1ToolStripMenuItem.Name = "valleyMarker1ToolStripMenuItem";
            this.valleyMarker1ToolStripMenuItem.Text = "Marker &1";
            this.valleyMarker1ToolStripMenuItem.Click += new System.EventHandler(this.markerToValleyToolStripMenuItem_Click);
            // 
            // valleyMarker2ToolStripMenuItem
            // 
            this.valleyMarker2ToolStripMenuItem.Name = "valleyMarker2ToolStripMenuItem";
            this.valleyMarker2ToolStripMenuItem.Text = "Marker &2";
            this.valleyMarker2ToolStripMenuItem.Click += new System.EventHandler(this.markerToValleyToolStripMenuItem_Click);
            // 
            // valleyMarker3ToolStripMenuItem
            // 
            this.valleyMarker3ToolStripMenuItem.Name = "valleyMarker3ToolStripMenuItem";
            this.valleyMarker3ToolStripMenuItem.Text = "Marker &3";
            this.valleyMarker3ToolStripMenuItem.Click += new System.EventHandler(this.markerToValleyToolStripMenuItem_Click);
            // 
            // valleyMarker4ToolStripMenuItem
            // 
            this.valleyMarker4ToolStripMenuItem.Name = "valleyMarker4ToolStripMenuItem";
            this.valleyMarker4ToolStripMenuItem.Text = "Marker &4";
            this.valleyMarker4ToolStripMenuItem.Click += new System.EventHandler(this.markerToValleyToolStripMenuItem_Click);
            // 
            // valleyMarker5ToolStripMenuItem
            // 
            this.valleyMarker5ToolStripMenuItem.Name = "valleyMarker5ToolStripMenuItem";
            this.valleyMarker5ToolStripMenuItem.Text = "Marker &5";
            this.valleyMarker5ToolStripMenuItem.Click += new System.EventHandler(this.markerToValleyToolStripMenuItem_Click);
            // 
            // valleyMarker6ToolStripMenuItem
            // 
            this.valleyMarker6ToolStripMenuItem.Name = "valleyMarker6ToolStripMenuItem";
            this.valleyMarker6ToolStripMenuItem.Text = "Marker &6";
            this.valleyMarker6ToolStripMenuItem.Click += new System.EventHandler(this.markerToValleyToolStripMenuItem_Click);
            // 
            // limit1ToolStripMenuItem
            // 
            this.limit1ToolStripMenuItem.Name = "limit1ToolStripMenuItem";
            this.limit1ToolStripMenuItem.Text = "Limit &1";
            this.limit1ToolStripMenuItem.Click += new System.EventHandler(this.limitToolStripMenuItem_Click);
            // 
            // limit2ToolStripMenuItem
            // 
            this.limit2ToolStripMenuItem.Name = "limit2ToolStripMenuItem";
            this.limit2ToolStripMenuItem.Text = "Limit &2";
            this.limit2ToolStripMenuItem.Click += new System.EventHandler(this.limitToolStripMenuItem_Click);
            // 
            // multiLimitToolStripMenuItem
            // 
            this.multiLimitToolStripMenuItem.Name = "multiLimitToolStripMenuItem";
            this.multiLimitToolStripMenuItem.Text = "M&ulti-Limit";
            this.multiLimitToolStripMenuItem.Click += new System.EventHandler(this.limitToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            // 
            // undoZoomToolStripMenuItem
            // 
            this.undoZoomToolStripMenuItem.Name = "undoZoomToolStripMenuItem";
            this.undoZoomToolStripMenuItem.Text = "Undo &Zoom";
            this.undoZoomToolStripMenuItem.Click += new System.EventHandler(this.undoZoomToolStripMenuItem_Click);
            // 
            // plotOverlayingToolStripMenuItem
            // 
            this.plotOverlayingToolStripMenuItem.Name = "plotOverlayingToolStripMenuItem";
            this.plotOverlayingToolStripMenuItem.Text = "Plot &Overlaying";
            this.plotOverlayingToolStripMenuItem.Click += new System.EventHandler(this.plotOverlayingToolStripMenuItem_Click);
            // 
            // undoOverlayToolStripMenuItem
            // 
            this.undoOverlayToolStripMenuItem.Name = "undoOverlayToolStripMenuItem";
            this.undoOverlayToolStripMenuItem.Text = "&Undo Overlay";
            this.undoOverlayToolStripMenuItem.Click += new System.EventHandler(this.undoOverlayToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            // 
            // smithChartToolStripMenuItem
            // 
            this.smithChartToolStripMenuItem.Name = "smithChartToolStripMenuItem";
            this.smithChartToolStripMenuItem.Text = "&Smith Chart";
            this.smithChartToolStripMenuItem.Click += new System.EventHandler(this.smithChartToolStripMenuItem_Click);
            // 
            // distanceToFaultToolStripMenuItem
            // 
            this.distanceToFaultToolStripMenuItem.Name = "distanceToFaultToolStripMenuItem";
            this.distanceToFaultToolStripMenuItem.Text = "&Distance to Fault...";
            this.distanceToFaultToolStripMenuItem.Click += new System.EventHandler(this.distanceToFaultToolStripMenuItem_Click);
            // 
            // deviceToolStripMenuItem
            // 
            this.deviceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.captureCurrentTraceToolStripMenuItem,
            this.captureTraceAutoToolStripMenuItem,
            this.stopAutoCaptureToolStripMenuItem,
            this.uploadPlotToolStripMenuItem,
            this.storedTracesToolStripMenuItem});
            this.deviceToolStripMenuItem.Name = "deviceToolStripMenuItem";
            this.deviceToolStripMenuItem.Text = "&Device";
            // 
            // captureCurrentTraceToolStripMenuItem
            // 
            this.captureCurrentTraceToolStripMenuItem.Name = "captureCurrentTraceToolStripMenuItem";
            this.captureCurrentTraceToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F5)));
            this.captureCurrentTraceToolStripMenuItem.Text = "&Capture Current Trace";
            this.captureCurrentTraceToolStripMenuItem.Click += new System.EventHandler(this.captureCurrentTraceToolStripMenuItem_Click);
            // 
            // captureTraceAutoToolStripMenuItem
            // 
            this.captureTraceAutoToolStripMenuItem.Name = "captureTraceAutoToolStripMenuItem";
            this.captureTraceAutoToolStripMenuItem.Text = "&Auto Capture...";
            this.captureTraceAutoToolStripMenuItem.Click += new System.EventHandler(this.captureTraceAutoToolStripMenuItem_Click);
            // 
            // stopAutoCaptureToolStripMenuItem
            // 
            this.stopAutoCaptureToolStripMenuItem.Enabled = false;
            this.stopAutoCaptureToolStripMenuItem.Name = "stopAutoCaptureToolStripMenuItem";
            this.stopAutoCaptureToolStripMenuItem.Text = "S&top Auto Capture";
            this.stopAutoCaptureToolStripMenuItem.Click += new System.EventHandler(this.stopAutoCaptureToolStripMenuItem_Click);
            // 
            // uploadPlotToolStripMenuItem
            // 
            this.uploadPlotToolStripMenuItem.Name = "uploadPlotToolStripMenuItem";
            this.uploadPlotToolStripMenuItem.Text = "&Upload Plot";
            this.uploadPlotToolStripMenuItem.Click += new System.EventHandler(this.uploadPlotToolStripMenuItem_Click);
            // 
            // storedTracesToolStripMenuItem
            // 
            this.storedTracesToolStripMenuItem.Name = "storedTracesToolStripMenuItem";
            this.storedTracesToolStripMenuItem.Text = "&Stored Traces...";
            this.storedTracesToolStripMenuItem.Click += new System.EventHandler(this.storedTracesToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.measurementCalculatorToolStripMenuItem,
            this.cableEditorToolStripMenuItem,
            this.antennaEditorToolStripMenuItem,
            this.waveGuideEditorToolStripMenuItem,
            this.dataConversionToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Text = "T&ools";
            // 
            // measurementCalculatorToolStripMenuItem
            // 
            this.measurementCalculatorToolStripMenuItem.Name = "measurementCalculatorToolStripMenuItem";
            this.measurementCalculatorToolStripMenuItem.Text = "&Measurement Calculator";
            this.measurementCalculatorToolStripMenuItem.Click += new System.EventHandler(this.measurementCalculatorToolStripMenuItem_Click);
            // 
            // cableEditorToolStripMenuItem
            // 
            this.cableEditorToolStripMenuItem.Name = "cableEditorToolStripMenuItem";
            this.cableEditorToolStripMenuItem.Text = "&Cable Editor";
            this.cableEditorToolStripMenuItem.Click += new System.EventHandler(this.cableEditorToolStripMenuItem_Click);
            // 
            // antennaEditorToolStripMenuItem
            // 
            this.antennaEditorToolStripMenuItem.Name = "antennaEditorToolStripMenuItem";
            this.antennaEditorToolStripMenuItem.Text = "&Antenna Editor";
            this.antennaEditorToolStripMenuItem.Click += new System.EventHandler(this.antennaEditorToolStripMenuItem_Click);
            // 
            // waveGuideEditorToolStripMenuItem
            // 
            this.waveGuideEditorToolStripMenuItem.Name = "waveGuideEditorToolStripMenuItem";
            this.waveGuideEditorToolStripMenuItem.Text = "&Waveguide Editor";
            this.waveGuideEditorToolStripMenuItem.Click += new System.EventHandler(this.waveGuideEditorToolStripMenuItem_Click);
            // 
            // dataConversionToolStripMenuItem
            // 
            this.dataConversionToolStripMenuItem.Name = "dataConversionToolStripMenuItem";
            this.dataConversionToolStripMenuItem.Text = "&Data Conversion...";
            this.dataConversionToolStripMenuItem.Click += new System.EventHandler(this.dataConversionToolStripMenuItem_Click);
            // 
            // windowToolStripMenuItem
            // 
            this.windowToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cascadeToolStripMenuItem,
            this.tileHorizontalToolStripMenuItem,
            this.tileVerticalToolStripMenuItem});
            this.windowToolStripMenuItem.Name = "windowToolStripMenuItem";
            this.windowToolStripMenuItem.Text = "&Window";
            // 
            // cascadeToolStripMenuItem
            // 
            this.cascadeToolStripMenuItem.Name = "cascadeToolStripMenuItem";
            this.cascadeToolStripMenuItem.Text = "&Cascade";
            this.cascadeToolStripMenuItem.Click += new System.EventHandler(this.cascadeToolStripMenuItem_Click);
            // 
            // tileHorizontalToolStripMenuItem
            // 
            this.tileHorizontalToolStripMenuItem.Name = "tileHorizontalToolStripMenuItem";
            this.tileHorizontalToolStripMenuItem.Text = "Tile &Horizontal";
            this.tileHorizontalToolStripMenuItem.Click += new System.EventHandler(this.tileHorizontalToolStripMenuItem_Click);
            // 
            // tileVerticalToolStripMenuItem
            // 
            this.tileVerticalToolStripMenuItem.Name = "tileVerticalToolStripMenuItem";
            this.tileVerticalToolStripMenuItem.Text = "Tile &Vertical";
            this.tileVerticalToolStripMenuItem.Click += new System.EventHandler(this.tileVerticalToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Text = "&About...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // toolstrip1
            // 
            this.toolstrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbOpen,
            this.tsbSave,
            this.tsbPrint,
            this.toolStripSeparator8,
            this.tsbCapture,
            this.tsbCopy,
            this.tsbMouseFunction,
            this.toolStripSeparator9,
            this.tsbCalculator});
            this.toolstrip1.Location = new System.Drawing.Point(0, 24);
            this.toolstrip1.Name = "toolstrip1";
            this.toolstrip1.Size = new System.Drawing.Size(1016, 25);
            this.toolstrip1.TabIndex = 1;
            this.toolstrip1.Text = "toolStrip1";
            // 
            // tsbOpen
            // 
            this.tsbOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbOpen.Image = ((System.Drawing.Image)(resources.GetObject("tsbOpen.Image")));
            this.tsbOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOpen.Name = "tsbOpen";
            this.tsbOpen.Size = new System.Drawing.Size(23, 22);
            this.tsbOpen.Text = "Open";
            this.tsbOpen.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // tsbSave
            // 
            this.tsbSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSave.Image = ((System.Drawing.Image)(resources.GetObject("tsbSave.Image")));
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(23, 22);
            this.tsbSave.Text = "Save";
            this.tsbSave.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // tsbPrint
            // 
            this.tsbPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPrint.Image = ((System.Drawing.Image)(resources.GetObject("tsbPrint.Image")));
            this.tsbPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPrint.Name = "tsbPrint";
            this.tsbPrint.Size = new System.Drawing.Size(23, 22);
            this.tsbPrint.Text = "Print";
            this.tsbPrint.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            // 
            // tsbCapture
            // 
            this.tsbCapture.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCapture.Image = ((System.Drawing.Image)(resources.GetObject("tsbCapture.Image")));
            this.tsbCapture.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCapture.Name = "tsbCapture";
            this.tsbCapture.Size = new System.Drawing.Size(23, 22);
            this.tsbCapture.Text = "Capture Current Trace";
            this.tsbCapture.Click += new System.EventHandler(this.captureCurrentTraceToolStripMenuItem_Click);
            // 
            // tsbCopy
            // 
            this.tsbCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCopy.Image = ((System.Drawing.Image)(resources.GetObject("tsbCopy.Image")));
            this.tsbCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCopy.Name = "tsbCopy";
            this.tsbCopy.Size = new System.Drawing.Size(23, 22);
            this.tsbCopy.Text = "Copy Plot";
            this.tsbCopy.Click += new System.EventHandler(this.copyPlotToolStripMenuItem_Click);
            // 
            // tsbMouseFunction
            // 
            this.tsbMouseFunction.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbMouseFunction.Image = ((System.Drawing.Image)(resources.GetObject("tsbMouseFunction.Image")));
            this.tsbMouseFunction.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMouseFunction.Name = "tsbMouseFunction";
            this.tsbMouseFunction.Size = new System.Drawing.Size(23, 22);
            this.tsbMouseFunction.Text = "Plot Overlaying";
            this.tsbMouseFunction.Click += new System.EventHandler(this.plotOverlayingToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            // 
            // tsbCalculator
            // 
            this.tsbCalculator.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCalculator.Image = ((System.Drawing.Image)(resources.GetObject("tsbCalculator.Image")));
            this.tsbCalculator.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCalculator.Name = "tsbCalculator";
            this.tsbCalculator.Size = new System.Drawing.Size(23, 22);
            this.tsbCalculator.Text = "Measurement Calculator";
            this.tsbCalculator.Click += new System.EventHandler(this.measurementCalculatorToolStripMenuItem_Click);
            // 
            // statusstrip1
            // 
            this.statusstrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2});
            this.statusstrip1.Location = new System.Drawing.Point(0, 708);
            this.statusstrip1.Name = "statusstrip1";
            this.statusstrip1.Size = new System.Drawing.Size(1016, 22);
            this.statusstrip1.TabIndex = 2;
            this.statusstrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(886, 17);
            this.toolStripStatusLabel1.Spring = true;
            this.toolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(115, 17);
            this.toolStripStatusLabel2.Text = "Marker/Limit/Zoom";
            // 
            // autoCaptureTimer
            // 
            this.autoCaptureTimer.Interval = 3000;
            this.autoCaptureTimer.Tick += new System.EventHandler(this.autoCaptureTimer_Tick);
            // 
            // Mainform
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 730);
            this.Controls.Add(this.statusstrip1);
            this.Controls.Add(this.toolstrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Mainform";
            this.Text = "Handheld Software Tools";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Mainform_FormClosed);
            this.Load += new System.EventHandler(this.Mainform_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolstrip1.ResumeLayout(false);
            this.toolstrip1.PerformLayout();
            this.statusstrip1.ResumeLayout(false);
            this.statusstrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem recentFilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem saveToDatabaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToDatabaseAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openDatabaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem exportTextToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportImageToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printHeaderToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyPlotToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolBarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem statusBarToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem propertiesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem headerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem displayModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem limitScaleUnitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem markersPageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem traceInformationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem traceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem markerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem marker1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem marker2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem marker3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem marker4ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem marker5ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem marker6ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem markerToPeakToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem peakMarker1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem peakMarker2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem peakMarker3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem peakMarker4ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem peakMarker5ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem peakMarker6ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem markerToValleyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem valleyMarker1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem valleyMarker2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem valleyMarker3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem valleyMarker4ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem valleyMarker5ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem valleyMarker6ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem limit1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem limit2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem multiLimitToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem undoZoomToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem plotOverlayingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem undoOverlayToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem smithChartToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem distanceToFaultToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem captureCurrentTraceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem captureTraceAutoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopAutoCaptureToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uploadPlotToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem storedTracesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem measurementCalculatorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cableEditorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem antennaEditorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem waveGuideEditorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dataConversionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem windowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cascadeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tileHorizontalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tileVerticalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        public System.Windows.Forms.ToolStrip toolstrip1;
        private System.Windows.Forms.ToolStripButton tsbOpen;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripButton tsbPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton tsbCapture;
        private System.Windows.Forms.ToolStripButton tsbCopy;
        private System.Windows.Forms.ToolStripButton tsbMouseFunction;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton tsbCalculator;
        public System.Windows.Forms.StatusStrip statusstrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.Timer autoCaptureTimer;
    }
}
