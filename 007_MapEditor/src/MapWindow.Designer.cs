namespace MapEditor
{
    public class MapWindow : System.Windows.Forms.Form
    {
        public System.Windows.Forms.ToolStripButton ToolbarButtonOne;
        public System.Windows.Forms.ToolStripButton ToolbarButtonTwo;
        public System.Windows.Forms.ToolStripButton ToolbarButtonThree;
        public System.Windows.Forms.ToolStripButton ToolbarButtonFour;
        public System.Windows.Forms.ToolStripButton ToolbarButtonFive;
        public System.Windows.Forms.ToolStripButton ToolbarButtonSix;
        public System.Windows.Forms.ToolStripButton ToolbarButtonSeven;
        public System.Windows.Forms.ToolStripButton ToolbarButtonEight;
        public System.Windows.Forms.ToolStripButton ToolbarButtonNine;
        private System.Windows.Forms.TabPage spareTabPage1;
        private System.Windows.Forms.TabPage spareTabPage2;
        private System.Windows.Forms.SplitContainer mainSplitContainer;
        private System.Windows.Forms.SplitContainer mapSplitContainer;
        public selroria.MapaF MapView;
        public selroria.MapaF Viewer { get { return MapView; } }
        public selroria.MapaF mapViewer { get { return MapView; } }
        public selroria.MapaF Canvas { get { return MapView; } }
        public selroria.TabMap LayerTabs;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel xCoordinateLabel;
        private System.Windows.Forms.ToolStripStatusLabel yCoordinateLabel;
        private selroria.zoombar zoomBar;
        public selroria.atribtableAd AttributeTable;
        public System.Windows.Forms.TabControl MainTabs;
        private System.Windows.Forms.TabPage attributeTabPage;
        private System.Windows.Forms.TabPage selectionTabPage;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        private System.Windows.Forms.ToolStripButton hideMapButton;
        private System.Windows.Forms.ToolStripButton showMapButton;
        public selroria.atribcloneselect CloneSelectionTable;
        private System.Windows.Forms.TabPage spareTabPage11;
        private System.Windows.Forms.TabPage spareTabPage12;
        private System.Windows.Forms.TabPage spareTabPage9;
        private System.Windows.Forms.TabPage spareTabPage10;
        private System.Windows.Forms.TabPage spareTabPage7;
        private System.Windows.Forms.TabPage spareTabPage8;
        private System.Windows.Forms.TabPage spareTabPage5;
        private System.Windows.Forms.TabPage spareTabPage6;
        private System.Windows.Forms.TabPage spareTabPage3;
        private System.Windows.Forms.TabPage spareTabPage4;
        private System.Windows.Forms.TabPage layerTabPageOne;
        private System.Windows.Forms.TabPage layerTabPageTwo;

        private System.ComponentModel.IContainer components = null;
        public MapWindow()
        {
            InitializeComponent();
        }
        private void ParamatrosDialogo_Load(object sender, System.EventArgs e)
        {
            MapView.ClaerAllSelection();
            System.Threading.Thread.Sleep(50);
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            MapView.FullScrean();
        }
        private void map_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            xCoordinateLabel.Text = "x: " + MapView.GetX((double)e.X).ToString();
            yCoordinateLabel.Text = "y: " + MapView.GetY((double)e.Y).ToString();
        }
        private void map_Resize(object sender, System.EventArgs e)
        {
            MapView.FullScrean();
        }
        private void map_MouseUp(object sender, System.EventArgs e)
        {
            AttributeTable.ClearSelection();
        }
        private void map_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            AttributeTable.ClearSelection();
        }
        private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (MainTabs.SelectedIndex == 0)
                {
                    AttributeTable.Refresh();

                }
                if (MainTabs.SelectedIndex == 1)
                {
                    CloneSelectionTable.Refresh();

                }
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("");
                System.Windows.Forms.Application.Exit();
            }
        }
        private void hidemapbutton_Click(object sender, System.EventArgs e)
        {
            mainSplitContainer.Panel2Collapsed = true;
            hideMapButton.Visible = false;
            showMapButton.Visible = true;
        }
        private void showmapbutton_Click(object sender, System.EventArgs e)
        {
            mainSplitContainer.Panel2Collapsed = false;
            hideMapButton.Visible = true;
            showMapButton.Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MapWindow));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.spareTabPage1 = new System.Windows.Forms.TabPage();
            this.spareTabPage2 = new System.Windows.Forms.TabPage();
            this.ToolbarButtonOne = new System.Windows.Forms.ToolStripButton();
            this.ToolbarButtonTwo = new System.Windows.Forms.ToolStripButton();
            this.ToolbarButtonThree = new System.Windows.Forms.ToolStripButton();
            this.ToolbarButtonFour = new System.Windows.Forms.ToolStripButton();
            this.ToolbarButtonFive = new System.Windows.Forms.ToolStripButton();
            this.ToolbarButtonSix = new System.Windows.Forms.ToolStripButton();
            this.ToolbarButtonSeven = new System.Windows.Forms.ToolStripButton();
            this.ToolbarButtonEight = new System.Windows.Forms.ToolStripButton();
            this.ToolbarButtonNine = new System.Windows.Forms.ToolStripButton();
            this.mainSplitContainer = new System.Windows.Forms.SplitContainer();
            this.mapSplitContainer = new System.Windows.Forms.SplitContainer();
            this.LayerTabs = new selroria.TabMap();
            this.AttributeTable = new selroria.atribtableAd();
            this.MapView = new selroria.MapaF();
            this.CloneSelectionTable = new selroria.atribcloneselect();
            this.spareTabPage3 = new System.Windows.Forms.TabPage();
            this.spareTabPage4 = new System.Windows.Forms.TabPage();
            this.layerTabPageOne = new System.Windows.Forms.TabPage();
            this.layerTabPageTwo = new System.Windows.Forms.TabPage();
            this.zoomBar = new selroria.zoombar();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.xCoordinateLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.yCoordinateLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.hideMapButton = new System.Windows.Forms.ToolStripButton();
            this.showMapButton = new System.Windows.Forms.ToolStripButton();
            this.MainTabs = new System.Windows.Forms.TabControl();
            this.attributeTabPage = new System.Windows.Forms.TabPage();
            this.selectionTabPage = new System.Windows.Forms.TabPage();
            this.spareTabPage5 = new System.Windows.Forms.TabPage();
            this.spareTabPage6 = new System.Windows.Forms.TabPage();
            this.spareTabPage7 = new System.Windows.Forms.TabPage();
            this.spareTabPage8 = new System.Windows.Forms.TabPage();
            this.spareTabPage9 = new System.Windows.Forms.TabPage();
            this.spareTabPage10 = new System.Windows.Forms.TabPage();
            this.spareTabPage11 = new System.Windows.Forms.TabPage();
            this.spareTabPage12 = new System.Windows.Forms.TabPage();
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer)).BeginInit();
            this.mainSplitContainer.Panel1.SuspendLayout();
            this.mainSplitContainer.Panel2.SuspendLayout();
            this.mainSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mapSplitContainer)).BeginInit();
            this.mapSplitContainer.Panel1.SuspendLayout();
            this.mapSplitContainer.Panel2.SuspendLayout();
            this.mapSplitContainer.SuspendLayout();
            this.LayerTabs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AttributeTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CloneSelectionTable)).BeginInit();
            this.statusStrip.SuspendLayout();
            this.MainTabs.SuspendLayout();
            this.attributeTabPage.SuspendLayout();
            this.selectionTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // spareTabPage1
            // 
            this.spareTabPage1.Location = new System.Drawing.Point(4, 4);
            this.spareTabPage1.Name = "aoz";

            this.spareTabPage1.Size = new System.Drawing.Size(189, 458);
            this.spareTabPage1.TabIndex = 0;
            this.spareTabPage1.Text = "";
            this.spareTabPage1.Visible = false;
            // 
            // spareTabPage2
            // 
            this.spareTabPage2.Location = new System.Drawing.Point(4, 4);
            this.spareTabPage2.Name = "apa";

            this.spareTabPage2.Size = new System.Drawing.Size(189, 458);
            this.spareTabPage2.TabIndex = 1;
            this.spareTabPage2.Text = "";
            this.spareTabPage2.Visible = false;
            // 
            // ToolbarButtonOne
            // 
            this.ToolbarButtonOne.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolbarButtonOne.Image = ((System.Drawing.Image)(resources.GetObject("aoq.Image")));
            this.ToolbarButtonOne.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolbarButtonOne.Name = "aoq";
            this.ToolbarButtonOne.Size = new System.Drawing.Size(21, 20);
            this.ToolbarButtonOne.Text = "";
            // 
            // ToolbarButtonTwo
            // 
            this.ToolbarButtonTwo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolbarButtonTwo.Image = ((System.Drawing.Image)(resources.GetObject("aor.Image")));
            this.ToolbarButtonTwo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolbarButtonTwo.Name = "aor";
            this.ToolbarButtonTwo.Size = new System.Drawing.Size(21, 20);
            this.ToolbarButtonTwo.Text = "";
            // 
            // ToolbarButtonThree
            // 
            this.ToolbarButtonThree.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolbarButtonThree.Image = ((System.Drawing.Image)(resources.GetObject("aos.Image")));
            this.ToolbarButtonThree.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolbarButtonThree.Name = "aos";
            this.ToolbarButtonThree.Size = new System.Drawing.Size(21, 20);
            this.ToolbarButtonThree.Text = "";
            // 
            // ToolbarButtonFour
            // 
            this.ToolbarButtonFour.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolbarButtonFour.Image = ((System.Drawing.Image)(resources.GetObject("aot.Image")));
            this.ToolbarButtonFour.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolbarButtonFour.Name = "aot";
            this.ToolbarButtonFour.Size = new System.Drawing.Size(21, 20);
            this.ToolbarButtonFour.Text = "";
            // 
            // ToolbarButtonFive
            // 
            this.ToolbarButtonFive.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolbarButtonFive.Image = ((System.Drawing.Image)(resources.GetObject("aou.Image")));
            this.ToolbarButtonFive.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolbarButtonFive.Name = "aou";
            this.ToolbarButtonFive.Size = new System.Drawing.Size(21, 20);
            this.ToolbarButtonFive.Text = "";
            // 
            // ToolbarButtonSix
            // 
            this.ToolbarButtonSix.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolbarButtonSix.Image = ((System.Drawing.Image)(resources.GetObject("aov.Image")));
            this.ToolbarButtonSix.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolbarButtonSix.Name = "aov";
            this.ToolbarButtonSix.Size = new System.Drawing.Size(21, 20);
            this.ToolbarButtonSix.Text = "";
            // 
            // ToolbarButtonSeven
            // 
            this.ToolbarButtonSeven.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolbarButtonSeven.Image = ((System.Drawing.Image)(resources.GetObject("aow.Image")));
            this.ToolbarButtonSeven.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolbarButtonSeven.Name = "aow";
            this.ToolbarButtonSeven.Size = new System.Drawing.Size(21, 20);
            this.ToolbarButtonSeven.Text = "";
            // 
            // ToolbarButtonEight
            // 
            this.ToolbarButtonEight.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolbarButtonEight.Image = ((System.Drawing.Image)(resources.GetObject("aox.Image")));
            this.ToolbarButtonEight.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolbarButtonEight.Name = "aox";
            this.ToolbarButtonEight.Size = new System.Drawing.Size(21, 20);
            this.ToolbarButtonEight.Text = "";
            // 
            // ToolbarButtonNine
            // 
            this.ToolbarButtonNine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolbarButtonNine.Image = ((System.Drawing.Image)(resources.GetObject("aoy.Image")));
            this.ToolbarButtonNine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolbarButtonNine.Name = "aoy";
            this.ToolbarButtonNine.Size = new System.Drawing.Size(21, 20);
            this.ToolbarButtonNine.Text = "";
            // 
            // mainSplitContainer
            // 
            this.mainSplitContainer.BackColor = System.Drawing.Color.White;
            this.mainSplitContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mainSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainSplitContainer.ForeColor = System.Drawing.Color.Transparent;
            this.mainSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.mainSplitContainer.Name = "apb";

            this.mainSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // mainSplitContainer.Panel1
            // 
            this.mainSplitContainer.Panel1.Controls.Add(this.mapSplitContainer);
            this.mainSplitContainer.Panel1MinSize = 2;
            // 
            // mainSplitContainer.Panel2
            // 
            this.mainSplitContainer.Panel2.Controls.Add(this.MainTabs);
            this.mainSplitContainer.Panel2MinSize = 2;

            this.mainSplitContainer.Size = new System.Drawing.Size(1243, 617);
            this.mainSplitContainer.SplitterDistance = 466;
            this.mainSplitContainer.SplitterIncrement = 3;
            this.mainSplitContainer.SplitterWidth = 1;
            this.mainSplitContainer.TabIndex = 2;
            this.mainSplitContainer.TabStop = false;
            // 
            // mapSplitContainer
            // 
            this.mapSplitContainer.BackColor = System.Drawing.Color.Transparent;
            this.mapSplitContainer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mapSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mapSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.mapSplitContainer.Name = "apc";
            // 
            // mapSplitContainer.Panel1
            // 
            this.mapSplitContainer.Panel1.Controls.Add(this.LayerTabs);

            this.mapSplitContainer.Panel1MinSize = 5;
            // 
            // mapSplitContainer.Panel2
            // 
            this.mapSplitContainer.Panel2.BackColor = System.Drawing.Color.White;
            this.mapSplitContainer.Panel2.Controls.Add(this.MapView);
            this.mapSplitContainer.Panel2.Controls.Add(this.zoomBar);
            this.mapSplitContainer.Panel2.Controls.Add(this.statusStrip);

            this.mapSplitContainer.Size = new System.Drawing.Size(1241, 464);
            this.mapSplitContainer.SplitterDistance = 195;
            this.mapSplitContainer.SplitterIncrement = 5;
            this.mapSplitContainer.SplitterWidth = 1;
            this.mapSplitContainer.TabIndex = 1;
            // 
            // LayerTabs
            // 
            this.LayerTabs.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.LayerTabs.AtribTable = this.AttributeTable;
            this.LayerTabs.Controls.Add(this.layerTabPageOne);
            this.LayerTabs.Controls.Add(this.layerTabPageTwo);
            this.LayerTabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LayerTabs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            this.LayerTabs.Location = new System.Drawing.Point(0, 0);
            this.LayerTabs.Mapa = this.MapView;
            this.LayerTabs.Name = "tableLayoutPanel1";
            this.LayerTabs.SelectedIndex = 0;

            this.LayerTabs.Size = new System.Drawing.Size(191, 460);
            this.LayerTabs.TabIndex = 7;
            // 
            // AttributeTable
            // 
            this.AttributeTable.AllowUserToAddRows = false;
            this.AttributeTable.AllowUserToDeleteRows = false;
            this.AttributeTable.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.AttributeTable.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.AttributeTable.BackgroundColor = System.Drawing.Color.White;
            this.AttributeTable.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.AttributeTable.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.AttributeTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.AttributeTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.Desktop;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.AttributeTable.DefaultCellStyle = dataGridViewCellStyle3;
            this.AttributeTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AttributeTable.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.AttributeTable.EnableHeadersVisualStyles = false;
            this.AttributeTable.GridColor = System.Drawing.Color.Black;
            this.AttributeTable.Isformatiable = true;
            this.AttributeTable.IsSorteable = true;
            this.AttributeTable.Location = new System.Drawing.Point(3, 3);
            this.AttributeTable.Mapa = this.MapView;
            this.AttributeTable.Name = "dataGridView2";

            this.AttributeTable.Presicion = 12;
            this.AttributeTable.ReadOnly = true;
            this.AttributeTable.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.AttributeTable.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.AttributeTable.RowHeadersVisible = false;
            this.AttributeTable.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.AttributeTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.AttributeTable.ShowCellErrors = false;
            this.AttributeTable.ShowCellToolTips = false;
            this.AttributeTable.ShowEditingIcon = false;
            this.AttributeTable.ShowRowErrors = false;
            this.AttributeTable.Size = new System.Drawing.Size(1207, 134);
            this.AttributeTable.TabIndex = 1;
            this.AttributeTable.TabMap = this.LayerTabs;
            this.AttributeTable.VirtualMode = true;
            // 
            // MapView
            // 
            this.MapView.activado = true;
            this.MapView.BackColor = System.Drawing.Color.White;
            this.MapView.Cursor = System.Windows.Forms.Cursors.Default;
            this.MapView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MapView.index = 0;
            this.MapView.Location = new System.Drawing.Point(32, 0);
            this.MapView.Name = "map";
            this.MapView.Size = new System.Drawing.Size(1009, 438);
            this.MapView.TabIndex = 0;
            this.MapView.tabla = this.AttributeTable;
            this.MapView.tablaseleccion = this.CloneSelectionTable;
            this.MapView.TabMap = this.LayerTabs;
            this.MapView.Text = "";
            this.MapView.zoom = 1D;
            this.MapView.zoomtipo = selroria._zoomTipo.Expanding;
            this.MapView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.map_MouseMove);
            // 
            // CloneSelectionTable
            // 
            this.CloneSelectionTable.AllowUserToAddRows = false;
            this.CloneSelectionTable.AllowUserToDeleteRows = false;
            this.CloneSelectionTable.AllowUserToResizeRows = false;
            this.CloneSelectionTable.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.CloneSelectionTable.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.CloneSelectionTable.BackgroundColor = System.Drawing.Color.White;
            this.CloneSelectionTable.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.CloneSelectionTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.CloneSelectionTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.CloneSelectionTable.DefaultCellStyle = dataGridViewCellStyle3;
            this.CloneSelectionTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CloneSelectionTable.EnableHeadersVisualStyles = false;
            this.CloneSelectionTable.GridColor = System.Drawing.Color.Black;
            this.CloneSelectionTable.Isformatiable = true;
            this.CloneSelectionTable.IsSorteable = true;
            this.CloneSelectionTable.Location = new System.Drawing.Point(0, 0);
            this.CloneSelectionTable.Mapa = this.MapView;
            this.CloneSelectionTable.Name = "dataGridView1";

            this.CloneSelectionTable.Presicion = 12;
            this.CloneSelectionTable.ReadOnly = true;
            this.CloneSelectionTable.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.ActiveCaption;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.CloneSelectionTable.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.CloneSelectionTable.RowHeadersVisible = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            this.CloneSelectionTable.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.CloneSelectionTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.CloneSelectionTable.ShowCellErrors = false;
            this.CloneSelectionTable.ShowCellToolTips = false;
            this.CloneSelectionTable.ShowEditingIcon = false;
            this.CloneSelectionTable.ShowRowErrors = false;
            this.CloneSelectionTable.Size = new System.Drawing.Size(1217, 140);
            this.CloneSelectionTable.TabIndex = 0;
            this.CloneSelectionTable.tabla = this.AttributeTable;
            // 
            // spareTabPage3
            // 
            this.spareTabPage3.Location = new System.Drawing.Point(4, 4);
            this.spareTabPage3.Name = "apz";

            this.spareTabPage3.Size = new System.Drawing.Size(184, 438);
            this.spareTabPage3.TabIndex = 0;
            this.spareTabPage3.Text = "";
            this.spareTabPage3.Visible = false;
            // 
            // spareTabPage4
            // 
            this.spareTabPage4.Location = new System.Drawing.Point(4, 4);
            this.spareTabPage4.Name = "aqa";

            this.spareTabPage4.Size = new System.Drawing.Size(184, 438);
            this.spareTabPage4.TabIndex = 1;
            this.spareTabPage4.Text = "";
            this.spareTabPage4.Visible = false;
            // 
            // layerTabPageOne
            // 
            this.layerTabPageOne.Location = new System.Drawing.Point(4, 4);
            this.layerTabPageOne.Name = "aqb";

            this.layerTabPageOne.Size = new System.Drawing.Size(183, 434);
            this.layerTabPageOne.TabIndex = 0;
            this.layerTabPageOne.Text = "";
            this.layerTabPageOne.Visible = false;
            // 
            // layerTabPageTwo
            // 
            this.layerTabPageTwo.Location = new System.Drawing.Point(4, 4);
            this.layerTabPageTwo.Name = "aqc";

            this.layerTabPageTwo.Size = new System.Drawing.Size(184, 438);
            this.layerTabPageTwo.TabIndex = 1;
            this.layerTabPageTwo.Text = "";
            this.layerTabPageTwo.Visible = false;
            // 
            // zoomBar
            // 
            this.zoomBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.zoomBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.zoomBar.Location = new System.Drawing.Point(0, 0);
            this.zoomBar.Mapa = this.MapView;
            this.zoomBar.Name = "zoombar";

            this.zoomBar.Size = new System.Drawing.Size(32, 438);
            this.zoomBar.TabIndex = 4;
            this.zoomBar.Text = "";
            // 
            // statusStrip
            // 
            this.statusStrip.AllowMerge = false;
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel,
            this.xCoordinateLabel,
            this.yCoordinateLabel,
            this.hideMapButton,
            this.showMapButton});
            this.statusStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.statusStrip.Location = new System.Drawing.Point(0, 438);
            this.statusStrip.Name = "apf";

            this.statusStrip.Size = new System.Drawing.Size(1041, 22);
            this.statusStrip.SizingGrip = false;
            this.statusStrip.Stretch = false;
            this.statusStrip.TabIndex = 3;
            // 
            // statusLabel
            // 
            this.statusLabel.BackColor = System.Drawing.SystemColors.Control;
            this.statusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusLabel.ForeColor = System.Drawing.Color.Black;
            this.statusLabel.Name = "apn";

            this.statusLabel.Size = new System.Drawing.Size(79, 17);
            this.statusLabel.Text = "";
            // 
            // xCoordinateLabel
            // 
            this.xCoordinateLabel.BackColor = System.Drawing.SystemColors.Control;
            this.xCoordinateLabel.ForeColor = System.Drawing.Color.Black;
            this.xCoordinateLabel.Name = "apg";

            this.xCoordinateLabel.Size = new System.Drawing.Size(28, 17);
            this.xCoordinateLabel.Text = "";
            // 
            // yCoordinateLabel
            // 
            this.yCoordinateLabel.BackColor = System.Drawing.SystemColors.Control;
            this.yCoordinateLabel.ForeColor = System.Drawing.Color.Black;
            this.yCoordinateLabel.Name = "aph";

            this.yCoordinateLabel.Size = new System.Drawing.Size(28, 17);
            this.yCoordinateLabel.Text = "";
            // 
            // hideMapButton
            // 
            this.hideMapButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.hideMapButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.hideMapButton.Image = ((System.Drawing.Image)(resources.GetObject("apo.Image")));
            this.hideMapButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.hideMapButton.Name = "apo";
            this.hideMapButton.Size = new System.Drawing.Size(23, 20);
            this.hideMapButton.Text = "";
            this.hideMapButton.Click += new System.EventHandler(this.hidemapbutton_Click);
            // 
            // showMapButton
            // 
            this.showMapButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.showMapButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.showMapButton.Image = ((System.Drawing.Image)(resources.GetObject("app.Image")));
            this.showMapButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.showMapButton.Name = "app";
            this.showMapButton.Size = new System.Drawing.Size(23, 20);
            this.showMapButton.Text = "";
            this.showMapButton.Visible = false;
            this.showMapButton.Click += new System.EventHandler(this.showmapbutton_Click);
            // 
            // MainTabs
            // 
            this.MainTabs.Alignment = System.Windows.Forms.TabAlignment.Left;
            this.MainTabs.Controls.Add(this.attributeTabPage);
            this.MainTabs.Controls.Add(this.selectionTabPage);
            this.MainTabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainTabs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MainTabs.HotTrack = true;
            this.MainTabs.ItemSize = new System.Drawing.Size(30, 20);
            this.MainTabs.Location = new System.Drawing.Point(0, 0);
            this.MainTabs.Multiline = true;
            this.MainTabs.Name = "apk";
            this.MainTabs.SelectedIndex = 0;

            this.MainTabs.Size = new System.Drawing.Size(1241, 148);
            this.MainTabs.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.MainTabs.TabIndex = 4;
            this.MainTabs.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // attributeTabPage
            // 
            this.attributeTabPage.Controls.Add(this.AttributeTable);
            this.attributeTabPage.ImageIndex = 0;
            this.attributeTabPage.Location = new System.Drawing.Point(24, 4);
            this.attributeTabPage.Name = "apl";
            this.attributeTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.attributeTabPage.Size = new System.Drawing.Size(1213, 140);
            this.attributeTabPage.TabIndex = 0;
            this.attributeTabPage.Text = "";
            this.attributeTabPage.UseVisualStyleBackColor = true;
            // 
            // selectionTabPage
            // 
            this.selectionTabPage.Controls.Add(this.CloneSelectionTable);
            this.selectionTabPage.Location = new System.Drawing.Point(24, 4);
            this.selectionTabPage.Name = "apm";

            this.selectionTabPage.Size = new System.Drawing.Size(1217, 140);
            this.selectionTabPage.TabIndex = 2;
            this.selectionTabPage.Text = "";
            this.selectionTabPage.UseVisualStyleBackColor = true;
            // 
            // spareTabPage5
            // 
            this.spareTabPage5.Location = new System.Drawing.Point(4, 4);
            this.spareTabPage5.Name = "apx";

            this.spareTabPage5.Size = new System.Drawing.Size(185, 442);
            this.spareTabPage5.TabIndex = 0;
            this.spareTabPage5.Text = "";
            this.spareTabPage5.Visible = false;
            // 
            // spareTabPage6
            // 
            this.spareTabPage6.Location = new System.Drawing.Point(4, 4);
            this.spareTabPage6.Name = "apy";

            this.spareTabPage6.Size = new System.Drawing.Size(185, 442);
            this.spareTabPage6.TabIndex = 1;
            this.spareTabPage6.Text = "";
            this.spareTabPage6.Visible = false;
            // 
            // spareTabPage7
            // 
            this.spareTabPage7.Location = new System.Drawing.Point(4, 4);
            this.spareTabPage7.Name = "apv";

            this.spareTabPage7.Size = new System.Drawing.Size(186, 446);
            this.spareTabPage7.TabIndex = 0;
            this.spareTabPage7.Text = "";
            this.spareTabPage7.Visible = false;
            // 
            // spareTabPage8
            // 
            this.spareTabPage8.Location = new System.Drawing.Point(4, 4);
            this.spareTabPage8.Name = "apw";

            this.spareTabPage8.Size = new System.Drawing.Size(186, 446);
            this.spareTabPage8.TabIndex = 1;
            this.spareTabPage8.Text = "";
            this.spareTabPage8.Visible = false;
            // 
            // spareTabPage9
            // 
            this.spareTabPage9.Location = new System.Drawing.Point(4, 4);
            this.spareTabPage9.Name = "apt";

            this.spareTabPage9.Size = new System.Drawing.Size(187, 450);
            this.spareTabPage9.TabIndex = 0;
            this.spareTabPage9.Text = "";
            this.spareTabPage9.Visible = false;
            // 
            // spareTabPage10
            // 
            this.spareTabPage10.Location = new System.Drawing.Point(4, 4);
            this.spareTabPage10.Name = "apu";

            this.spareTabPage10.Size = new System.Drawing.Size(187, 450);
            this.spareTabPage10.TabIndex = 1;
            this.spareTabPage10.Text = "";
            this.spareTabPage10.Visible = false;
            // 
            // spareTabPage11
            // 
            this.spareTabPage11.Location = new System.Drawing.Point(4, 4);
            this.spareTabPage11.Name = "apr";

            this.spareTabPage11.Size = new System.Drawing.Size(188, 454);
            this.spareTabPage11.TabIndex = 0;
            this.spareTabPage11.Text = "";
            this.spareTabPage11.Visible = false;
            // 
            // spareTabPage12
            // 
            this.spareTabPage12.Location = new System.Drawing.Point(4, 4);
            this.spareTabPage12.Name = "aps";

            this.spareTabPage12.Size = new System.Drawing.Size(188, 454);
            this.spareTabPage12.TabIndex = 1;
            this.spareTabPage12.Text = "";
            this.spareTabPage12.Visible = false;
            // 
            // MapWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1243, 617);
            this.ControlBox = false;
            this.Controls.Add(this.mainSplitContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ParamatrosDialogo";

            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.map_FormClosing);
            this.Shown += new System.EventHandler(this.ParamatrosDialogo_Load);
            this.mainSplitContainer.Panel1.ResumeLayout(false);
            this.mainSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer)).EndInit();
            this.mainSplitContainer.ResumeLayout(false);
            this.mapSplitContainer.Panel1.ResumeLayout(false);
            this.mapSplitContainer.Panel2.ResumeLayout(false);
            this.mapSplitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mapSplitContainer)).EndInit();
            this.mapSplitContainer.ResumeLayout(false);
            this.LayerTabs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.AttributeTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CloneSelectionTable)).EndInit();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.MainTabs.ResumeLayout(false);
            this.attributeTabPage.ResumeLayout(false);
            this.selectionTabPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
