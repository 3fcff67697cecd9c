using VelsaRio;
using VelsaRio.Properties;
using MessageArgs;
using static VelsaRio.MessageEvent;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace VelsaRio
{
	public class Mainfrm : VelsaRio.MultiLangfrm
	{
		public static ArrayList Vocabulary;

		public static ArrayList Commands;

		public static ArrayList Errors;

		public static string SysPath;

		public static string[] OpenFormats;

		public static int height;

		public static int width;

		private ArrayList country;

		private MenuStrip menuStrip1;

		private ToolStripMenuItem fileToolStripMenuItem;

		private ToolStripMenuItem viewToolStripMenuItem;

		private ToolStripMenuItem instrumentsToolStripMenuItem;

		private StatusStrip statusStrip1;

		private ToolStripMenuItem windowToolStripMenuItem;

		private ToolStripMenuItem newToolStripMenuItem;

		private ToolStripMenuItem openToolStripMenuItem;

		private ToolStripMenuItem helpToolStripMenuItem;

		private ToolStrip toolStrip1;

		private ToolStripMenuItem toolBarToolStripMenuItem;

		private ToolStripMenuItem statusBarToolStripMenuItem;

		private ToolStripStatusLabel toolStripStatusLabel1;

		private ToolStripStatusLabel toolStripStatusLabel2;

		private Timer timer1;

		private ToolStripMenuItem connectToolStripMenuItem;

		private ToolStripMenuItem disconnectToolStripMenuItem;

		private ToolStripMenuItem disconnectAllToolStripMenuItem;

		private ToolStripMenuItem cascadeToolStripMenuItem;

		private ToolStripMenuItem tileHorizontalToolStripMenuItem;

		private ToolStripMenuItem tileVerticalToolStripMenuItem;

		private ToolStripMenuItem helpTopicsToolStripMenuItem;

		private ToolStripMenuItem aboutToolStripMenuItem;

		private ToolStripMenuItem saveToolStripMenuItem;

		private ToolStripMenuItem saveAsToolStripMenuItem;

		private ToolStripMenuItem printImageToolStripMenuItem;

		private ToolStripMenuItem copyImageToolStripMenuItem;

		private ToolStripMenuItem closeToolStripMenuItem1;

		private ToolStripMenuItem closeAllToolStripMenuItem;

		private ToolStripMenuItem exitToolStripMenuItem1;

		private ToolStripMenuItem keyPadToolStripMenuItem;

		private ToolStripMenuItem instrumentInformationToolStripMenuItem;

		private ToolStripMenuItem currentConnectionToolStripMenuItem;

		private ToolStripSeparator toolStripSeparator1;

		private ToolStripSeparator toolStripSeparator10;

		private ToolStripSeparator toolStripSeparator2;

		private ToolStripSeparator toolStripSeparator3;

		private ToolStripSeparator toolStripSeparator4;

		private ToolStripSeparator toolStripSeparator5;

		private ToolStripMenuItem utilityToolStripMenuItem;

		private ToolStripMenuItem dataTransferToolStripMenuItem;

		private ToolStripMenuItem fileConvertToolStripMenuItem;

		private ToolStripMenuItem upgradeInstrumentToolStripMenuItem;

		private ToolStripMenuItem captureAVIToolStripMenuItem;

		private ToolStripSeparator toolStripSeparator7;

		private ToolStripSeparator toolStripSeparator8;

		private ToolStripMenuItem languageToolStripMenuItem;

		private ToolStripMenuItem englishToolStripMenuItem;

		private ToolStripMenuItem chineseToolStripMenuItem;

		private ToolStripSeparator toolStripSeparator6;

		private ToolStripMenuItem importToolStripMenuItem;

		private ToolStripSeparator toolStripSeparator9;

		private ToolStripMenuItem limitToolStripMenuItem;

		private ToolStripMenuItem importLimitToolStripMenuItem;

		private ToolStripMenuItem correctionsToolStripMenuItem;

		private ToolStripMenuItem correctionsToolStripMenuItem1;

		private ToolStripButton tlsOpen;

		private ToolStripButton tlsSave;

		private ToolStripButton tlsKeypad;

		private ToolStripButton tslConnect;

		private ToolStripButton tlsDisconnect;

		private ToolStripSplitButton toolStripSplitButton1;

		private ToolStripMenuItem limitToolStripMenuItem1;

		private ToolStripMenuItem correctionsToolStripMenuItem2;

		private ToolStripMenuItem optionsToolStripMenuItem;

		private ToolStripMenuItem normalToolStripMenuItem;

		private ToolStripMenuItem blackandwhiteprint;

		private ToolStripMenuItem normalToolStripMenuItem1;

		private ToolStripMenuItem blackandwhitecopy;

		private ToolStripSplitButton toolStripSplitButton2;

		private ToolStripSplitButton toolStripSplitButton3;

		private ToolStripMenuItem normalToolStripMenuItem2;

		private ToolStripMenuItem blackandwhiteToolStripMenuItem;

		private ToolStripMenuItem normalToolStripMenuItem3;

		private ToolStripMenuItem blackandwhiteToolStripMenuItem1;

		private ImageList imageList1;

		private ToolStripMenuItem sTDToolStripMenuItem;

		private ToolStripMenuItem antToolStripMenuItem1;

		private ToolStripMenuItem sTDToolStripMenuItem1;

		private ToolStripMenuItem standardChannelToolStripMenuItem;

		private ToolStripMenuItem stateToolStripMenuItem;

		private ToolStripMenuItem taskPlanEditorToolStripMenuItem;

		private ToolStripMenuItem reportToolStripMenuItem;

		private ToolStripMenuItem kmlConvertorToolStripMenuItem;

		private ToolStripMenuItem spectrogramFileMergeToolStripMenuItem;

		private ToolStripMenuItem economicprint;

		private ToolStripMenuItem economiccopy;

		private ToolStripMenuItem economicToolStripMenuItem;

		private ToolStripMenuItem economicToolStripMenuItem1;

		private IContainer components;

		public Mainfrm() : base(0)
		{
			this.InitializeComponent();
			this.Initial();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Mainfrm));
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.limitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.correctionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sTDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.stateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.importLimitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.correctionsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.standardChannelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.printImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.normalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.blackandwhiteprint = new System.Windows.Forms.ToolStripMenuItem();
			this.economicprint = new System.Windows.Forms.ToolStripMenuItem();
			this.copyImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.normalToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.blackandwhitecopy = new System.Windows.Forms.ToolStripMenuItem();
			this.economiccopy = new System.Windows.Forms.ToolStripMenuItem();
			this.reportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.closeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.closeAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.exitToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.statusBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.keyPadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.instrumentInformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.chineseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.instrumentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.connectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.disconnectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.disconnectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.currentConnectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.utilityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dataTransferToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.upgradeInstrumentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fileConvertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.captureAVIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.taskPlanEditorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.kmlConvertorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.spectrogramFileMergeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.windowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cascadeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tileHorizontalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tileVerticalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpTopicsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripSplitButton1 = new System.Windows.Forms.ToolStripSplitButton();
			this.limitToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.correctionsToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.antToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.sTDToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.tlsOpen = new System.Windows.Forms.ToolStripButton();
			this.tlsSave = new System.Windows.Forms.ToolStripButton();
			this.toolStripSplitButton2 = new System.Windows.Forms.ToolStripSplitButton();
			this.normalToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.blackandwhiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSplitButton3 = new System.Windows.Forms.ToolStripSplitButton();
			this.normalToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
			this.blackandwhiteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.tlsKeypad = new System.Windows.Forms.ToolStripButton();
			this.tslConnect = new System.Windows.Forms.ToolStripButton();
			this.tlsDisconnect = new System.Windows.Forms.ToolStripButton();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.economicToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.economicToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuStrip1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			base.SuspendLayout();
			this.menuStrip1.Font = new System.Drawing.Font("Arial", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.fileToolStripMenuItem,
				this.viewToolStripMenuItem,
				this.instrumentsToolStripMenuItem,
				this.windowToolStripMenuItem,
				this.helpToolStripMenuItem
			});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.MdiWindowListItem = this.windowToolStripMenuItem;
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Padding = new System.Windows.Forms.Padding(8, 2, 0, 2);
			this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.menuStrip1.Size = new System.Drawing.Size(1253, 25);
			this.menuStrip1.TabIndex = 1;
			this.menuStrip1.Tag = "-1";
			this.menuStrip1.Text = "menuStrip1";
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.newToolStripMenuItem,
				this.openToolStripMenuItem,
				this.toolStripSeparator1,
				this.saveToolStripMenuItem,
				this.saveAsToolStripMenuItem,
				this.toolStripSeparator10,
				this.importToolStripMenuItem,
				this.printImageToolStripMenuItem,
				this.copyImageToolStripMenuItem,
				this.reportToolStripMenuItem,
				this.toolStripSeparator2,
				this.closeToolStripMenuItem1,
				this.closeAllToolStripMenuItem,
				this.toolStripSeparator3,
				this.exitToolStripMenuItem1
			});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(43, 21);
			this.fileToolStripMenuItem.Tag = "0";
			this.fileToolStripMenuItem.Text = "File";
			this.newToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.limitToolStripMenuItem,
				this.correctionsToolStripMenuItem,
				this.sTDToolStripMenuItem
			});
			this.newToolStripMenuItem.Name = "newToolStripMenuItem";
			this.newToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
			this.newToolStripMenuItem.Tag = "1";
			this.newToolStripMenuItem.Text = "New";
			this.limitToolStripMenuItem.Name = "limitToolStripMenuItem";
			this.limitToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
			this.limitToolStripMenuItem.Text = "Limit";
			this.limitToolStripMenuItem.Click += new System.EventHandler(this.limitToolStripMenuItem_Click);
			this.correctionsToolStripMenuItem.Name = "correctionsToolStripMenuItem";
			this.correctionsToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
			this.correctionsToolStripMenuItem.Text = "Corrections";
			this.correctionsToolStripMenuItem.Click += new System.EventHandler(this.correctionsToolStripMenuItem_Click);
			this.sTDToolStripMenuItem.Name = "sTDToolStripMenuItem";
			this.sTDToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
			this.sTDToolStripMenuItem.Text = "Standard Channel";
			this.sTDToolStripMenuItem.Click += new System.EventHandler(this.sTDToolStripMenuItem_Click);
			this.openToolStripMenuItem.Name = "openToolStripMenuItem";
			this.openToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control;
			this.openToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
			this.openToolStripMenuItem.Tag = "2";
			this.openToolStripMenuItem.Text = "Open";
			this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(175, 6);
			this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
			this.saveToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control;
			this.saveToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
			this.saveToolStripMenuItem.Text = "Save";
			this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
			this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
			this.saveAsToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control;
			this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
			this.saveAsToolStripMenuItem.Text = "Save as";
			this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			this.toolStripSeparator10.Size = new System.Drawing.Size(175, 6);
			this.importToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.stateToolStripMenuItem,
				this.importLimitToolStripMenuItem,
				this.correctionsToolStripMenuItem1,
				this.standardChannelToolStripMenuItem
			});
			this.importToolStripMenuItem.Name = "importToolStripMenuItem";
			this.importToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
			this.importToolStripMenuItem.Text = "Import";
			this.stateToolStripMenuItem.Name = "stateToolStripMenuItem";
			this.stateToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
			this.stateToolStripMenuItem.Text = "State";
			this.stateToolStripMenuItem.Click += new System.EventHandler(this.stateToolStripMenuItem_Click);
			this.importLimitToolStripMenuItem.Name = "importLimitToolStripMenuItem";
			this.importLimitToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
			this.importLimitToolStripMenuItem.Text = "Limit";
			this.importLimitToolStripMenuItem.Click += new System.EventHandler(this.importLimitToolStripMenuItem_Click);
			this.correctionsToolStripMenuItem1.Name = "correctionsToolStripMenuItem1";
			this.correctionsToolStripMenuItem1.Size = new System.Drawing.Size(193, 22);
			this.correctionsToolStripMenuItem1.Text = "Corrections";
			this.correctionsToolStripMenuItem1.Click += new System.EventHandler(this.correctionsToolStripMenuItem1_Click);
			this.standardChannelToolStripMenuItem.Name = "standardChannelToolStripMenuItem";
			this.standardChannelToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
			this.standardChannelToolStripMenuItem.Text = "Standard Channel";
			this.standardChannelToolStripMenuItem.Click += new System.EventHandler(this.standardChannelToolStripMenuItem_Click);
			this.printImageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.normalToolStripMenuItem,
				this.blackandwhiteprint,
				this.economicprint
			});
			this.printImageToolStripMenuItem.Name = "printImageToolStripMenuItem";
			this.printImageToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
			this.printImageToolStripMenuItem.Text = "Print image";
			this.normalToolStripMenuItem.Name = "normalToolStripMenuItem";
			this.normalToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.normalToolStripMenuItem.Text = "Normal";
			this.normalToolStripMenuItem.Click += new System.EventHandler(this.normalToolStripMenuItem_Click);
			this.blackandwhiteprint.Name = "blackandwhiteprint";
			this.blackandwhiteprint.Size = new System.Drawing.Size(180, 22);
			this.blackandwhiteprint.Text = "Black-and-white";
			this.blackandwhiteprint.Click += new System.EventHandler(this.blackandwhiteprint_Click);
			this.economicprint.Name = "economicprint";
			this.economicprint.Size = new System.Drawing.Size(180, 22);
			this.economicprint.Text = "Economic";
			this.economicprint.Click += new System.EventHandler(this.economicprint_Click);
			this.copyImageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.normalToolStripMenuItem1,
				this.blackandwhitecopy,
				this.economiccopy
			});
			this.copyImageToolStripMenuItem.Name = "copyImageToolStripMenuItem";
			this.copyImageToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
			this.copyImageToolStripMenuItem.Text = "Copy image";
			this.normalToolStripMenuItem1.Name = "normalToolStripMenuItem1";
			this.normalToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
			this.normalToolStripMenuItem1.Text = "Normal";
			this.normalToolStripMenuItem1.Click += new System.EventHandler(this.normalToolStripMenuItem1_Click);
			this.blackandwhitecopy.Name = "blackandwhitecopy";
			this.blackandwhitecopy.Size = new System.Drawing.Size(180, 22);
			this.blackandwhitecopy.Text = "Black-and-white";
			this.blackandwhitecopy.Click += new System.EventHandler(this.blackandwhitecopy_Click);
			this.economiccopy.Name = "economiccopy";
			this.economiccopy.Size = new System.Drawing.Size(180, 22);
			this.economiccopy.Text = "Economic";
			this.economiccopy.Click += new System.EventHandler(this.economiccopy_Click);
			this.reportToolStripMenuItem.Name = "reportToolStripMenuItem";
			this.reportToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
			this.reportToolStripMenuItem.Text = "Report";
			this.reportToolStripMenuItem.Click += new System.EventHandler(this.reportToolStripMenuItem_Click);
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(175, 6);
			this.closeToolStripMenuItem1.Name = "closeToolStripMenuItem1";
			this.closeToolStripMenuItem1.ShortcutKeys = System.Windows.Forms.Keys.E | System.Windows.Forms.Keys.Control;
			this.closeToolStripMenuItem1.Size = new System.Drawing.Size(178, 22);
			this.closeToolStripMenuItem1.Text = "Close";
			this.closeToolStripMenuItem1.Click += new System.EventHandler(this.closeToolStripMenuItem1_Click);
			this.closeAllToolStripMenuItem.Name = "closeAllToolStripMenuItem";
			this.closeAllToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
			this.closeAllToolStripMenuItem.Text = "Close all";
			this.closeAllToolStripMenuItem.Click += new System.EventHandler(this.closeAllToolStripMenuItem_Click);
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(175, 6);
			this.exitToolStripMenuItem1.Name = "exitToolStripMenuItem1";
			this.exitToolStripMenuItem1.ShortcutKeys = System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Control;
			this.exitToolStripMenuItem1.Size = new System.Drawing.Size(178, 22);
			this.exitToolStripMenuItem1.Text = "Exit";
			this.exitToolStripMenuItem1.Click += new System.EventHandler(this.exitToolStripMenuItem1_Click);
			this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.toolBarToolStripMenuItem,
				this.statusBarToolStripMenuItem,
				this.toolStripSeparator4,
				this.keyPadToolStripMenuItem,
				this.toolStripSeparator7,
				this.instrumentInformationToolStripMenuItem,
				this.toolStripSeparator8,
				this.languageToolStripMenuItem
			});
			this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
			this.viewToolStripMenuItem.Size = new System.Drawing.Size(51, 21);
			this.viewToolStripMenuItem.Tag = "3";
			this.viewToolStripMenuItem.Text = "View";
			this.toolBarToolStripMenuItem.Image = Resources.select1;
			this.toolBarToolStripMenuItem.Name = "toolBarToolStripMenuItem";
			this.toolBarToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
			this.toolBarToolStripMenuItem.Tag = "4";
			this.toolBarToolStripMenuItem.Text = "Tool Bar";
			this.toolBarToolStripMenuItem.Click += new System.EventHandler(this.toolBarToolStripMenuItem_Click);
			this.statusBarToolStripMenuItem.Image = Resources.select1;
			this.statusBarToolStripMenuItem.Name = "statusBarToolStripMenuItem";
			this.statusBarToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
			this.statusBarToolStripMenuItem.Tag = "5";
			this.statusBarToolStripMenuItem.Text = "Status Bar";
			this.statusBarToolStripMenuItem.Click += new System.EventHandler(this.statusBarToolStripMenuItem_Click);
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(218, 6);
			this.keyPadToolStripMenuItem.Name = "keyPadToolStripMenuItem";
			this.keyPadToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.K | System.Windows.Forms.Keys.Control;
			this.keyPadToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
			this.keyPadToolStripMenuItem.Text = "Key Pad";
			this.keyPadToolStripMenuItem.Click += new System.EventHandler(this.keyPadToolStripMenuItem_Click);
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(218, 6);
			this.instrumentInformationToolStripMenuItem.Name = "instrumentInformationToolStripMenuItem";
			this.instrumentInformationToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
			this.instrumentInformationToolStripMenuItem.Text = "Instrument Information";
			this.instrumentInformationToolStripMenuItem.Click += new System.EventHandler(this.instrumentInformationToolStripMenuItem_Click);
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(218, 6);
			this.languageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.englishToolStripMenuItem,
				this.chineseToolStripMenuItem
			});
			this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
			this.languageToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
			this.languageToolStripMenuItem.Tag = "6";
			this.languageToolStripMenuItem.Text = "Language";
			this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
			this.englishToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
			this.englishToolStripMenuItem.Tag = "7";
			this.englishToolStripMenuItem.Text = "English";
			this.englishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
			this.chineseToolStripMenuItem.Name = "chineseToolStripMenuItem";
			this.chineseToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
			this.chineseToolStripMenuItem.Tag = "8";
			this.chineseToolStripMenuItem.Text = "Chinese";
			this.chineseToolStripMenuItem.Visible = false;
			this.chineseToolStripMenuItem.Click += new System.EventHandler(this.chineseToolStripMenuItem_Click);
			this.instrumentsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.connectToolStripMenuItem,
				this.disconnectToolStripMenuItem,
				this.disconnectAllToolStripMenuItem,
				this.toolStripSeparator6,
				this.currentConnectionToolStripMenuItem,
				this.toolStripSeparator5,
				this.utilityToolStripMenuItem,
				this.taskPlanEditorToolStripMenuItem,
				this.kmlConvertorToolStripMenuItem,
				this.spectrogramFileMergeToolStripMenuItem,
				this.optionsToolStripMenuItem
			});
			this.instrumentsToolStripMenuItem.Name = "instrumentsToolStripMenuItem";
			this.instrumentsToolStripMenuItem.Size = new System.Drawing.Size(97, 21);
			this.instrumentsToolStripMenuItem.Tag = "9";
			this.instrumentsToolStripMenuItem.Text = "Instruments";
			this.connectToolStripMenuItem.Name = "connectToolStripMenuItem";
			this.connectToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control;
			this.connectToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
			this.connectToolStripMenuItem.Tag = "10";
			this.connectToolStripMenuItem.Text = "Connect";
			this.connectToolStripMenuItem.Click += new System.EventHandler(this.connectToolStripMenuItem_Click);
			this.disconnectToolStripMenuItem.Name = "disconnectToolStripMenuItem";
			this.disconnectToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.D | System.Windows.Forms.Keys.Control;
			this.disconnectToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
			this.disconnectToolStripMenuItem.Tag = "11";
			this.disconnectToolStripMenuItem.Text = "Disconnect";
			this.disconnectToolStripMenuItem.Click += new System.EventHandler(this.disconnectToolStripMenuItem_Click);
			this.disconnectAllToolStripMenuItem.Name = "disconnectAllToolStripMenuItem";
			this.disconnectAllToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
			this.disconnectAllToolStripMenuItem.Tag = "12";
			this.disconnectAllToolStripMenuItem.Text = "Disconnect all";
			this.disconnectAllToolStripMenuItem.Click += new System.EventHandler(this.disconnectAllToolStripMenuItem_Click);
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(229, 6);
			this.currentConnectionToolStripMenuItem.Name = "currentConnectionToolStripMenuItem";
			this.currentConnectionToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
			this.currentConnectionToolStripMenuItem.Text = "Current connection";
			this.currentConnectionToolStripMenuItem.Click += new System.EventHandler(this.currentConnectionToolStripMenuItem_Click);
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(229, 6);
			this.utilityToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.dataTransferToolStripMenuItem,
				this.upgradeInstrumentToolStripMenuItem,
				this.fileConvertToolStripMenuItem,
				this.captureAVIToolStripMenuItem
			});
			this.utilityToolStripMenuItem.Name = "utilityToolStripMenuItem";
			this.utilityToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
			this.utilityToolStripMenuItem.Text = "Utility";
			this.dataTransferToolStripMenuItem.Name = "dataTransferToolStripMenuItem";
			this.dataTransferToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
			this.dataTransferToolStripMenuItem.Text = "Data transfer";
			this.dataTransferToolStripMenuItem.Click += new System.EventHandler(this.dataTransferToolStripMenuItem_Click);
			this.upgradeInstrumentToolStripMenuItem.Name = "upgradeInstrumentToolStripMenuItem";
			this.upgradeInstrumentToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
			this.upgradeInstrumentToolStripMenuItem.Text = "Upgrade instrument";
			this.upgradeInstrumentToolStripMenuItem.Click += new System.EventHandler(this.upgradeInstrumentToolStripMenuItem_Click);
			this.fileConvertToolStripMenuItem.Name = "fileConvertToolStripMenuItem";
			this.fileConvertToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
			this.fileConvertToolStripMenuItem.Text = "File Convert";
			this.fileConvertToolStripMenuItem.Visible = false;
			this.fileConvertToolStripMenuItem.Click += new System.EventHandler(this.fileConvertToolStripMenuItem_Click);
			this.captureAVIToolStripMenuItem.Name = "captureAVIToolStripMenuItem";
			this.captureAVIToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
			this.captureAVIToolStripMenuItem.Text = "Capture AVI";
			this.captureAVIToolStripMenuItem.Visible = false;
			this.captureAVIToolStripMenuItem.Click += new System.EventHandler(this.captureAVIToolStripMenuItem_Click);
			this.taskPlanEditorToolStripMenuItem.Name = "taskPlanEditorToolStripMenuItem";
			this.taskPlanEditorToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
			this.taskPlanEditorToolStripMenuItem.Text = "Task Plan Editor";
			this.taskPlanEditorToolStripMenuItem.Click += new System.EventHandler(this.taskPlanEditorToolStripMenuItem_Click);
			this.kmlConvertorToolStripMenuItem.Name = "kmlConvertorToolStripMenuItem";
			this.kmlConvertorToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
			this.kmlConvertorToolStripMenuItem.Text = "KML Convertor";
			this.kmlConvertorToolStripMenuItem.Click += new System.EventHandler(this.kmlConvertorToolStripMenuItem_Click);
			this.spectrogramFileMergeToolStripMenuItem.Name = "spectrogramFileMergeToolStripMenuItem";
			this.spectrogramFileMergeToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
			this.spectrogramFileMergeToolStripMenuItem.Text = "Spectrogram File Merge";
			this.spectrogramFileMergeToolStripMenuItem.Click += new System.EventHandler(this.spectrogramFileMergeToolStripMenuItem_Click);
			this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
			this.optionsToolStripMenuItem.Size = new System.Drawing.Size(232, 22);
			this.optionsToolStripMenuItem.Text = "Options";
			this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
			this.windowToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.cascadeToolStripMenuItem,
				this.tileHorizontalToolStripMenuItem,
				this.tileVerticalToolStripMenuItem,
				this.toolStripSeparator9
			});
			this.windowToolStripMenuItem.Name = "windowToolStripMenuItem";
			this.windowToolStripMenuItem.Size = new System.Drawing.Size(73, 21);
			this.windowToolStripMenuItem.Tag = "14";
			this.windowToolStripMenuItem.Text = "Window";
			this.cascadeToolStripMenuItem.Name = "cascadeToolStripMenuItem";
			this.cascadeToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
			this.cascadeToolStripMenuItem.Tag = "15";
			this.cascadeToolStripMenuItem.Text = "Cascade";
			this.cascadeToolStripMenuItem.Click += new System.EventHandler(this.cascadeToolStripMenuItem_Click);
			this.tileHorizontalToolStripMenuItem.Name = "tileHorizontalToolStripMenuItem";
			this.tileHorizontalToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
			this.tileHorizontalToolStripMenuItem.Tag = "16";
			this.tileHorizontalToolStripMenuItem.Text = "Horizontal";
			this.tileHorizontalToolStripMenuItem.Click += new System.EventHandler(this.tileHorizontalToolStripMenuItem_Click);
			this.tileVerticalToolStripMenuItem.Name = "tileVerticalToolStripMenuItem";
			this.tileVerticalToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
			this.tileVerticalToolStripMenuItem.Tag = "17";
			this.tileVerticalToolStripMenuItem.Text = "Vertical";
			this.tileVerticalToolStripMenuItem.Click += new System.EventHandler(this.tileVerticalToolStripMenuItem_Click);
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size(138, 6);
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.helpTopicsToolStripMenuItem,
				this.aboutToolStripMenuItem
			});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(49, 21);
			this.helpToolStripMenuItem.Tag = "18";
			this.helpToolStripMenuItem.Text = "Help";
			this.helpTopicsToolStripMenuItem.Name = "helpTopicsToolStripMenuItem";
			this.helpTopicsToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
			this.helpTopicsToolStripMenuItem.Tag = "19";
			this.helpTopicsToolStripMenuItem.Text = "Contents";
			this.helpTopicsToolStripMenuItem.Click += new System.EventHandler(this.helpTopicsToolStripMenuItem_Click);
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
			this.aboutToolStripMenuItem.Tag = "20";
			this.aboutToolStripMenuItem.Text = "About";
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.toolStripStatusLabel1,
				this.toolStripStatusLabel2
			});
			this.statusStrip1.Location = new System.Drawing.Point(0, 735);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 19, 0);
			this.statusStrip1.Size = new System.Drawing.Size(1253, 25);
			this.statusStrip1.TabIndex = 2;
			this.statusStrip1.Tag = "-1";
			this.statusStrip1.Text = "statusStrip1";
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(13, 20);
			this.toolStripStatusLabel1.Text = " ";
			this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
			this.toolStripStatusLabel2.Size = new System.Drawing.Size(1220, 20);
			this.toolStripStatusLabel2.Spring = true;
			this.toolStripStatusLabel2.Text = "toolStripStatusLabel2";
			this.toolStripStatusLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.toolStripSplitButton1,
				this.tlsOpen,
				this.tlsSave,
				this.toolStripSplitButton2,
				this.toolStripSplitButton3,
				this.tlsKeypad,
				this.tslConnect,
				this.tlsDisconnect
			});
			this.toolStrip1.Location = new System.Drawing.Point(0, 25);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.toolStrip1.Size = new System.Drawing.Size(1253, 25);
			this.toolStrip1.TabIndex = 3;
			this.toolStrip1.Tag = "-1";
			this.toolStrip1.Text = "toolStrip1";
			this.toolStripSplitButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripSplitButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.limitToolStripMenuItem1,
				this.correctionsToolStripMenuItem2,
				this.antToolStripMenuItem1,
				this.sTDToolStripMenuItem1
			});
			this.toolStripSplitButton1.Image = (System.Drawing.Image)resources.GetObject("toolStripSplitButton1.Image");
			this.toolStripSplitButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripSplitButton1.Name = "toolStripSplitButton1";
			this.toolStripSplitButton1.Size = new System.Drawing.Size(32, 22);
			this.toolStripSplitButton1.Text = "New";
			this.limitToolStripMenuItem1.Name = "limitToolStripMenuItem1";
			this.limitToolStripMenuItem1.Size = new System.Drawing.Size(206, 24);
			this.limitToolStripMenuItem1.Text = "Limit";
			this.limitToolStripMenuItem1.Click += new System.EventHandler(this.limitToolStripMenuItem1_Click);
			this.correctionsToolStripMenuItem2.Name = "correctionsToolStripMenuItem2";
			this.correctionsToolStripMenuItem2.Size = new System.Drawing.Size(206, 24);
			this.correctionsToolStripMenuItem2.Text = "Corrections";
			this.correctionsToolStripMenuItem2.Click += new System.EventHandler(this.correctionsToolStripMenuItem2_Click);
			this.antToolStripMenuItem1.Name = "antToolStripMenuItem1";
			this.antToolStripMenuItem1.Size = new System.Drawing.Size(206, 24);
			this.antToolStripMenuItem1.Text = "Antenna";
			this.antToolStripMenuItem1.Click += new System.EventHandler(this.antToolStripMenuItem1_Click);
			this.sTDToolStripMenuItem1.Name = "sTDToolStripMenuItem1";
			this.sTDToolStripMenuItem1.Size = new System.Drawing.Size(206, 24);
			this.sTDToolStripMenuItem1.Text = "Standard Channel";
			this.sTDToolStripMenuItem1.Click += new System.EventHandler(this.sTDToolStripMenuItem1_Click);
			this.tlsOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tlsOpen.Image = (System.Drawing.Image)resources.GetObject("tlsOpen.Image");
			this.tlsOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tlsOpen.Name = "tlsOpen";
			this.tlsOpen.Size = new System.Drawing.Size(23, 22);
			this.tlsOpen.Text = "Open";
			this.tlsOpen.Click += new System.EventHandler(this.tlsOpen_Click);
			this.tlsSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tlsSave.Image = (System.Drawing.Image)resources.GetObject("tlsSave.Image");
			this.tlsSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tlsSave.Name = "tlsSave";
			this.tlsSave.Size = new System.Drawing.Size(23, 22);
			this.tlsSave.Text = "Save";
			this.tlsSave.Click += new System.EventHandler(this.tlsSave_Click);
			this.toolStripSplitButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripSplitButton2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.normalToolStripMenuItem2,
				this.blackandwhiteToolStripMenuItem,
				this.economicToolStripMenuItem
			});
			this.toolStripSplitButton2.Image = (System.Drawing.Image)resources.GetObject("toolStripSplitButton2.Image");
			this.toolStripSplitButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripSplitButton2.Name = "toolStripSplitButton2";
			this.toolStripSplitButton2.Size = new System.Drawing.Size(32, 22);
			this.toolStripSplitButton2.Text = "Copy image";
			this.normalToolStripMenuItem2.Name = "normalToolStripMenuItem2";
			this.normalToolStripMenuItem2.Size = new System.Drawing.Size(194, 24);
			this.normalToolStripMenuItem2.Text = "Normal";
			this.normalToolStripMenuItem2.Click += new System.EventHandler(this.normalToolStripMenuItem2_Click);
			this.blackandwhiteToolStripMenuItem.Name = "blackandwhiteToolStripMenuItem";
			this.blackandwhiteToolStripMenuItem.Size = new System.Drawing.Size(194, 24);
			this.blackandwhiteToolStripMenuItem.Text = "Black-and-white";
			this.blackandwhiteToolStripMenuItem.Click += new System.EventHandler(this.blackandwhiteToolStripMenuItem_Click);
			this.toolStripSplitButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripSplitButton3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.normalToolStripMenuItem3,
				this.blackandwhiteToolStripMenuItem1,
				this.economicToolStripMenuItem1
			});
			this.toolStripSplitButton3.Image = (System.Drawing.Image)resources.GetObject("toolStripSplitButton3.Image");
			this.toolStripSplitButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripSplitButton3.Name = "toolStripSplitButton3";
			this.toolStripSplitButton3.Size = new System.Drawing.Size(32, 22);
			this.toolStripSplitButton3.Text = "Print image";
			this.normalToolStripMenuItem3.Name = "normalToolStripMenuItem3";
			this.normalToolStripMenuItem3.Size = new System.Drawing.Size(194, 24);
			this.normalToolStripMenuItem3.Text = "Normal";
			this.normalToolStripMenuItem3.Click += new System.EventHandler(this.normalToolStripMenuItem3_Click);
			this.blackandwhiteToolStripMenuItem1.Name = "blackandwhiteToolStripMenuItem1";
			this.blackandwhiteToolStripMenuItem1.Size = new System.Drawing.Size(194, 24);
			this.blackandwhiteToolStripMenuItem1.Text = "Black-and-white";
			this.blackandwhiteToolStripMenuItem1.Click += new System.EventHandler(this.blackandwhiteToolStripMenuItem1_Click);
			this.tlsKeypad.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tlsKeypad.Image = (System.Drawing.Image)resources.GetObject("tlsKeypad.Image");
			this.tlsKeypad.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tlsKeypad.Name = "tlsKeypad";
			this.tlsKeypad.Size = new System.Drawing.Size(23, 22);
			this.tlsKeypad.Text = "Keypad";
			this.tlsKeypad.Click += new System.EventHandler(this.tlsKeypad_Click);
			this.tslConnect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tslConnect.Image = (System.Drawing.Image)resources.GetObject("tslConnect.Image");
			this.tslConnect.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tslConnect.Name = "tslConnect";
			this.tslConnect.Size = new System.Drawing.Size(23, 22);
			this.tslConnect.Text = "Connect";
			this.tslConnect.Click += new System.EventHandler(this.tslConnect_Click);
			this.tlsDisconnect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tlsDisconnect.Image = (System.Drawing.Image)resources.GetObject("tlsDisconnect.Image");
			this.tlsDisconnect.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tlsDisconnect.Name = "tlsDisconnect";
			this.tlsDisconnect.Size = new System.Drawing.Size(23, 22);
			this.tlsDisconnect.Text = "Disconnect";
			this.tlsDisconnect.Click += new System.EventHandler(this.tlsDisconnect_Click);
			this.timer1.Enabled = true;
			this.timer1.Tag = "-1";
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			this.imageList1.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageList1.ImageStream");
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "select.bmp");
			this.economicToolStripMenuItem.Name = "economicToolStripMenuItem";
			this.economicToolStripMenuItem.Size = new System.Drawing.Size(194, 24);
			this.economicToolStripMenuItem.Text = "Economic";
			this.economicToolStripMenuItem.Click += new System.EventHandler(this.economicToolStripMenuItem_Click);
			this.economicToolStripMenuItem1.Name = "economicToolStripMenuItem1";
			this.economicToolStripMenuItem1.Size = new System.Drawing.Size(194, 24);
			this.economicToolStripMenuItem1.Text = "Economic";
			this.economicToolStripMenuItem1.Click += new System.EventHandler(this.economicToolStripMenuItem1_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(8f, 15f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
			base.ClientSize = new System.Drawing.Size(1253, 760);
			base.Controls.Add(this.toolStrip1);
			base.Controls.Add(this.statusStrip1);
			base.Controls.Add(this.menuStrip1);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			base.IsMdiContainer = true;
			base.MainMenuStrip = this.menuStrip1;
			base.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			base.Name = "Mainfrm";
			this.Tag = "-1";
			this.Text = "Keysight HSA and BSA PC Software";
			base.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			base.SizeChanged += new System.EventHandler(this.Mainfrm_SizeChanged);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		protected override void WndProc(ref Message m)
		{
			if (m.Msg == 274 && m.WParam.ToInt32() == 61728 && base.WindowState != System.Windows.Forms.FormWindowState.Minimized)
			{
				return;
			}
			if (m.Msg == 163)
			{
				return;
			}
			base.WndProc(ref m);
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			this.toolStripStatusLabel2.Text = System.DateTime.Now.ToLongDateString() + " " + System.DateTime.Now.ToLongTimeString();
		}

		private string GetLanguageZone(int mode)
		{
			return "//" + this.country[mode].ToString() + "/LangItem";
		}

		private void Initial()
		{
			Mainfrm.SysPath = System.Windows.Forms.Application.StartupPath;
			this.languagemode = System.Convert.ToInt16(InstruFile.ReadXmlLine(Mainfrm.SysPath + "\\language.xml", "//history/LangItem"));
			this.country = InstruFile.ReadXmlFile(Mainfrm.SysPath + "\\language.xml", "//country/LangItem");
			Mainfrm.Vocabulary = InstruFile.ReadXmlFile(Mainfrm.SysPath + "\\language.xml", this.GetLanguageZone(this.languagemode));
			Mainfrm.Commands = InstruFile.ReadXmlFile(Mainfrm.SysPath + "\\scpi.xml", "//km/scpiitem");
			Mainfrm.Errors = InstruFile.ReadXmlFile(Mainfrm.SysPath + "\\errorlist.xml", "//errorlist/item");
			ArrayList arrayList = InstruFile.ReadXmlFile(Mainfrm.SysPath + "\\device.xml", "//kmfileext/item");
			Mainfrm.OpenFormats = arrayList[0].ToString().Split(',');
			arrayList = InstruFile.ReadXmlFile(Mainfrm.SysPath + "\\device.xml", "//options/item");
			Options.SelectAreaMode = System.Convert.ToInt32(arrayList[0]);
			Options.FontSize = System.Convert.ToInt32(arrayList[1]);
			this.ControlsUpdate(-1);
			if (!System.IO.Directory.Exists("C:\\PCSW"))
			{
				System.IO.Directory.CreateDirectory("C:\\PCSW");
			}
		}

		private void ChooseLanguage(short mode)
		{
			if (this.languagemode == mode)
			{
				return;
			}
			this.languagemode = mode;
			Mainfrm.Vocabulary.Clear();
			Mainfrm.Vocabulary = InstruFile.ReadXmlFile(Mainfrm.SysPath + "\\language.xml", this.GetLanguageZone(this.languagemode));
			MulitLanguageEvent.Instance().SendMessage(this.languagemode);
		}

		private int GetDeviceFileTypeIndex(string path)
		{
			byte[] head = new byte[18];
			string headText = "";
			System.IO.Stream stream = System.IO.File.OpenRead(path);
			stream.Read(head, 0, 18);
			stream.Close();
			for (int i = 0; i < 18; i++)
			{
				headText += (char)head[i];
			}
			if (headText.Contains("AGILENT-N9320B") || headText.Contains("[DESCRIPTION]"))
			{
				return 0;
			}
			return 1;
		}

		private void NewLimitFile()
		{
			int i = 0;
			int count = 0;
			NewDiag newDiag = new NewDiag();
			if (newDiag.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				if (newDiag.radioButton1.Checked)
				{
					i = 0;
					while (i < base.MdiChildren.Length)
					{
						if (base.MdiChildren[i].GetType().Equals(System.Type.GetType("VelsaRio.MaskEditor")))
						{
							count++;
						}
						i++;
					}
					MaskEditor maskEditor = new MaskEditor(this.languagemode, count);
					maskEditor.MdiParent = this;
					maskEditor.Show();
					return;
				}
				i = 0;
				while (i < base.MdiChildren.Length)
				{
					if (base.MdiChildren[i].GetType().Equals(System.Type.GetType("VelsaRio.HyMaskEditor")))
					{
						count++;
					}
					i++;
				}
				HyMaskEditor hyMaskEditor = new HyMaskEditor(this.languagemode, count);
				hyMaskEditor.MdiParent = this;
				hyMaskEditor.Show();
			}
		}

		private void NewCorrectionsFile()
		{
			int i = 0;
			int count = 0;
			NewDiag newDiag = new NewDiag();
			if (newDiag.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				if (newDiag.radioButton1.Checked)
				{
					i = 0;
					while (i < base.MdiChildren.Length)
					{
						if (base.MdiChildren[i].GetType().Equals(System.Type.GetType("VelsaRio.CorrectionsEditor")))
						{
							count++;
						}
						i++;
					}
					CorrectionsEditor correctionsEditor = new CorrectionsEditor(count, this.languagemode);
					correctionsEditor.MdiParent = this;
					correctionsEditor.Show();
					return;
				}
				i = 0;
				while (i < base.MdiChildren.Length)
				{
					if (base.MdiChildren[i].GetType().Equals(System.Type.GetType("VelsaRio.AntennaEditor")))
					{
						count++;
					}
					i++;
				}
				AntennaEditor antennaEditor = new AntennaEditor(new CorrectionsFile(), count, this.languagemode);
				antennaEditor.MdiParent = this;
				antennaEditor.Show();
			}
		}

		private void NewStdFile()
		{
			int i = 0;
			int count = 0;
			while (i < base.MdiChildren.Length)
			{
				if (base.MdiChildren[i].GetType().Equals(System.Type.GetType("VelsaRio.StdEditor")))
				{
					count++;
				}
				i++;
			}
			StdEditor stdEditor = new StdEditor(this.languagemode, count);
			stdEditor.MdiParent = this;
			stdEditor.Show();
		}

		private void NewAntFile()
		{
			int i = 0;
			int count = 0;
			while (i < base.MdiChildren.Length)
			{
				if (base.MdiChildren[i].GetType().Equals(System.Type.GetType("VelsaRio.AntennaEditor")))
				{
					count++;
				}
				i++;
			}
			AntennaEditor antennaEditor = new AntennaEditor(new AntennaFile(), count, this.languagemode);
			antennaEditor.MdiParent = this;
			antennaEditor.Show();
		}

		private void OpenFile()
		{
			System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
			openFileDialog.Filter = InstruFile.ReadXmlLine(Mainfrm.SysPath + "\\device.xml", "//openfilefilter/item");
			openFileDialog.RestoreDirectory = true;
			openFileDialog.FilterIndex = 1;
			openFileDialog.Multiselect = true;
			openFileDialog.Title = "Open File";
			openFileDialog.AddExtension = true;
			if (openFileDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
			{
				try
				{
					int deviceFileTypeIndex = 0;
					FileParserFactory fileParserFactory = null;
					FileParser fileParser = null;
					ArrayList arrayList = InstruFile.ReadXmlFile(Mainfrm.SysPath + "\\device.xml", "//fileparsertype/item");
					string[] fileNames = openFileDialog.FileNames;
					for (int i = 0; i < fileNames.Length; i++)
					{
						string filename = fileNames[i];
						deviceFileTypeIndex = this.GetDeviceFileTypeIndex(filename);
						if (deviceFileTypeIndex >= arrayList.Count)
						{
							System.Windows.Forms.MessageBox.Show("Error File Format!", "Error!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
							break;
						}
						fileParserFactory = (FileParserFactory)System.Activator.CreateInstance(System.Type.GetType(arrayList[deviceFileTypeIndex].ToString()));
						fileParser = fileParserFactory.GetFileParser();
						fileParser.Execute(filename, this, this.languagemode);
					}
				}
				catch (System.Exception ex)
				{
					System.Windows.Forms.MessageBox.Show(ex.Message);
				}
			}
		}

		private void ImportFile(string filter)
		{
			System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
			openFileDialog.Filter = filter;
			openFileDialog.RestoreDirectory = true;
			openFileDialog.FilterIndex = 0;
			openFileDialog.Multiselect = true;
			openFileDialog.Title = "Open File";
			openFileDialog.AddExtension = true;
			if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				try
				{
					string[] fileNames = openFileDialog.FileNames;
					for (int i = 0; i < fileNames.Length; i++)
					{
						string filename = fileNames[i];
						ImportFileEvent.Instance().SendMessage(filename, 0);
					}
				}
				catch (System.Exception ex)
				{
					System.Windows.Forms.MessageBox.Show(ex.Message);
				}
			}
		}

		private void ControlsUpdate(int mode)
		{
			if (mode == 0)
			{
				this.importToolStripMenuItem.Enabled = false;
				this.stateToolStripMenuItem.Visible = false;
				this.importLimitToolStripMenuItem.Visible = false;
				this.correctionsToolStripMenuItem1.Visible = false;
				this.standardChannelToolStripMenuItem.Visible = false;
				this.keyPadToolStripMenuItem.Enabled = true;
				this.instrumentInformationToolStripMenuItem.Enabled = true;
				this.utilityToolStripMenuItem.Enabled = false;
				this.printImageToolStripMenuItem.Enabled = true;
				this.normalToolStripMenuItem.Visible = true;
				this.blackandwhiteprint.Visible = true;
				this.copyImageToolStripMenuItem.Enabled = true;
				this.normalToolStripMenuItem1.Visible = true;
				this.blackandwhitecopy.Visible = true;
				this.saveToolStripMenuItem.Enabled = true;
				this.saveAsToolStripMenuItem.Enabled = true;
				this.closeAllToolStripMenuItem.Enabled = true;
				this.closeToolStripMenuItem1.Enabled = true;
				this.disconnectToolStripMenuItem.Enabled = false;
				this.disconnectAllToolStripMenuItem.Enabled = false;
				this.reportToolStripMenuItem.Enabled = true;
				this.tlsSave.Enabled = true;
				this.toolStripSplitButton2.Enabled = true;
				this.toolStripSplitButton3.Enabled = true;
				this.tlsKeypad.Enabled = true;
				this.tlsDisconnect.Enabled = false;
				return;
			}
			if (mode == 1)
			{
				this.importToolStripMenuItem.Enabled = true;
				this.stateToolStripMenuItem.Visible = true;
				this.importLimitToolStripMenuItem.Visible = true;
				this.correctionsToolStripMenuItem1.Visible = true;
				this.standardChannelToolStripMenuItem.Visible = true;
				this.keyPadToolStripMenuItem.Enabled = true;
				this.instrumentInformationToolStripMenuItem.Enabled = true;
				this.utilityToolStripMenuItem.Enabled = true;
				this.printImageToolStripMenuItem.Enabled = true;
				this.normalToolStripMenuItem.Visible = true;
				this.blackandwhiteprint.Visible = true;
				this.copyImageToolStripMenuItem.Enabled = true;
				this.normalToolStripMenuItem1.Visible = true;
				this.blackandwhitecopy.Visible = true;
				this.saveToolStripMenuItem.Enabled = true;
				this.saveAsToolStripMenuItem.Enabled = true;
				this.closeAllToolStripMenuItem.Enabled = true;
				this.closeToolStripMenuItem1.Enabled = true;
				this.disconnectToolStripMenuItem.Enabled = true;
				this.disconnectAllToolStripMenuItem.Enabled = true;
				this.reportToolStripMenuItem.Enabled = true;
				this.upgradeInstrumentToolStripMenuItem.Visible = true;
				this.tlsSave.Enabled = true;
				this.toolStripSplitButton2.Enabled = true;
				this.toolStripSplitButton3.Enabled = true;
				this.tlsKeypad.Enabled = true;
				this.tlsDisconnect.Enabled = true;
				return;
			}
			if (mode == 2)
			{
				this.importToolStripMenuItem.Enabled = false;
				this.stateToolStripMenuItem.Visible = false;
				this.importLimitToolStripMenuItem.Visible = false;
				this.correctionsToolStripMenuItem1.Visible = false;
				this.standardChannelToolStripMenuItem.Visible = false;
				this.keyPadToolStripMenuItem.Enabled = false;
				this.instrumentInformationToolStripMenuItem.Enabled = false;
				this.utilityToolStripMenuItem.Enabled = false;
				this.printImageToolStripMenuItem.Enabled = false;
				this.normalToolStripMenuItem.Visible = false;
				this.blackandwhiteprint.Visible = false;
				this.copyImageToolStripMenuItem.Enabled = false;
				this.normalToolStripMenuItem1.Visible = false;
				this.blackandwhitecopy.Visible = false;
				this.saveToolStripMenuItem.Enabled = false;
				this.saveAsToolStripMenuItem.Enabled = false;
				this.closeAllToolStripMenuItem.Enabled = true;
				this.closeToolStripMenuItem1.Enabled = true;
				this.disconnectToolStripMenuItem.Enabled = false;
				this.disconnectAllToolStripMenuItem.Enabled = false;
				this.reportToolStripMenuItem.Enabled = false;
				this.tlsSave.Enabled = false;
				this.toolStripSplitButton2.Enabled = false;
				this.toolStripSplitButton3.Enabled = false;
				this.tlsKeypad.Enabled = false;
				this.tlsDisconnect.Enabled = false;
				return;
			}
			if (mode == 3)
			{
				this.importToolStripMenuItem.Enabled = true;
				this.stateToolStripMenuItem.Visible = true;
				this.importLimitToolStripMenuItem.Visible = true;
				this.correctionsToolStripMenuItem1.Visible = true;
				this.standardChannelToolStripMenuItem.Visible = true;
				this.keyPadToolStripMenuItem.Enabled = true;
				this.instrumentInformationToolStripMenuItem.Enabled = true;
				this.utilityToolStripMenuItem.Enabled = true;
				this.printImageToolStripMenuItem.Enabled = true;
				this.normalToolStripMenuItem.Visible = true;
				this.blackandwhiteprint.Visible = true;
				this.copyImageToolStripMenuItem.Enabled = true;
				this.normalToolStripMenuItem1.Visible = true;
				this.blackandwhitecopy.Visible = true;
				this.saveToolStripMenuItem.Enabled = true;
				this.saveAsToolStripMenuItem.Enabled = true;
				this.closeAllToolStripMenuItem.Enabled = true;
				this.closeToolStripMenuItem1.Enabled = true;
				this.disconnectToolStripMenuItem.Enabled = true;
				this.disconnectAllToolStripMenuItem.Enabled = true;
				this.reportToolStripMenuItem.Enabled = true;
				this.upgradeInstrumentToolStripMenuItem.Visible = false;
				this.tlsSave.Enabled = true;
				this.toolStripSplitButton2.Enabled = true;
				this.toolStripSplitButton3.Enabled = true;
				this.tlsKeypad.Enabled = true;
				this.tlsDisconnect.Enabled = true;
				return;
			}
			this.importToolStripMenuItem.Enabled = false;
			this.keyPadToolStripMenuItem.Enabled = false;
			this.instrumentInformationToolStripMenuItem.Enabled = false;
			this.utilityToolStripMenuItem.Enabled = false;
			this.printImageToolStripMenuItem.Enabled = false;
			this.copyImageToolStripMenuItem.Enabled = false;
			this.saveToolStripMenuItem.Enabled = false;
			this.saveAsToolStripMenuItem.Enabled = false;
			this.closeAllToolStripMenuItem.Enabled = false;
			this.closeToolStripMenuItem1.Enabled = false;
			this.disconnectToolStripMenuItem.Enabled = false;
			this.disconnectAllToolStripMenuItem.Enabled = false;
			this.reportToolStripMenuItem.Enabled = false;
			this.tlsSave.Enabled = false;
			this.toolStripSplitButton2.Enabled = false;
			this.toolStripSplitButton3.Enabled = false;
			this.tlsKeypad.Enabled = false;
			this.tlsDisconnect.Enabled = false;
		}

		public override void OnMenuLanguage(object o, MultiLanguageArgs e)
		{
			this.ChangeLanguage(this.menuStrip1.Items, Mainfrm.Vocabulary);
			base.OnMenuLanguage(o, e);
		}

		private void Mainfrm_SizeChanged(object sender, System.EventArgs e)
		{
			Mainfrm.width = base.Width;
			Mainfrm.height = this.menuStrip1.Height + this.toolStrip1.Height + base.Height - base.ClientSize.Height - 5;
		}

		private void Mainfrm_OnUpdateMainfrm(object o, UpdateMainfrmArgs e)
		{
			this.ControlsUpdate(e.Mode);
		}

		private void Mainfrm_OnShowTaskPlan(object sender)
		{
			bool connectedWindowActive = false;
			if (base.MdiChildren.Length > 0 && base.ActiveMdiChild.GetType().Equals(System.Type.GetType("VelsaRio.HYMonitor")) && ((HYMonitor)base.ActiveMdiChild).InstruHandle > 0)
			{
				connectedWindowActive = true;
			}
			if (!connectedWindowActive)
			{
				TaskPlanEditor taskPlanEditor = new TaskPlanEditor(null, this.languagemode, "");
				taskPlanEditor.ShowDialog(this);
			}
		}

		protected override void OnLoad(System.EventArgs e)
		{
			ShowTaskPlanEvent.Instance().OnShowTaskPlan += new ShowTaskPlanEvent.ShowTaskPlanHandler(this.Mainfrm_OnShowTaskPlan);
			UpdateMainfrmEvent.Instance().OnUpdateMainfrm += new UpdateMainfrmEvent.UpdateMainfrmHandler(this.Mainfrm_OnUpdateMainfrm);
			base.OnLoad(e);
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			ShowTaskPlanEvent.Instance().OnShowTaskPlan -= new ShowTaskPlanEvent.ShowTaskPlanHandler(this.Mainfrm_OnShowTaskPlan);
			UpdateMainfrmEvent.Instance().OnUpdateMainfrm -= new UpdateMainfrmEvent.UpdateMainfrmHandler(this.Mainfrm_OnUpdateMainfrm);
			base.OnClosing(e);
		}

		private void limitToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.NewLimitFile();
		}

		private void correctionsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.NewCorrectionsFile();
		}

		private void sTDToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.NewStdFile();
		}

		private void openToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.OpenFile();
		}

		private void saveToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			SaveEvent.Instance().SendMessage();
		}

		private void saveAsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			SaveAsEvent.Instance().SendMessage();
		}

		private void stateToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.ImportFile("State(*.STA)|*.STA");
		}

		private void importLimitToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			ImportLimits importLimits = new ImportLimits(this.languagemode);
			importLimits.ShowDialog(this);
		}

		private void correctionsToolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
			this.ImportFile("Corrections(*.COR)|*.COR|Antenna(*.ANT)|*.ANT|Cable(*.CBL)|*.CBL|Other(*.OTH)|*.OTH|Custom(*.AMP)|*.AMP");
		}

		private void standardChannelToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.ImportFile("Standard Channel(*.STD)|*.STD");
		}

		private void normalToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			PrintEvent.Instance().SendMessage(0);
		}

		private void blackandwhiteprint_Click(object sender, System.EventArgs e)
		{
			PrintEvent.Instance().SendMessage(1);
		}

		private void economicprint_Click(object sender, System.EventArgs e)
		{
			PrintEvent.Instance().SendMessage(2);
		}

		private void normalToolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
			CopyImageEvent.Instance().SendMessage(0);
		}

		private void blackandwhitecopy_Click(object sender, System.EventArgs e)
		{
			CopyImageEvent.Instance().SendMessage(1);
		}

		private void economiccopy_Click(object sender, System.EventArgs e)
		{
			CopyImageEvent.Instance().SendMessage(2);
		}

		private void reportToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			ReportEvent.Instance().SendMessage();
		}

		private void closeToolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
			base.ActiveMdiChild.Close();
		}

		private void closeAllToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			CloseAllEvent.Instance().SendMessage();
		}

		private void exitToolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
			base.Close();
		}

		private void toolBarToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if (this.toolStrip1.Visible)
			{
				this.toolStrip1.Visible = false;
				this.toolBarToolStripMenuItem.Image = null;
				return;
			}
			this.toolStrip1.Visible = true;
			this.toolBarToolStripMenuItem.Image = this.imageList1.Images[0];
		}

		private void statusBarToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if (this.statusStrip1.Visible)
			{
				this.statusStrip1.Visible = false;
				this.statusBarToolStripMenuItem.Image = null;
				return;
			}
			this.statusStrip1.Visible = true;
			this.statusBarToolStripMenuItem.Image = this.imageList1.Images[0];
		}

		private void keyPadToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			KeyPadEvent.Instance().SendMessage();
		}

		private void instrumentInformationToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			InformationEvent.Instance().SendMessage();
		}

		private void englishToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.ChooseLanguage(0);
		}

		private void chineseToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.ChooseLanguage(1);
		}

		private void connectToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Select_instr select_instr = new Select_instr(this.languagemode, this);
			select_instr.ShowDialog(this);
		}

		private void disconnectToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			base.ActiveMdiChild.Close();
		}

		private void disconnectAllToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			DisconnectAllEvent.Instance().SendMessage();
		}

		private void currentConnectionToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			CurrentConnection currentConnection = new CurrentConnection(this.languagemode);
			currentConnection.ShowDialog(this);
		}

		private void dataTransferToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			DatatransferEvent.Instance().SendMessage();
		}

		private void fileConvertToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
		}

		private void upgradeInstrumentToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			UpgradeEvent.Instance().SendMessage();
		}

		private void captureAVIToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
		}

		private void taskPlanEditorToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			ShowTaskPlanEvent.Instance().SendMessage();
		}

		private void kmlConvertorToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
			openFileDialog.Filter = "CSV(*.csv)|*.csv";
			openFileDialog.RestoreDirectory = true;
			openFileDialog.Multiselect = false;
			openFileDialog.Title = "Open File";
			openFileDialog.AddExtension = true;
			if (openFileDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
			{
				CSVtoKMLForm cSVtoKMLForm = new CSVtoKMLForm(openFileDialog.FileName, this.languagemode);
				cSVtoKMLForm.ShowDialog(this);
			}
		}

		private void spectrogramFileMergeToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			FileMerge fileMerge = new FileMerge(this.languagemode);
			fileMerge.ShowDialog(this);
		}

		private void optionsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Options options = new Options(this.languagemode);
			options.ShowDialog(this);
		}

		private void cascadeToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			base.LayoutMdi(System.Windows.Forms.MdiLayout.Cascade);
		}

		private void tileHorizontalToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			base.LayoutMdi(System.Windows.Forms.MdiLayout.TileHorizontal);
		}

		private void tileVerticalToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			base.LayoutMdi(System.Windows.Forms.MdiLayout.TileVertical);
		}

		private void helpTopicsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Help.ShowHelp(this, Mainfrm.SysPath + "\\Help.chm");
		}

		private void aboutToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			About about = new About();
			about.ShowDialog(this);
		}

		private void limitToolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
			this.NewLimitFile();
		}

		private void correctionsToolStripMenuItem2_Click(object sender, System.EventArgs e)
		{
			this.NewCorrectionsFile();
		}

		private void antToolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
			this.NewAntFile();
		}

		private void sTDToolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
			this.NewStdFile();
		}

		private void tlsOpen_Click(object sender, System.EventArgs e)
		{
			this.OpenFile();
		}

		private void tlsSave_Click(object sender, System.EventArgs e)
		{
			SaveEvent.Instance().SendMessage();
		}

		private void normalToolStripMenuItem2_Click(object sender, System.EventArgs e)
		{
			CopyImageEvent.Instance().SendMessage(0);
		}

		private void blackandwhiteToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			CopyImageEvent.Instance().SendMessage(1);
		}

		private void economicToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			CopyImageEvent.Instance().SendMessage(2);
		}

		private void normalToolStripMenuItem3_Click(object sender, System.EventArgs e)
		{
			PrintEvent.Instance().SendMessage(0);
		}

		private void blackandwhiteToolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
			PrintEvent.Instance().SendMessage(1);
		}

		private void economicToolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
			PrintEvent.Instance().SendMessage(2);
		}

		private void tlsKeypad_Click(object sender, System.EventArgs e)
		{
			KeyPadEvent.Instance().SendMessage();
		}

		private void tslConnect_Click(object sender, System.EventArgs e)
		{
			Select_instr select_instr = new Select_instr(this.languagemode, this);
			select_instr.ShowDialog(this);
		}

		private void tlsDisconnect_Click(object sender, System.EventArgs e)
		{
			base.ActiveMdiChild.Close();
		}
	}
}
