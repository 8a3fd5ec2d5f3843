using System;
using System.Windows.Forms;

namespace MapEditor
{
	public partial class MainForm : Form
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.MenuStrip mainMenu;
		private System.Windows.Forms.ToolStripMenuItem fileMenuItem;
		private System.Windows.Forms.ToolStripMenuItem printMenuItem;
		private System.Windows.Forms.ToolStripMenuItem menuClose;
		private System.Windows.Forms.ToolStripMenuItem personalizeMenuItem;
		private System.Windows.Forms.ToolStripMenuItem layerDeleteMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpMenuItem;
		private System.Windows.Forms.ToolStripMenuItem closeMenuItem;
		private System.Windows.Forms.ToolStripMenuItem recentMenuItem;
		private System.Windows.Forms.ToolStripMenuItem fitMenuItem;
		private System.Windows.Forms.ToolStripMenuItem rulerMenuItem;
		private System.Windows.Forms.ToolStripMenuItem legendMenuItem;
		private System.Windows.Forms.ToolStripMenuItem redoMenuItem;
		private System.Windows.Forms.ToolStripMenuItem statisticsMenuItem;
		private System.Windows.Forms.ToolStripMenuItem copyMenuItem;
		private System.Windows.Forms.ToolStripMenuItem undoMenuItem;
		private System.Windows.Forms.ToolStripMenuItem layerRenameMenuItem;
		private System.Windows.Forms.ToolStripMenuItem layerVisibleMenuItem;
		private System.Windows.Forms.ToolStripMenuItem filterMenuItem;
		private System.Windows.Forms.ToolStripMenuItem layersMenuItem;
		private System.Windows.Forms.ToolStripMenuItem pasteMenuItem;
		private System.Windows.Forms.ToolStripMenuItem stationsMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exitMenuItem;
		private System.Windows.Forms.ToolStripMenuItem settingsMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exportMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aboutMenuItem;
		private System.Windows.Forms.ToolStripMenuItem gridMenuItem;
		private System.Windows.Forms.ToolStripMenuItem themeMenuItem;
		private System.Windows.Forms.ToolStripMenuItem importMenuItem;
		private System.Windows.Forms.ToolStripMenuItem colorMenuItem;
		private System.Windows.Forms.ToolStripMenuItem zoomMenuItem;
		private System.Windows.Forms.ToolStripMenuItem menuStations;
		private System.Windows.Forms.ToolStripMenuItem cutMenuItem;
		private System.Windows.Forms.ToolStripMenuItem selectAllMenuItem;
		private System.Windows.Forms.ToolStripMenuItem menuExport;
		private System.Windows.Forms.ToolStripMenuItem languageMenuItem;
		private System.Windows.Forms.ToolStripMenuItem layerDownMenuItem;
		private System.Windows.Forms.ToolStripMenuItem sortMenuItem;
		private System.Windows.Forms.ToolStripMenuItem editMenuItem;
		private System.Windows.Forms.ToolStripMenuItem mapsMenuItem;
		private System.Windows.Forms.ToolStripMenuItem layerUpMenuItem;
		private System.Windows.Forms.ToolStripMenuItem layerLockMenuItem;
		private System.Windows.Forms.ToolStripMenuItem fullScreenMenuItem;
		private System.Windows.Forms.ToolStripMenuItem newMenuItem;
		private System.Windows.Forms.ToolStripMenuItem gridSizeMenuItem;
		private System.Windows.Forms.ToolStripMenuItem snapMenuItem;
		private System.Windows.Forms.ToolStripMenuItem guidesMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolsMenuItem;
		private System.Windows.Forms.ToolStrip mainToolStrip;
		private System.Windows.Forms.ToolStripButton zoomOutButton;
		private System.Windows.Forms.ToolStripButton layerDownButton;
		private System.Windows.Forms.ToolStripButton openButton;
		private System.Windows.Forms.ToolStripButton layerUpButton;
		private System.Windows.Forms.ToolStripButton addLayerButton;
		private System.Windows.Forms.ToolStripButton zoomInButton;
		private System.Windows.Forms.ToolStripButton saveButton;
		private System.Windows.Forms.ToolStripLabel layerLabel;
		private System.Windows.Forms.ToolStripTextBox searchBox;
		private System.Windows.Forms.ToolStripButton removeLayerButton;
		private System.Windows.Forms.NumericUpDown scaleSelector;
		private System.Windows.Forms.ImageList iconList;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.ToolStripStatusLabel messageLabel;
		private System.Windows.Forms.ToolStripProgressBar progressBar;
		private System.Windows.Forms.ToolStripStatusLabel coordinatesLabel;
		private System.Windows.Forms.ToolStripStatusLabel statusLabel;
		private System.Windows.Forms.HelpProvider helpProvider;
		private System.Windows.Forms.NumericUpDown areaInput;
		private exartimata.BasicTable dataTable;
		public MapWindow mapHost;
		public ExcelExporter Exporter;
		public bool HasInputFile;
		public string[] FileNames;
		private System.Threading.Thread primaryThread;
		private System.Threading.Thread importThread;
		private System.Threading.Thread BackgroundThread;

		public MainForm()
		{
			mapHost = new MapWindow();
			IsMdiContainer = true;
			Exporter = new ExcelExporter(this);
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
