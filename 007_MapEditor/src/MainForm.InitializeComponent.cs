/*
 * Builds the window's menus, toolbar, status bar and inputs, and wires their event handlers.
 */
using System;
using System.Windows.Forms;

namespace MapEditor
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Layout stays suspended until every control's properties are set, then resumes once.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MapEditor.MainForm));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			this.mainMenu = new System.Windows.Forms.MenuStrip();
			this.fileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.printMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuClose = new System.Windows.Forms.ToolStripMenuItem();
			this.personalizeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.layerDeleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.closeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.recentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.rulerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.legendMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.redoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.statisticsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.undoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.layerRenameMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.layerVisibleMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.filterMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.layersMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pasteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.stationsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.settingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gridMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.themeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.importMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.colorMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.zoomMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuStations = new System.Windows.Forms.ToolStripMenuItem();
			this.cutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.selectAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuExport = new System.Windows.Forms.ToolStripMenuItem();
			this.languageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.layerDownMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sortMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mapsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.layerUpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.layerLockMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fullScreenMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gridSizeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.snapMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.guidesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mainToolStrip = new System.Windows.Forms.ToolStrip();
			this.zoomOutButton = new System.Windows.Forms.ToolStripButton();
			this.layerDownButton = new System.Windows.Forms.ToolStripButton();
			this.openButton = new System.Windows.Forms.ToolStripButton();
			this.layerUpButton = new System.Windows.Forms.ToolStripButton();
			this.addLayerButton = new System.Windows.Forms.ToolStripButton();
			this.zoomInButton = new System.Windows.Forms.ToolStripButton();
			this.saveButton = new System.Windows.Forms.ToolStripButton();
			this.layerLabel = new System.Windows.Forms.ToolStripLabel();
			this.searchBox = new System.Windows.Forms.ToolStripTextBox();
			this.removeLayerButton = new System.Windows.Forms.ToolStripButton();
			this.scaleSelector = new System.Windows.Forms.NumericUpDown();
			this.iconList = new System.Windows.Forms.ImageList(this.components);
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.messageLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.progressBar = new System.Windows.Forms.ToolStripProgressBar();
			this.coordinatesLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.helpProvider = new System.Windows.Forms.HelpProvider();
			this.areaInput = new System.Windows.Forms.NumericUpDown();
			this.dataTable = new exartimata.BasicTable();
			this.mainMenu.SuspendLayout();
			this.mainToolStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.scaleSelector)).BeginInit();
			this.statusStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.areaInput)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable)).BeginInit();
			this.SuspendLayout();
			// mainMenu
			this.mainMenu.AllowMerge = false;
			this.mainMenu.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.fileMenuItem, this.fitMenuItem, this.layersMenuItem, this.menuStations, this.menuExport, this.editMenuItem, this.newMenuItem, this.toolsMenuItem });
			this.mainMenu.Location = new System.Drawing.Point(0, 0);
			this.mainMenu.Name = "";
			this.mainMenu.ShowItemToolTips = true;
			this.mainMenu.Size = new System.Drawing.Size(1276, 24);
			this.mainMenu.TabIndex = 0;
			this.mainMenu.Text = "";
			// fileMenuItem
			this.fileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.printMenuItem, this.menuClose, this.personalizeMenuItem, this.layerDeleteMenuItem, this.helpMenuItem, this.closeMenuItem, this.recentMenuItem });
			this.fileMenuItem.Name = "";
			this.fileMenuItem.Size = new System.Drawing.Size(60, 20);
			this.fileMenuItem.Text = "";
			// printMenuItem
			this.printMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("fcn.Image")));
			this.printMenuItem.Name = "";
			this.printMenuItem.ShortcutKeyDisplayString = "";
			this.printMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
			this.printMenuItem.Size = new System.Drawing.Size(225, 22);
			this.printMenuItem.Text = "";
			this.printMenuItem.Click += new System.EventHandler(this.HandleRefresh);
			// menuClose
			this.menuClose.Image = ((System.Drawing.Image)(resources.GetObject("fdr.Image")));
			this.menuClose.Name = "";
			this.menuClose.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
			this.menuClose.Size = new System.Drawing.Size(225, 22);
			this.menuClose.Text = "";
			this.menuClose.Click += new System.EventHandler(this.OnRebuildClick);
			// personalizeMenuItem
			this.personalizeMenuItem.Name = "";
			this.personalizeMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
			this.personalizeMenuItem.Size = new System.Drawing.Size(225, 22);
			this.personalizeMenuItem.Text = "";
			this.personalizeMenuItem.Click += new System.EventHandler(this.OnLoadLayersClick);
			// layerDeleteMenuItem
			this.layerDeleteMenuItem.Name = "";
			this.layerDeleteMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G)));
			this.layerDeleteMenuItem.Size = new System.Drawing.Size(225, 22);
			this.layerDeleteMenuItem.Text = "";
			this.layerDeleteMenuItem.Click += new System.EventHandler(this.OnSaveMapAsClick);
			// helpMenuItem
			this.helpMenuItem.Name = "";
			this.helpMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
			this.helpMenuItem.Size = new System.Drawing.Size(225, 22);
			this.helpMenuItem.Text = "";
			this.helpMenuItem.Click += new System.EventHandler(this.OnRunExportClick);
			// closeMenuItem
			this.closeMenuItem.Name = "";
			this.closeMenuItem.Size = new System.Drawing.Size(225, 22);
			this.closeMenuItem.Text = "";
			this.closeMenuItem.Click += new System.EventHandler(this.OnSaveImageClick);
			// recentMenuItem
			this.recentMenuItem.Name = "";
			this.recentMenuItem.Size = new System.Drawing.Size(225, 22);
			this.recentMenuItem.Text = "";
			this.recentMenuItem.Click += new System.EventHandler(this.CopyMap);
			// fitMenuItem
			this.fitMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.rulerMenuItem, this.legendMenuItem, this.redoMenuItem, this.statisticsMenuItem, this.copyMenuItem, this.undoMenuItem, this.layerRenameMenuItem, this.layerVisibleMenuItem, this.filterMenuItem });
			this.fitMenuItem.Enabled = false;
			this.fitMenuItem.Name = "";
			this.fitMenuItem.Size = new System.Drawing.Size(53, 20);
			this.fitMenuItem.Text = "";
			this.fitMenuItem.Visible = false;
			// rulerMenuItem
			this.rulerMenuItem.Name = "";
			this.rulerMenuItem.Size = new System.Drawing.Size(261, 22);
			this.rulerMenuItem.Text = "";
			this.rulerMenuItem.Click += new System.EventHandler(this.OnLoadMapClick);
			// legendMenuItem
			this.legendMenuItem.Name = "";
			this.legendMenuItem.Size = new System.Drawing.Size(261, 22);
			this.legendMenuItem.Text = "";
			this.legendMenuItem.Click += new System.EventHandler(this.OnAdjustLayerIndexClick);
			// redoMenuItem
			this.redoMenuItem.Name = "";
			this.redoMenuItem.Size = new System.Drawing.Size(261, 22);
			this.redoMenuItem.Text = "";
			this.redoMenuItem.Click += new System.EventHandler(this.OnTagsClick);
			// statisticsMenuItem
			this.statisticsMenuItem.Name = "";
			this.statisticsMenuItem.Size = new System.Drawing.Size(261, 22);
			this.statisticsMenuItem.Text = "";
			this.statisticsMenuItem.Click += new System.EventHandler(this.OnClearTagsClick);
			// copyMenuItem
			this.copyMenuItem.Name = "";
			this.copyMenuItem.Size = new System.Drawing.Size(261, 22);
			this.copyMenuItem.Text = "";
			this.copyMenuItem.Click += new System.EventHandler(this.ShowMapSettings);
			// undoMenuItem
			this.undoMenuItem.Name = "";
			this.undoMenuItem.Size = new System.Drawing.Size(261, 22);
			this.undoMenuItem.Text = "";
			this.undoMenuItem.Click += new System.EventHandler(this.ShowLayerPersonalization);
			// layerRenameMenuItem
			this.layerRenameMenuItem.Name = "";
			this.layerRenameMenuItem.Size = new System.Drawing.Size(261, 22);
			this.layerRenameMenuItem.Text = "";
			this.layerRenameMenuItem.Click += new System.EventHandler(this.OnSaveSelectedPartsClick);
			// layerVisibleMenuItem
			this.layerVisibleMenuItem.Name = "";
			this.layerVisibleMenuItem.Size = new System.Drawing.Size(261, 22);
			this.layerVisibleMenuItem.Text = "";
			this.layerVisibleMenuItem.Click += new System.EventHandler(this.OnOpenFileClick);
			// filterMenuItem
			this.filterMenuItem.Name = "";
			this.filterMenuItem.Size = new System.Drawing.Size(261, 22);
			this.filterMenuItem.Text = "";
			this.filterMenuItem.Visible = false;
			this.filterMenuItem.Click += new System.EventHandler(this.OnStartClick);
			// layersMenuItem
			this.layersMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.pasteMenuItem, this.stationsMenuItem, this.exitMenuItem, this.settingsMenuItem, this.exportMenuItem, this.importMenuItem, this.colorMenuItem, this.zoomMenuItem });
			this.layersMenuItem.Name = "";
			this.layersMenuItem.Size = new System.Drawing.Size(107, 20);
			this.layersMenuItem.Text = "";
			this.layersMenuItem.Visible = false;
			// pasteMenuItem
			this.pasteMenuItem.Name = "";
			this.pasteMenuItem.Size = new System.Drawing.Size(277, 22);
			this.pasteMenuItem.Text = "";
			this.pasteMenuItem.Click += new System.EventHandler(this.OnStationsClick);
			// stationsMenuItem
			this.stationsMenuItem.Name = "";
			this.stationsMenuItem.Size = new System.Drawing.Size(277, 22);
			this.stationsMenuItem.Text = "";
			this.stationsMenuItem.Click += new System.EventHandler(this.OnStationInfoClick);
			// exitMenuItem
			this.exitMenuItem.Name = "";
			this.exitMenuItem.Size = new System.Drawing.Size(277, 22);
			this.exitMenuItem.Text = "";
			this.exitMenuItem.Click += new System.EventHandler(this.OnStationsListClick);
			// settingsMenuItem
			this.settingsMenuItem.Name = "";
			this.settingsMenuItem.Size = new System.Drawing.Size(277, 22);
			this.settingsMenuItem.Text = "";
			this.settingsMenuItem.Click += new System.EventHandler(this.ShowStationEditor);
			// exportMenuItem
			this.exportMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.aboutMenuItem, this.gridMenuItem, this.themeMenuItem });
			this.exportMenuItem.Name = "";
			this.exportMenuItem.Size = new System.Drawing.Size(277, 22);
			this.exportMenuItem.Text = "";
			// aboutMenuItem
			this.aboutMenuItem.Name = "";
			this.aboutMenuItem.Size = new System.Drawing.Size(197, 22);
			this.aboutMenuItem.Text = "";
			this.aboutMenuItem.Click += new System.EventHandler(this.ShowStationsDialog);
			// gridMenuItem
			this.gridMenuItem.Name = "";
			this.gridMenuItem.Size = new System.Drawing.Size(197, 22);
			this.gridMenuItem.Text = "";
			this.gridMenuItem.Click += new System.EventHandler(this.OnStationsReportClick);
			// themeMenuItem
			this.themeMenuItem.Name = "";
			this.themeMenuItem.Size = new System.Drawing.Size(197, 22);
			this.themeMenuItem.Text = "";
			this.themeMenuItem.Click += new System.EventHandler(this.ShowResultDialog);
			// importMenuItem
			this.importMenuItem.Name = "";
			this.importMenuItem.Size = new System.Drawing.Size(277, 22);
			this.importMenuItem.Text = "";
			this.importMenuItem.Click += new System.EventHandler(this.ShowMapsDialog);
			// colorMenuItem
			this.colorMenuItem.Name = "";
			this.colorMenuItem.Size = new System.Drawing.Size(277, 22);
			this.colorMenuItem.Text = "";
			this.colorMenuItem.Click += new System.EventHandler(this.ShowInfoDialog2);
			// zoomMenuItem
			this.zoomMenuItem.Name = "";
			this.zoomMenuItem.Size = new System.Drawing.Size(277, 22);
			this.zoomMenuItem.Text = "";
			this.zoomMenuItem.Click += new System.EventHandler(this.OnStationsEditClick);
			// menuStations
			this.menuStations.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.cutMenuItem, this.selectAllMenuItem });
			this.menuStations.Name = "";
			this.menuStations.Size = new System.Drawing.Size(93, 20);
			this.menuStations.Text = "";
			this.menuStations.ToolTipText = "";
			this.menuStations.Visible = false;
			// cutMenuItem
			this.cutMenuItem.Name = "";
			this.cutMenuItem.Size = new System.Drawing.Size(248, 22);
			this.cutMenuItem.Text = "";
			this.cutMenuItem.Click += new System.EventHandler(this.OnPrincipalSettingsClick);
			// selectAllMenuItem
			this.selectAllMenuItem.Name = "";
			this.selectAllMenuItem.Size = new System.Drawing.Size(248, 22);
			this.selectAllMenuItem.Text = "";
			this.selectAllMenuItem.Click += new System.EventHandler(this.OnMapSettingsClick);
			// menuExport
			this.menuExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.languageMenuItem, this.layerDownMenuItem, this.sortMenuItem });
			this.menuExport.Name = "";
			this.menuExport.Size = new System.Drawing.Size(152, 20);
			this.menuExport.Text = "";
			this.menuExport.Visible = false;
			// languageMenuItem
			this.languageMenuItem.Name = "";
			this.languageMenuItem.Size = new System.Drawing.Size(274, 22);
			this.languageMenuItem.Text = "";
			this.languageMenuItem.Click += new System.EventHandler(this.ShowAreaDialogRetry);
			// layerDownMenuItem
			this.layerDownMenuItem.Name = "";
			this.layerDownMenuItem.Size = new System.Drawing.Size(274, 22);
			this.layerDownMenuItem.Text = "";
			this.layerDownMenuItem.Click += new System.EventHandler(this.OnCreateContourClick);
			// sortMenuItem
			this.sortMenuItem.Name = "";
			this.sortMenuItem.Size = new System.Drawing.Size(274, 22);
			this.sortMenuItem.Text = "";
			this.sortMenuItem.Click += new System.EventHandler(this.ShowViewer);
			// editMenuItem
			this.editMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mapsMenuItem, this.layerUpMenuItem, this.layerLockMenuItem, this.fullScreenMenuItem });
			this.editMenuItem.Name = "";
			this.editMenuItem.Size = new System.Drawing.Size(69, 20);
			this.editMenuItem.Text = "";
			// mapsMenuItem
			this.mapsMenuItem.Enabled = false;
			this.mapsMenuItem.Name = "";
			this.mapsMenuItem.Size = new System.Drawing.Size(235, 22);
			this.mapsMenuItem.Text = "";
			this.mapsMenuItem.Click += new System.EventHandler(this.ShowPreferences);
			// layerUpMenuItem
			this.layerUpMenuItem.Name = "";
			this.layerUpMenuItem.Size = new System.Drawing.Size(235, 22);
			this.layerUpMenuItem.Text = "";
			this.layerUpMenuItem.Click += new System.EventHandler(this.OpenHelp);
			// layerLockMenuItem
			this.layerLockMenuItem.Enabled = false;
			this.layerLockMenuItem.Name = "";
			this.layerLockMenuItem.Size = new System.Drawing.Size(235, 22);
			this.layerLockMenuItem.Text = "";
			this.layerLockMenuItem.Click += new System.EventHandler(this.OnShowOptionsClick);
			// fullScreenMenuItem
			this.fullScreenMenuItem.Name = "";
			this.fullScreenMenuItem.Size = new System.Drawing.Size(235, 22);
			this.fullScreenMenuItem.Text = "";
			this.fullScreenMenuItem.Click += new System.EventHandler(this.ConfirmAndRestart);
			// newMenuItem
			this.newMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.gridSizeMenuItem, this.snapMenuItem, this.guidesMenuItem });
			this.newMenuItem.Name = "";
			this.newMenuItem.ShortcutKeyDisplayString = "";
			this.newMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F11;
			this.newMenuItem.Size = new System.Drawing.Size(53, 20);
			this.newMenuItem.Text = "";
			this.newMenuItem.ToolTipText = "";
			// gridSizeMenuItem
			this.gridSizeMenuItem.Name = "";
			this.gridSizeMenuItem.Size = new System.Drawing.Size(178, 22);
			this.gridSizeMenuItem.Text = "";
			this.gridSizeMenuItem.Click += new System.EventHandler(this.OpenManual);
			// snapMenuItem
			this.snapMenuItem.Name = "";
			this.snapMenuItem.Size = new System.Drawing.Size(178, 22);
			this.snapMenuItem.Text = "";
			this.snapMenuItem.Click += new System.EventHandler(this.OpenHomepage);
			// guidesMenuItem
			this.guidesMenuItem.Name = "";
			this.guidesMenuItem.Size = new System.Drawing.Size(178, 22);
			this.guidesMenuItem.Text = "";
			this.guidesMenuItem.Click += new System.EventHandler(this.OpenSupport);
			// toolsMenuItem
			this.toolsMenuItem.Checked = true;
			this.toolsMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolsMenuItem.Name = "";
			this.toolsMenuItem.Size = new System.Drawing.Size(63, 20);
			this.toolsMenuItem.Text = "";
			this.toolsMenuItem.Click += new System.EventHandler(this.ShowInfoDialog);
			// mainToolStrip
			this.mainToolStrip.AllowMerge = false;
			this.mainToolStrip.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.mainToolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.mainToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.zoomOutButton, this.layerDownButton, this.openButton, this.layerUpButton, this.addLayerButton, this.zoomInButton, this.saveButton, this.layerLabel, this.searchBox, this.removeLayerButton });
			this.mainToolStrip.Location = new System.Drawing.Point(0, 24);
			this.mainToolStrip.Name = "";
			this.mainToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.mainToolStrip.Size = new System.Drawing.Size(1276, 25);
			this.mainToolStrip.Stretch = true;
			this.mainToolStrip.TabIndex = 1;
			// zoomOutButton
			this.zoomOutButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.zoomOutButton.Image = ((System.Drawing.Image)(resources.GetObject("fbx.Image")));
			this.zoomOutButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.zoomOutButton.Name = "";
			this.zoomOutButton.Size = new System.Drawing.Size(23, 22);
			this.zoomOutButton.Text = "";
			this.zoomOutButton.Click += new System.EventHandler(this.OpenWebsite);
			// layerDownButton
			this.layerDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.layerDownButton.Image = ((System.Drawing.Image)(resources.GetObject("fdj.Image")));
			this.layerDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.layerDownButton.Name = "";
			this.layerDownButton.Size = new System.Drawing.Size(23, 22);
			this.layerDownButton.Text = "";
			this.layerDownButton.Click += new System.EventHandler(this.OnRefreshClick);
			// openButton
			this.openButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.openButton.Image = ((System.Drawing.Image)(resources.GetObject("fbv.Image")));
			this.openButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.openButton.Name = "";
			this.openButton.Size = new System.Drawing.Size(23, 22);
			this.openButton.ToolTipText = "";
			this.openButton.Click += new System.EventHandler(this.OpenHelpFile);
			// layerUpButton
			this.layerUpButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.layerUpButton.Enabled = false;
			this.layerUpButton.Image = ((System.Drawing.Image)(resources.GetObject("fel.Image")));
			this.layerUpButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.layerUpButton.Name = "";
			this.layerUpButton.Size = new System.Drawing.Size(23, 22);
			this.layerUpButton.Text = "";
			this.layerUpButton.Click += new System.EventHandler(this.OnLoadLayersMenuClick);
			// addLayerButton
			this.addLayerButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.addLayerButton.Enabled = false;
			this.addLayerButton.Image = ((System.Drawing.Image)(resources.GetObject("fdf.Image")));
			this.addLayerButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.addLayerButton.Name = "";
			this.addLayerButton.Size = new System.Drawing.Size(23, 22);
			this.addLayerButton.Text = "";
			this.addLayerButton.ToolTipText = "";
			this.addLayerButton.Click += new System.EventHandler(this.OnImportMapClick);
			// zoomInButton
			this.zoomInButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.zoomInButton.Enabled = false;
			this.zoomInButton.Image = ((System.Drawing.Image)(resources.GetObject("fbz.Image")));
			this.zoomInButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.zoomInButton.Name = "";
			this.zoomInButton.Size = new System.Drawing.Size(23, 22);
			this.zoomInButton.Text = "";
			this.zoomInButton.ToolTipText = "";
			this.zoomInButton.Click += new System.EventHandler(this.ShowMapProperties);
			// saveButton
			this.saveButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.saveButton.Enabled = false;
			this.saveButton.Image = ((System.Drawing.Image)(resources.GetObject("fby.Image")));
			this.saveButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.saveButton.Name = "";
			this.saveButton.Size = new System.Drawing.Size(23, 22);
			this.saveButton.Text = "";
			this.saveButton.ToolTipText = "";
			this.saveButton.Click += new System.EventHandler(this.ShiftLayerIndices);
			// layerLabel
			this.layerLabel.Enabled = false;
			this.layerLabel.Name = "";
			this.layerLabel.Size = new System.Drawing.Size(126, 22);
			this.layerLabel.Text = "";
			// searchBox
			this.searchBox.AutoSize = false;
			this.searchBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.searchBox.Enabled = false;
			this.searchBox.Name = "";
			this.searchBox.Size = new System.Drawing.Size(150, 25);
			// removeLayerButton
			this.removeLayerButton.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.removeLayerButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.removeLayerButton.Enabled = false;
			this.removeLayerButton.Image = ((System.Drawing.Image)(resources.GetObject("fdg.Image")));
			this.removeLayerButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.removeLayerButton.Name = "";
			this.removeLayerButton.Size = new System.Drawing.Size(23, 22);
			this.removeLayerButton.Text = "";
			this.removeLayerButton.ToolTipText = "";
			this.removeLayerButton.Click += new System.EventHandler(this.HandleScaleChanged);
			// scaleSelector
			this.scaleSelector.DecimalPlaces = 2;
			this.scaleSelector.Enabled = false;
			this.scaleSelector.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.scaleSelector.Increment = new decimal(new int[] { 1000, 0, 0, 0 });
			this.scaleSelector.Location = new System.Drawing.Point(287, 26);
			this.scaleSelector.Maximum = new decimal(new int[] { -1539607552, 11, 0, 0 });
			this.scaleSelector.Name = "";
			this.scaleSelector.Size = new System.Drawing.Size(154, 21);
			this.scaleSelector.TabIndex = 2;
			this.scaleSelector.ThousandsSeparator = true;
			this.scaleSelector.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleEnterKey);
			this.iconList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("fdz.ImageStream")));
			this.iconList.TransparentColor = System.Drawing.Color.Transparent;
			this.iconList.Images.SetKeyName(0, "");
			this.iconList.Images.SetKeyName(1, "");
			this.iconList.Images.SetKeyName(2, "");
			this.iconList.Images.SetKeyName(3, "");
			this.iconList.Images.SetKeyName(4, "");
			this.iconList.Images.SetKeyName(5, "");
			this.iconList.Images.SetKeyName(6, "");
			this.iconList.Images.SetKeyName(7, "");
			this.iconList.Images.SetKeyName(8, "");
			this.iconList.Images.SetKeyName(9, "");
			this.iconList.Images.SetKeyName(10, "");
			this.iconList.Images.SetKeyName(11, "");
			this.iconList.Images.SetKeyName(12, "");
			this.iconList.Images.SetKeyName(13, "");
			this.iconList.Images.SetKeyName(14, "");
			this.iconList.Images.SetKeyName(15, "");
			this.iconList.Images.SetKeyName(16, "");
			this.iconList.Images.SetKeyName(17, "");
			this.iconList.Images.SetKeyName(18, "");
			this.iconList.Images.SetKeyName(19, "");
			this.iconList.Images.SetKeyName(20, "");
			this.iconList.Images.SetKeyName(21, "");
			this.iconList.Images.SetKeyName(22, "");
			this.iconList.Images.SetKeyName(23, "");
			this.iconList.Images.SetKeyName(24, "");
			this.iconList.Images.SetKeyName(25, "");
			this.iconList.Images.SetKeyName(26, "");
			this.iconList.Images.SetKeyName(27, "");
			this.iconList.Images.SetKeyName(28, "");
			this.iconList.Images.SetKeyName(29, "");
			this.iconList.Images.SetKeyName(30, "");
			this.iconList.Images.SetKeyName(31, "");
			this.iconList.Images.SetKeyName(32, "");
			this.iconList.Images.SetKeyName(33, "");
			// statusStrip
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.messageLabel, this.progressBar, this.coordinatesLabel, this.statusLabel });
			this.statusStrip.Location = new System.Drawing.Point(0, 611);
			this.statusStrip.Name = "";
			this.statusStrip.Size = new System.Drawing.Size(1276, 22);
			this.statusStrip.SizingGrip = false;
			this.statusStrip.TabIndex = 3;
			// messageLabel
			this.messageLabel.Name = "";
			this.messageLabel.Size = new System.Drawing.Size(54, 17);
			this.messageLabel.Text = "";
			// progressBar
			this.progressBar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.progressBar.MergeAction = System.Windows.Forms.MergeAction.Insert;
			this.progressBar.Name = "";
			this.progressBar.Size = new System.Drawing.Size(500, 16);
			// coordinatesLabel
			this.coordinatesLabel.Name = "";
			this.coordinatesLabel.Size = new System.Drawing.Size(0, 17);
			// statusLabel
			this.statusLabel.Name = "";
			this.statusLabel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.statusLabel.Size = new System.Drawing.Size(0, 17);
			this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// helpProvider
			this.helpProvider.HelpNamespace = "";
			// areaInput
			this.areaInput.Enabled = false;
			this.areaInput.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.areaInput.Increment = new decimal(new int[] { 1000, 0, 0, 0 });
			this.areaInput.Location = new System.Drawing.Point(544, 24);
			this.areaInput.Maximum = new decimal(new int[] { 1783793664, 116, 0, 0 });
			this.areaInput.Name = "";
			this.areaInput.Size = new System.Drawing.Size(154, 21);
			this.areaInput.TabIndex = 4;
			this.areaInput.Visible = false;
			// dataTable
			this.dataTable.AllowUserToAddRows = false;
			this.dataTable.AllowUserToDeleteRows = false;
			this.dataTable.AllowUserToResizeRows = false;
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle7.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dataTable.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle7;
			this.dataTable.BackgroundColor = System.Drawing.Color.White;
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle8.BackColor = System.Drawing.Color.WhiteSmoke;
			dataGridViewCellStyle8.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
			this.dataTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataTable.GridColor = System.Drawing.Color.Black;
			this.dataTable.Isformatiable = true;
			this.dataTable.IsSorteable = true;
			this.dataTable.Location = new System.Drawing.Point(22, 66);
			this.dataTable.Name = "";
			this.dataTable.Presicion = 12;
			this.dataTable.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
			this.dataTable.RowHeadersVisible = false;
			this.dataTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataTable.ShowCellErrors = false;
			this.dataTable.ShowCellToolTips = false;
			this.dataTable.ShowEditingIcon = false;
			this.dataTable.ShowRowErrors = false;
			this.dataTable.Size = new System.Drawing.Size(42, 28);
			this.dataTable.TabIndex = 5;
			this.dataTable.Visible = false;
			// MainForm
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoScroll = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ClientSize = new System.Drawing.Size(1276, 633);
			this.Controls.Add(this.dataTable);
			this.Controls.Add(this.areaInput);
			this.Controls.Add(this.scaleSelector);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.mainToolStrip);
			this.Controls.Add(this.mainMenu);
			this.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.HelpButton = true;
			this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.mainMenu;
			this.Name = "";
			this.helpProvider.SetShowHelp(this, true);
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnFormClosed);
			this.Shown += new System.EventHandler(this.HandleMaximize);
			this.SizeChanged += new System.EventHandler(this.OnFormLoad);
			this.mainMenu.ResumeLayout(false);
			this.mainMenu.PerformLayout();
			this.mainToolStrip.ResumeLayout(false);
			this.mainToolStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.scaleSelector)).EndInit();
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.areaInput)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
