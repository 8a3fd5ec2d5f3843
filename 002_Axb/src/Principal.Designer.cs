namespace Ax_b
{
    partial class Principal
    {
        private System.Windows.Forms.Panel Contenido;
        private System.Windows.Forms.SplitContainer Mxontenidof;
        private System.Windows.Forms.SplitContainer M2f;
        private System.Windows.Forms.SplitContainer Tablaf;
        private System.Windows.Forms.ToolStrip tolstrip1;

        private System.Windows.Forms.ToolStripSplitButton BOrden;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem Xss;
        private System.Windows.Forms.ToolStripMenuItem CBProb;
        private System.Windows.Forms.ToolStripMenuItem LxTDias;

        private System.Windows.Forms.ToolStripButton Correl;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton Guardar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBoxr;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TrackBar Tspeash;
        private System.Windows.Forms.ToolStripTextBox TSmessage;
        private System.Windows.Forms.GroupBox groupBox6;

        private Ax_b.DataGridNoSortOrder TabResumen;
        private Ax_b.DataGridNoSortOrder TabParametros;
        private Ax_b.DataGridNoSortOrder TabAppParametros;
        private Ax_b.DataGridNoSortOrder TabPer;

        private System.Windows.Forms.ToolStripMenuItem LogPearsonIII;
        private System.Windows.Forms.ToolStripMenuItem FWeibull;
        private System.Windows.Forms.ToolStripMenuItem FPearsonIII;
        private System.Windows.Forms.ToolStripButton Logscale;
        private System.Windows.Forms.ToolStripButton BGrafico;

        private System.Windows.Forms.ToolStripButton Logson;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;

        private System.Windows.Forms.ToolStripButton NExpo;
        private System.Windows.Forms.Button BCPlus1;
        private System.Windows.Forms.Button BCPlus2;
        private System.Windows.Forms.StatusStrip StatusBar;
        private System.Windows.Forms.ToolStripProgressBar progressBar;

        private System.Windows.Forms.ToolStripMenuItem LxTRs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;

        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer3;

        private System.Windows.Forms.GroupBox GBDAtos;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox estaciones;
        private System.Windows.Forms.ListBox DistribucionesPro;

        private System.Windows.Forms.ToolStripButton Txtparticion;
        public Ax_b.DataGridNoSortOrder dtcopy;
        private System.Windows.Forms.SplitContainer splitContainer4;
    }
    partial class Principal
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Principal));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint1 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(0D, 0D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint2 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(1D, 0D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint3 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(1D, 1D);
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint4 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(0D, 0D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint5 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(1D, 0D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint6 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(1D, 1D);
            System.Windows.Forms.DataVisualization.Charting.Title title2 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Contenido = new System.Windows.Forms.Panel();
            this.Mxontenidof = new System.Windows.Forms.SplitContainer();
            this.M2f = new System.Windows.Forms.SplitContainer();
            this.Tablaf = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.TabResumen = new Ax_b.DataGridNoSortOrder();
            this.dtcopy = new Ax_b.DataGridNoSortOrder();
            this.Tspeash = new System.Windows.Forms.TrackBar();
            this.tolstrip1 = new System.Windows.Forms.ToolStrip();
            this.BOrden = new System.Windows.Forms.ToolStripSplitButton();
            this.LogPearsonIII = new System.Windows.Forms.ToolStripMenuItem();
            this.FPearsonIII = new System.Windows.Forms.ToolStripMenuItem();
            this.FWeibull = new System.Windows.Forms.ToolStripMenuItem();
            this.Xss = new System.Windows.Forms.ToolStripMenuItem();
            this.LxTDias = new System.Windows.Forms.ToolStripMenuItem();
            this.CBProb = new System.Windows.Forms.ToolStripMenuItem();
            this.LxTRs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.Correl = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.Txtparticion = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.Guardar = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.BGrafico = new System.Windows.Forms.ToolStripButton();
            this.Logson = new System.Windows.Forms.ToolStripButton();
            this.Logscale = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.NExpo = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.TSmessage = new System.Windows.Forms.ToolStripTextBox();
            this.BCPlus1 = new System.Windows.Forms.Button();
            this.BCPlus2 = new System.Windows.Forms.Button();
            this.Chart2 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.Chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.GBDAtos = new System.Windows.Forms.GroupBox();
            this.DistribucionesPro = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.estaciones = new System.Windows.Forms.ComboBox();
            this.groupBoxr = new System.Windows.Forms.GroupBox();
            this.TabParametros = new Ax_b.DataGridNoSortOrder();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.TabAppParametros = new Ax_b.DataGridNoSortOrder();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.TabPer = new Ax_b.DataGridNoSortOrder();
            this.StatusBar = new System.Windows.Forms.StatusStrip();
            this.progressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.StatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.Miniatura = new System.Windows.Forms.SplitContainer();
            this.Contenido.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Mxontenidof)).BeginInit();
            this.Mxontenidof.Panel1.SuspendLayout();
            this.Mxontenidof.Panel2.SuspendLayout();
            this.Mxontenidof.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.M2f)).BeginInit();
            this.M2f.Panel1.SuspendLayout();
            this.M2f.Panel2.SuspendLayout();
            this.M2f.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Tablaf)).BeginInit();
            this.Tablaf.Panel1.SuspendLayout();
            this.Tablaf.Panel2.SuspendLayout();
            this.Tablaf.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TabResumen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtcopy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tspeash)).BeginInit();
            this.tolstrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Chart2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Chart1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.GBDAtos.SuspendLayout();
            this.groupBoxr.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TabParametros)).BeginInit();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TabAppParametros)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TabPer)).BeginInit();
            this.StatusBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Miniatura)).BeginInit();
            this.Miniatura.Panel1.SuspendLayout();
            this.Miniatura.SuspendLayout();
            this.SuspendLayout();
            // 
            // Contenido
            // 
            this.Contenido.Controls.Add(this.Mxontenidof);
            this.Contenido.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Contenido.Location = new System.Drawing.Point(0, 0);
            this.Contenido.Name = "Contenido";
            this.Contenido.Size = new System.Drawing.Size(1061, 539);
            this.Contenido.TabIndex = 3;
            // 
            // Mxontenidof
            // 
            this.Mxontenidof.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Mxontenidof.IsSplitterFixed = true;
            this.Mxontenidof.Location = new System.Drawing.Point(0, 0);
            this.Mxontenidof.Name = "Mxontenidof";
            // 
            // Mxontenidof.Panel1
            // 
            this.Mxontenidof.Panel1.Controls.Add(this.M2f);
            // 
            // Mxontenidof.Panel2
            // 
            this.Mxontenidof.Panel2.Controls.Add(this.splitContainer2);
            this.Mxontenidof.Size = new System.Drawing.Size(1061, 539);
            this.Mxontenidof.SplitterDistance = 680;
            this.Mxontenidof.TabIndex = 0;
            // 
            // M2f
            // 
            this.M2f.Dock = System.Windows.Forms.DockStyle.Fill;
            this.M2f.IsSplitterFixed = true;
            this.M2f.Location = new System.Drawing.Point(0, 0);
            this.M2f.Name = "M2f";
            this.M2f.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // M2f.Panel1
            // 
            this.M2f.Panel1.Controls.Add(this.Tablaf);
            // 
            // M2f.Panel2
            // 
            this.M2f.Panel2.Controls.Add(this.BCPlus1);
            this.M2f.Panel2.Controls.Add(this.BCPlus2);
            this.M2f.Panel2.Controls.Add(this.Chart2);
            this.M2f.Panel2.Controls.Add(this.Chart1);
            this.M2f.Size = new System.Drawing.Size(680, 539);
            this.M2f.SplitterDistance = 219;
            this.M2f.TabIndex = 0;
            // 
            // Tablaf
            // 
            this.Tablaf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Tablaf.IsSplitterFixed = true;
            this.Tablaf.Location = new System.Drawing.Point(0, 0);
            this.Tablaf.Name = "Tablaf";
            this.Tablaf.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // Tablaf.Panel1
            // 
            this.Tablaf.Panel1.Controls.Add(this.groupBox1);
            // 
            // Tablaf.Panel2
            // 
            this.Tablaf.Panel2.Controls.Add(this.Tspeash);
            this.Tablaf.Panel2.Controls.Add(this.tolstrip1);
            this.Tablaf.Size = new System.Drawing.Size(680, 219);
            this.Tablaf.SplitterDistance = 190;
            this.Tablaf.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.TabResumen);
            this.groupBox1.Controls.Add(this.dtcopy);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(680, 190);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Resultados Cálculos";
            // 
            // TabResumen
            // 
            this.TabResumen.AllowUserToAddRows = false;
            this.TabResumen.AllowUserToDeleteRows = false;
            this.TabResumen.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.TabResumen.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.TabResumen.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.TabResumen.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.TabResumen.BackgroundColor = System.Drawing.Color.White;
            this.TabResumen.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.TabResumen.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.NullValue = "\"\"";
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.TabResumen.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.TabResumen.ColumnHeadersHeight = 25;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.TabResumen.DefaultCellStyle = dataGridViewCellStyle3;
            this.TabResumen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabResumen.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.TabResumen.GridColor = System.Drawing.Color.Black;
            this.TabResumen.Isformatiable = true;
            this.TabResumen.IsSorteable = false;
            this.TabResumen.Location = new System.Drawing.Point(3, 16);
            this.TabResumen.Name = "TabResumen";
            this.TabResumen.Presicion = 12;
            this.TabResumen.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.TabResumen.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.TabResumen.RowHeadersVisible = false;
            this.TabResumen.RowHeadersWidth = 15;
            this.TabResumen.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.TabResumen.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.TabResumen.ShowCellErrors = false;
            this.TabResumen.ShowCellToolTips = false;
            this.TabResumen.ShowEditingIcon = false;
            this.TabResumen.ShowRowErrors = false;
            this.TabResumen.Size = new System.Drawing.Size(674, 171);
            this.TabResumen.TabIndex = 0;
            this.TabResumen.DataSourceChanged += new System.EventHandler(this.TabResumen_DataSourceChanged);
            this.TabResumen.SelectionChanged += new System.EventHandler(this.TabResumen_SelectionChanged);
            // 
            // dtcopy
            // 
            this.dtcopy.AllowUserToAddRows = false;
            this.dtcopy.AllowUserToDeleteRows = false;
            this.dtcopy.AllowUserToResizeColumns = false;
            this.dtcopy.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dtcopy.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dtcopy.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dtcopy.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dtcopy.BackgroundColor = System.Drawing.Color.White;
            this.dtcopy.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.dtcopy.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtcopy.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dtcopy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtcopy.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dtcopy.GridColor = System.Drawing.Color.Black;
            this.dtcopy.Isformatiable = true;
            this.dtcopy.IsSorteable = true;
            this.dtcopy.Location = new System.Drawing.Point(3, 16);
            this.dtcopy.Name = "TabResumenp";
            this.dtcopy.Presicion = 12;
            this.dtcopy.ReadOnly = true;
            this.dtcopy.RowHeadersVisible = false;
            this.dtcopy.RowHeadersWidth = 15;
            this.dtcopy.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dtcopy.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtcopy.ShowCellErrors = false;
            this.dtcopy.ShowCellToolTips = false;
            this.dtcopy.ShowEditingIcon = false;
            this.dtcopy.ShowRowErrors = false;
            this.dtcopy.Size = new System.Drawing.Size(674, 171);
            this.dtcopy.TabIndex = 4;
            this.dtcopy.Visible = false;
            // 
            // Tspeash
            // 
            this.Tspeash.AutoSize = false;
            this.Tspeash.Location = new System.Drawing.Point(418, 0);
            this.Tspeash.Maximum = 99;
            this.Tspeash.Minimum = 50;
            this.Tspeash.Name = "Tspeash";
            this.Tspeash.Size = new System.Drawing.Size(259, 24);
            this.Tspeash.TabIndex = 1;
            this.Tspeash.Value = 80;
            this.Tspeash.Scroll += new System.EventHandler(this.Tspeash_Scroll);
            // 
            // tolstrip1
            // 
            this.tolstrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tolstrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BOrden,
            this.toolStripSeparator7,
            this.Correl,
            this.toolStripSeparator11,
            this.Txtparticion,
            this.toolStripSeparator9,
            this.Guardar,
            this.toolStripSeparator8,
            this.BGrafico,
            this.Logson,
            this.Logscale,
            this.toolStripSeparator3,
            this.NExpo,
            this.toolStripLabel1,
            this.TSmessage});
            this.tolstrip1.Location = new System.Drawing.Point(0, 0);
            this.tolstrip1.Name = "tolstrip1";
            this.tolstrip1.Size = new System.Drawing.Size(680, 25);
            this.tolstrip1.TabIndex = 0;
            // 
            // BOrden
            // 
            this.BOrden.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.BOrden.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LogPearsonIII,
            this.FPearsonIII,
            this.FWeibull,
            this.Xss,
            this.LxTDias,
            this.CBProb,
            this.LxTRs});
            this.BOrden.Image = ((System.Drawing.Image)(resources.GetObject("Distribuciones.Image")));
            this.BOrden.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BOrden.Name = "Distribuciones";
            this.BOrden.Size = new System.Drawing.Size(66, 22);
            this.BOrden.Text = "Órden";
            // 
            // LogPearsonIII
            // 
            this.LogPearsonIII.Name = "LogPearsonIII";
            this.LogPearsonIII.Size = new System.Drawing.Size(168, 22);
            this.LogPearsonIII.Text = "Pearson III";
            this.LogPearsonIII.Click += new System.EventHandler(this.cBGumbel_Click);
            // 
            // FPearsonIII
            // 
            this.FPearsonIII.Name = "FPearsonIII";
            this.FPearsonIII.Size = new System.Drawing.Size(168, 22);
            this.FPearsonIII.Text = "F(Pearson III)";
            this.FPearsonIII.Click += new System.EventHandler(this.LxTDias_Click);
            // 
            // FWeibull
            // 
            this.FWeibull.Name = "FWeibull";
            this.FWeibull.Size = new System.Drawing.Size(168, 22);
            this.FWeibull.Text = "F(Weibull)";
            this.FWeibull.Visible = false;
            this.FWeibull.Click += new System.EventHandler(this.CBNorm_Click);
            // 
            // Xss
            // 
            this.Xss.Checked = true;
            this.Xss.CheckOnClick = true;
            this.Xss.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Xss.Name = "Xss";
            this.Xss.Size = new System.Drawing.Size(168, 22);
            this.Xss.Text = "Skill";
            this.Xss.Click += new System.EventHandler(this.CBÓrden_Click);
            // 
            // LxTDias
            // 
            this.LxTDias.Name = "LxTDias";
            this.LxTDias.Size = new System.Drawing.Size(168, 22);
            this.LxTDias.Text = "Fit P(t),P(x)";
            this.LxTDias.Click += new System.EventHandler(this.CBDis_Click);
            // 
            // CBProb
            // 
            this.CBProb.Name = "CBProb";
            this.CBProb.Size = new System.Drawing.Size(168, 22);
            this.CBProb.Text = "Fit P(x)";
            this.CBProb.Click += new System.EventHandler(this.CBProb_Click);
            // 
            // LxTRs
            // 
            this.LxTRs.Name = "LxTRs";
            this.LxTRs.Size = new System.Drawing.Size(168, 22);
            this.LxTRs.Text = "Fit P(t)";
            this.LxTRs.Click += new System.EventHandler(this.LxTRs_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // Correl
            // 
            this.Correl.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Correl.Image = ((System.Drawing.Image)(resources.GetObject("Correl.Image")));
            this.Correl.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Correl.Name = "Correl";
            this.Correl.Size = new System.Drawing.Size(54, 22);
            this.Correl.Text = "Aplica";
            this.Correl.Click += new System.EventHandler(this.BCorrelate_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 25);
            // 
            // Txtparticion
            // 
            this.Txtparticion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Txtparticion.Image = ((System.Drawing.Image)(resources.GetObject("Txtparticion.Image")));
            this.Txtparticion.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.Txtparticion.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Txtparticion.Name = "Txtparticion";
            this.Txtparticion.Size = new System.Drawing.Size(63, 22);
            this.Txtparticion.Text = "Partición";
            this.Txtparticion.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.Txtparticion.Click += new System.EventHandler(this.FAcercaDe_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // Guardar
            // 
            this.Guardar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Guardar.Image = ((System.Drawing.Image)(resources.GetObject("Guardar.Image")));
            this.Guardar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Guardar.Name = "Guardar";
            this.Guardar.Size = new System.Drawing.Size(63, 22);
            this.Guardar.Text = "Guardar";
            this.Guardar.Click += new System.EventHandler(this.Asistente_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // BGrafico
            // 
            this.BGrafico.AutoSize = false;
            this.BGrafico.CheckOnClick = true;
            this.BGrafico.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BGrafico.Image = ((System.Drawing.Image)(resources.GetObject("BGrafico.Image")));
            this.BGrafico.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BGrafico.Name = "BGrafico";
            this.BGrafico.Size = new System.Drawing.Size(18, 22);
            this.BGrafico.ToolTipText = "Graficar Resultado(x)/Originales(y)";
            this.BGrafico.CheckStateChanged += new System.EventHandler(this.BGrafico_Click);
            // 
            // Logson
            // 
            this.Logson.AutoSize = false;
            this.Logson.CheckOnClick = true;
            this.Logson.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Logson.Image = ((System.Drawing.Image)(resources.GetObject("Logson.Image")));
            this.Logson.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Logson.Name = "Logson";
            this.Logson.Size = new System.Drawing.Size(18, 22);
            this.Logson.ToolTipText = "Activar Órden de Eje X(Línea Azul)";
            this.Logson.CheckStateChanged += new System.EventHandler(this.Logson_Click);
            // 
            // Logscale
            // 
            this.Logscale.AutoSize = false;
            this.Logscale.CheckOnClick = true;
            this.Logscale.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Logscale.Image = ((System.Drawing.Image)(resources.GetObject("Logscale.Image")));
            this.Logscale.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Logscale.Name = "Logscale";
            this.Logscale.Size = new System.Drawing.Size(18, 22);
            this.Logscale.ToolTipText = "Escala Logaritmica";
            this.Logscale.CheckStateChanged += new System.EventHandler(this.LogScale_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // NExpo
            // 
            this.NExpo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.NExpo.Image = ((System.Drawing.Image)(resources.GetObject("NExpo.Image")));
            this.NExpo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.NExpo.Name = "NExpo";
            this.NExpo.Size = new System.Drawing.Size(23, 22);
            this.NExpo.Text = "Copiar Información";
            this.NExpo.ToolTipText = "Copiar";
            this.NExpo.Click += new System.EventHandler(this.NExpo_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(40, 22);
            this.toolStripLabel1.Text = "Presición";
            // 
            // TSmessage
            // 
            this.TSmessage.AutoSize = false;
            this.TSmessage.BackColor = System.Drawing.Color.White;
            this.TSmessage.Name = "TSmessage";
            this.TSmessage.ReadOnly = true;
            this.TSmessage.Size = new System.Drawing.Size(20, 20);
            this.TSmessage.Text = "80";
            // 
            // BCPlus1
            // 
            this.BCPlus1.BackColor = System.Drawing.Color.White;
            this.BCPlus1.Image = ((System.Drawing.Image)(resources.GetObject("BCPlus1.Image")));
            this.BCPlus1.Location = new System.Drawing.Point(648, 7);
            this.BCPlus1.Name = "BCPlus1";
            this.BCPlus1.Size = new System.Drawing.Size(29, 26);
            this.BCPlus1.TabIndex = 5;
            this.BCPlus1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.BCPlus1.UseVisualStyleBackColor = false;
            this.BCPlus1.Click += new System.EventHandler(this.UICopyButton_Click);
            // 
            // BCPlus2
            // 
            this.BCPlus2.BackColor = System.Drawing.Color.White;
            this.BCPlus2.Image = ((System.Drawing.Image)(resources.GetObject("BCPlus2.Image")));
            this.BCPlus2.Location = new System.Drawing.Point(717, 3);
            this.BCPlus2.Name = "BCPlus2";
            this.BCPlus2.Size = new System.Drawing.Size(29, 26);
            this.BCPlus2.TabIndex = 2;
            this.BCPlus2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.BCPlus2.UseVisualStyleBackColor = false;
            this.BCPlus2.Click += new System.EventHandler(this.BCParametros_Click);
            // 
            // Chart2
            // 
            this.Chart2.BorderlineColor = System.Drawing.Color.Black;
            this.Chart2.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea1.AxisX.IsLabelAutoFit = false;
            chartArea1.AxisX.IsMarginVisible = false;
            chartArea1.AxisX.ScaleBreakStyle.MaxNumberOfBreaks = 1;
            chartArea1.AxisX.Title = "Período de Retorno (Años)";
            chartArea1.AxisY.IsLabelAutoFit = false;
            chartArea1.AxisY.LabelStyle.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisY.Title = "Período de Retorno Real (Años)";
            chartArea1.AxisY.TitleFont = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.BackColor = System.Drawing.Color.White;
            chartArea1.Name = "ChartArea1";
            this.Chart2.ChartAreas.Add(chartArea1);
            this.Chart2.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.Alignment = System.Drawing.StringAlignment.Center;
            legend1.BackColor = System.Drawing.Color.White;
            legend1.BorderColor = System.Drawing.Color.Black;
            legend1.DockedToChartArea = "ChartArea1";
            legend1.Font = new System.Drawing.Font("Calibri", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            legend1.IsDockedInsideChartArea = false;
            legend1.IsEquallySpacedItems = true;
            legend1.IsTextAutoFit = false;
            legend1.ItemColumnSeparator = System.Windows.Forms.DataVisualization.Charting.LegendSeparatorStyle.Line;
            legend1.ItemColumnSpacing = 1;
            legend1.LegendItemOrder = System.Windows.Forms.DataVisualization.Charting.LegendItemOrder.SameAsSeriesOrder;
            legend1.LegendStyle = System.Windows.Forms.DataVisualization.Charting.LegendStyle.Column;
            legend1.MaximumAutoSize = 5F;
            legend1.Name = "Legend1";
            legend1.TableStyle = System.Windows.Forms.DataVisualization.Charting.LegendTableStyle.Tall;
            legend1.TextWrapThreshold = 15;
            legend1.Title = "Distribuciones";
            legend1.TitleFont = new System.Drawing.Font("Calibri", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            legend1.TitleSeparator = System.Windows.Forms.DataVisualization.Charting.LegendSeparatorStyle.Line;
            this.Chart2.Legends.Add(legend1);
            this.Chart2.Location = new System.Drawing.Point(0, 0);
            this.Chart2.Name = "Chart2";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series1.Color = System.Drawing.Color.Transparent;
            series1.IsVisibleInLegend = false;
            series1.Legend = "Legend1";
            series1.Name = "Datos";
            series1.Points.Add(dataPoint1);
            series1.Points.Add(dataPoint2);
            series1.Points.Add(dataPoint3);
            series1.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series1.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            this.Chart2.Series.Add(series1);
            this.Chart2.Size = new System.Drawing.Size(680, 316);
            this.Chart2.SuppressExceptions = true;
            this.Chart2.TabIndex = 6;
            title1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title1.Name = "Title1";
            title1.Text = "Grafica Log-Normal";
            this.Chart2.Titles.Add(title1);
            // 
            // Chart1
            // 
            chartArea2.AxisX.IsLabelAutoFit = false;
            chartArea2.AxisX.IsMarginVisible = false;
            chartArea2.AxisX.ScaleBreakStyle.MaxNumberOfBreaks = 1;
            chartArea2.AxisX.Title = "Período de Retorno P(x)";
            chartArea2.AxisY.IsLabelAutoFit = false;
            chartArea2.AxisY.LabelStyle.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea2.AxisY.Title = "Período de Retorno Real";
            chartArea2.AxisY.TitleFont = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea2.BackColor = System.Drawing.Color.WhiteSmoke;
            chartArea2.Name = "ChartArea1";
            this.Chart1.ChartAreas.Add(chartArea2);
            this.Chart1.Dock = System.Windows.Forms.DockStyle.Fill;
            legend2.Alignment = System.Drawing.StringAlignment.Center;
            legend2.BackColor = System.Drawing.Color.White;
            legend2.BorderColor = System.Drawing.Color.Black;
            legend2.DockedToChartArea = "ChartArea1";
            legend2.Font = new System.Drawing.Font("Calibri", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            legend2.IsDockedInsideChartArea = false;
            legend2.IsEquallySpacedItems = true;
            legend2.IsTextAutoFit = false;
            legend2.ItemColumnSeparator = System.Windows.Forms.DataVisualization.Charting.LegendSeparatorStyle.Line;
            legend2.ItemColumnSpacing = 1;
            legend2.LegendItemOrder = System.Windows.Forms.DataVisualization.Charting.LegendItemOrder.SameAsSeriesOrder;
            legend2.LegendStyle = System.Windows.Forms.DataVisualization.Charting.LegendStyle.Column;
            legend2.MaximumAutoSize = 5F;
            legend2.Name = "Legend1";
            legend2.TableStyle = System.Windows.Forms.DataVisualization.Charting.LegendTableStyle.Tall;
            legend2.TextWrapThreshold = 15;
            legend2.Title = "Distribuciones";
            legend2.TitleFont = new System.Drawing.Font("Calibri", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            legend2.TitleSeparator = System.Windows.Forms.DataVisualization.Charting.LegendSeparatorStyle.Line;
            this.Chart1.Legends.Add(legend2);
            this.Chart1.Location = new System.Drawing.Point(0, 0);
            this.Chart1.Name = "Chart1";
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            series2.Color = System.Drawing.Color.Transparent;
            series2.IsVisibleInLegend = false;
            series2.Legend = "Legend1";
            series2.Name = "Datos";
            series2.Points.Add(dataPoint4);
            series2.Points.Add(dataPoint5);
            series2.Points.Add(dataPoint6);
            series2.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            series2.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            this.Chart1.Series.Add(series2);
            this.Chart1.Size = new System.Drawing.Size(680, 316);
            this.Chart1.SuppressExceptions = true;
            this.Chart1.TabIndex = 7;
            title2.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title2.Name = "Title1";
            title2.Text = "Grafica Log-Normal";
            this.Chart1.Titles.Add(title2);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer3);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.groupBox4);
            this.splitContainer2.Size = new System.Drawing.Size(377, 539);
            this.splitContainer2.SplitterDistance = 209;
            this.splitContainer2.SplitterWidth = 1;
            this.splitContainer2.TabIndex = 0;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.splitContainer4);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.groupBox6);
            this.splitContainer3.Size = new System.Drawing.Size(377, 209);
            this.splitContainer3.SplitterDistance = 136;
            this.splitContainer3.TabIndex = 0;
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.GBDAtos);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.groupBoxr);
            this.splitContainer4.Size = new System.Drawing.Size(377, 136);
            this.splitContainer4.SplitterDistance = 66;
            this.splitContainer4.TabIndex = 0;
            // 
            // GBDAtos
            // 
            this.GBDAtos.Controls.Add(this.DistribucionesPro);
            this.GBDAtos.Controls.Add(this.label2);
            this.GBDAtos.Controls.Add(this.estaciones);
            this.GBDAtos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GBDAtos.Location = new System.Drawing.Point(0, 0);
            this.GBDAtos.Name = "GBDAtos";
            this.GBDAtos.Size = new System.Drawing.Size(377, 66);
            this.GBDAtos.TabIndex = 0;
            this.GBDAtos.TabStop = false;
            this.GBDAtos.Text = "Parámetro";
            // 
            // DistribucionesPro
            // 
            this.DistribucionesPro.FormattingEnabled = true;
            this.DistribucionesPro.Location = new System.Drawing.Point(188, 11);
            this.DistribucionesPro.Name = "DistribucionesPro";
            this.DistribucionesPro.Size = new System.Drawing.Size(183, 43);
            this.DistribucionesPro.TabIndex = 8;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Estación";
            // 
            // estaciones
            // 
            this.estaciones.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.estaciones.FormattingEnabled = true;
            this.estaciones.Location = new System.Drawing.Point(55, 12);
            this.estaciones.Name = "estaciones";
            this.estaciones.Size = new System.Drawing.Size(127, 21);
            this.estaciones.TabIndex = 0;
            this.estaciones.SelectedIndexChanged += new System.EventHandler(this.estaciones_SelectedIndexChanged);
            // 
            // groupBoxr
            // 
            this.groupBoxr.Controls.Add(this.TabParametros);
            this.groupBoxr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxr.Location = new System.Drawing.Point(0, 0);
            this.groupBoxr.Name = "groupBoxr";
            this.groupBoxr.Size = new System.Drawing.Size(377, 66);
            this.groupBoxr.TabIndex = 0;
            this.groupBoxr.TabStop = false;
            this.groupBoxr.Text = "Tabla Parámetros";
            // 
            // TabParametros
            // 
            this.TabParametros.AllowUserToAddRows = false;
            this.TabParametros.AllowUserToDeleteRows = false;
            this.TabParametros.AllowUserToResizeColumns = false;
            this.TabParametros.AllowUserToResizeRows = false;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.TabParametros.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle7;
            this.TabParametros.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.TabParametros.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.TabParametros.BackgroundColor = System.Drawing.Color.White;
            this.TabParametros.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.TabParametros.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.TabParametros.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.TabParametros.DefaultCellStyle = dataGridViewCellStyle9;
            this.TabParametros.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabParametros.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.TabParametros.GridColor = System.Drawing.Color.Black;
            this.TabParametros.Isformatiable = true;
            this.TabParametros.IsSorteable = false;
            this.TabParametros.Location = new System.Drawing.Point(3, 16);
            this.TabParametros.Name = "TabParametros";
            this.TabParametros.Presicion = 12;
            this.TabParametros.ReadOnly = true;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.TabParametros.RowHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.TabParametros.RowHeadersVisible = false;
            this.TabParametros.RowHeadersWidth = 15;
            this.TabParametros.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.TabParametros.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.TabParametros.ShowCellErrors = false;
            this.TabParametros.ShowCellToolTips = false;
            this.TabParametros.ShowEditingIcon = false;
            this.TabParametros.ShowRowErrors = false;
            this.TabParametros.Size = new System.Drawing.Size(371, 47);
            this.TabParametros.TabIndex = 1;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.TabAppParametros);
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox6.Location = new System.Drawing.Point(0, 0);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(377, 69);
            this.groupBox6.TabIndex = 1;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Tabla de Parámetros";
            // 
            // TabAppParametros
            // 
            this.TabAppParametros.AllowUserToAddRows = false;
            this.TabAppParametros.AllowUserToDeleteRows = false;
            this.TabAppParametros.AllowUserToResizeColumns = false;
            this.TabAppParametros.AllowUserToResizeRows = false;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.TabAppParametros.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle11;
            this.TabAppParametros.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.TabAppParametros.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.TabAppParametros.BackgroundColor = System.Drawing.Color.White;
            this.TabAppParametros.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.TabAppParametros.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.TabAppParametros.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle12;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.TabAppParametros.DefaultCellStyle = dataGridViewCellStyle13;
            this.TabAppParametros.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabAppParametros.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.TabAppParametros.GridColor = System.Drawing.Color.Black;
            this.TabAppParametros.Isformatiable = true;
            this.TabAppParametros.IsSorteable = false;
            this.TabAppParametros.Location = new System.Drawing.Point(3, 16);
            this.TabAppParametros.Name = "TabAppParametros";
            this.TabAppParametros.Presicion = 12;
            this.TabAppParametros.ReadOnly = true;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.TabAppParametros.RowHeadersDefaultCellStyle = dataGridViewCellStyle14;
            this.TabAppParametros.RowHeadersVisible = false;
            this.TabAppParametros.RowHeadersWidth = 15;
            this.TabAppParametros.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.TabAppParametros.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.TabAppParametros.ShowCellErrors = false;
            this.TabAppParametros.ShowCellToolTips = false;
            this.TabAppParametros.ShowEditingIcon = false;
            this.TabAppParametros.ShowRowErrors = false;
            this.TabAppParametros.Size = new System.Drawing.Size(371, 50);
            this.TabAppParametros.TabIndex = 2;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.TabPer);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Location = new System.Drawing.Point(0, 0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(377, 329);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Tabla Frecuencias";
            // 
            // TabPer
            // 
            this.TabPer.AllowUserToAddRows = false;
            this.TabPer.AllowUserToDeleteRows = false;
            this.TabPer.AllowUserToResizeColumns = false;
            this.TabPer.AllowUserToResizeRows = false;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.TabPer.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle15;
            this.TabPer.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.TabPer.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.TabPer.BackgroundColor = System.Drawing.Color.White;
            this.TabPer.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.TabPer.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle16.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle16.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle16.NullValue = "\"\"";
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.TabPer.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle16;
            this.TabPer.ColumnHeadersHeight = 33;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle17.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle17.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.TabPer.DefaultCellStyle = dataGridViewCellStyle17;
            this.TabPer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabPer.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.TabPer.GridColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.TabPer.Isformatiable = true;
            this.TabPer.IsSorteable = false;
            this.TabPer.Location = new System.Drawing.Point(3, 16);
            this.TabPer.Name = "TabPer";
            this.TabPer.Presicion = 12;
            this.TabPer.ReadOnly = true;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle18.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle18.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle18.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.TabPer.RowHeadersDefaultCellStyle = dataGridViewCellStyle18;
            this.TabPer.RowHeadersVisible = false;
            this.TabPer.RowHeadersWidth = 15;
            this.TabPer.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.TabPer.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.TabPer.ShowCellErrors = false;
            this.TabPer.ShowCellToolTips = false;
            this.TabPer.ShowEditingIcon = false;
            this.TabPer.ShowRowErrors = false;
            this.TabPer.Size = new System.Drawing.Size(371, 310);
            this.TabPer.TabIndex = 3;
            // 
            // StatusBar
            // 
            this.StatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.progressBar,
            this.StatusLabel});
            this.StatusBar.Location = new System.Drawing.Point(0, 539);
            this.StatusBar.Name = "StatusBar";
            this.StatusBar.Size = new System.Drawing.Size(1061, 22);
            this.StatusBar.SizingGrip = false;
            this.StatusBar.TabIndex = 4;
            this.StatusBar.Text = "statusStrip1";
            // 
            // progressBar
            // 
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(500, 16);
            // 
            // StatusLabel
            // 
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // Miniatura
            // 
            this.Miniatura.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Miniatura.IsSplitterFixed = true;
            this.Miniatura.Location = new System.Drawing.Point(0, 0);
            this.Miniatura.Name = "Miniatura";
            this.Miniatura.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // Miniatura.Panel1
            // 
            this.Miniatura.Panel1.Controls.Add(this.Contenido);
            this.Miniatura.Panel2Collapsed = true;
            this.Miniatura.Size = new System.Drawing.Size(1061, 539);
            this.Miniatura.SplitterDistance = 501;
            this.Miniatura.TabIndex = 5;
            // 
            // Principal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1061, 561);
            this.Controls.Add(this.Miniatura);
            this.Controls.Add(this.StatusBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Principal";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ax + B";
            this.Load += new System.EventHandler(this.Principal_Load);
            this.Contenido.ResumeLayout(false);
            this.Mxontenidof.Panel1.ResumeLayout(false);
            this.Mxontenidof.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Mxontenidof)).EndInit();
            this.Mxontenidof.ResumeLayout(false);
            this.M2f.Panel1.ResumeLayout(false);
            this.M2f.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.M2f)).EndInit();
            this.M2f.ResumeLayout(false);
            this.Tablaf.Panel1.ResumeLayout(false);
            this.Tablaf.Panel2.ResumeLayout(false);
            this.Tablaf.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Tablaf)).EndInit();
            this.Tablaf.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TabResumen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtcopy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tspeash)).EndInit();
            this.tolstrip1.ResumeLayout(false);
            this.tolstrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Chart2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Chart1)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.GBDAtos.ResumeLayout(false);
            this.GBDAtos.PerformLayout();
            this.groupBoxr.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TabParametros)).EndInit();
            this.groupBox6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TabAppParametros)).EndInit();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TabPer)).EndInit();
            this.StatusBar.ResumeLayout(false);
            this.StatusBar.PerformLayout();
            this.Miniatura.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Miniatura)).EndInit();
            this.Miniatura.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.SplitContainer Miniatura;
        private System.Windows.Forms.DataVisualization.Charting.Chart Chart2;
        private System.Windows.Forms.DataVisualization.Charting.Chart Chart1;
        private System.Windows.Forms.ToolStripStatusLabel StatusLabel;
    }
}
