/*
 * A Windows Forms window shows two matrices computed by the object at
 * Startup.Records[Startup.RetryCount].mw: a correlation or variance matrix in the top pane and a
 * distance matrix in the bottom pane. On load it reads the units and display precision from that
 * record, picks default selections and fills both tables. The parameter, type and temporality
 * combo boxes only store their choice in fields, and the top table is recomputed when the
 * calculate item is clicked. The distance combo box recomputes the bottom table at once. Any
 * exception shows a message and sets DialogResult, which closes the form when it was opened with
 * ShowDialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using Brisato;
using MathLib;
using exartimata;


namespace MapEditor
{
  /// <summary>MATRICES DE CORRELACION, VARIANZAS Y DE DISTANCIAS</summary>
  public class MatrixForm:Form
  {
    private Parametro parameter;
    private Temporalidad temporality;
    private Tipo correlationType;
    /// <summary>
    /// Set before the combo boxes get their defaults, so their handlers run and copy those indexes
    /// into the fields.
    /// </summary>
    private bool loaded=false;
    private Unidades units;
    public  SplitContainer splitContainer;
    private StatusStrip topStatusStrip;
    private StatusStrip bottomStatusStrip;
    private ToolStripStatusLabel spacerLabel;
    private ToolStripComboBox temporalityComboBox;
    private ToolStripComboBox distanceComboBox;
    private ToolStripComboBox parameterComboBox;
    private Label correlationLabel;
    private ToolStripComboBox typeComboBox;
    private Label distanceLabel;
    private ToolStripMenuItem calculateMenuItem;
    private BasicTable correlationTable;
    private BasicTable distanceTable;
    private System.ComponentModel.IContainer components=null;

    public MatrixForm()
    {
      InitializeComponent();
    }

    void MatrixForm_Load(object sender, EventArgs e)
    {
      try
      {    units=Startup.Records[Startup.RetryCount].mr;
           correlationTable.Presicion=Startup.Records[Startup.RetryCount].nc;
           distanceTable.Presicion=Startup.Records[Startup.RetryCount].nc;
           loaded=true;
           temporalityComboBox.SelectedIndex=1;
           typeComboBox.SelectedIndex=0;
           parameterComboBox.SelectedIndex=0;
           distanceComboBox.SelectedIndex=0;
           // The literal zeros match the index 0 defaults just chosen for parameter and type.
           correlationTable.DataSource=Startup.Records[Startup.RetryCount].mw.CalculaMatCorr(0,0,temporality);
           // Setting index 0 above already ran the distance handler, which assigned this same
           // Euclidean matrix.
           distanceTable.DataSource=Startup.Records[Startup.RetryCount].mw.CalculaMatDistEuclidiana(units);
      }
      catch
      {
        MessageBox.Show(Localizer.GetString(""));
        DialogResult=DialogResult.OK;
      }
    }

    /// <summary>
    /// Each index picks one label and one calculation; an index with no branch leaves the table
    /// unchanged, and nothing runs before load completes.
    /// </summary>
    void distanceComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      try
      {
        int index=distanceComboBox.SelectedIndex;
    if (loaded)
    {
        if (index==0)
        {
          distanceLabel.Text=Localizer.GetString("");
          distanceTable.DataSource=Startup.Records[Startup.RetryCount].mw.CalculaMatDistEuclidiana(units);
        }

        if (index==1)
        {distanceLabel.Text=Localizer.GetString("");
          distanceTable.DataSource=Startup.Records[Startup.RetryCount].mw.CalculaMatDist2D(units);
        }

        if (index==2)
        {
          distanceLabel.Text=Localizer.GetString("");
          distanceTable.DataSource=Startup.Records[Startup.RetryCount].mw.CalculaMatIDE();
        }

        if (index==3)
        {
          distanceLabel.Text=Localizer.GetString("");
          distanceTable.DataSource=Startup.Records[Startup.RetryCount].mw.CalculaMatIv();
        }
      }
      }
      catch
      {
        MessageBox.Show(Localizer.GetString(""));
        DialogResult=DialogResult.Cancel;
      }
    }

    void temporalityComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (!loaded){return;}
        // The index is cast straight to the enum, so the item order must match the enum's values.
        temporality=(Temporalidad)temporalityComboBox.SelectedIndex;
    }

    void typeComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (!loaded){return;}
        correlationType=(Tipo)typeComboBox.SelectedIndex;
    }

    void parameterComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (!loaded){return;}
        parameter=(Parametro)parameterComboBox.SelectedIndex;
    }

    /// <summary>
    /// Uses whatever the three combo handlers last stored; the values are not reread from the
    /// controls.
    /// </summary>
    void calculateMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        correlationLabel.Text=Localizer.GetString("");
        correlationTable.DataSource=Startup.Records[Startup.RetryCount].mw.CalculaMatCorr(parameter, correlationType, temporality);
      }

      catch
      {
        MessageBox.Show(Localizer.GetString(""));
        DialogResult=DialogResult.Cancel;
      }
    }

    /// <summary>
    /// Same flow as the calculate click, but fills the top table from CalculaVarMedias.
    /// </summary>
    void CalculateVariances(object sender, EventArgs e)
    {
      try
      {
        correlationLabel.Text=Localizer.GetString("");
        correlationTable.DataSource=Startup.Records[Startup.RetryCount].mw.CalculaVarMedias(parameter, correlationType, temporality);
      }

      catch
      {
        MessageBox.Show(Localizer.GetString(""));
        DialogResult=DialogResult.Cancel;
      }
    }

    void distanceComboBox_Click(object sender, EventArgs e)
    {

    }

    protected override void Dispose(bool disposing)
    {
        if (disposing){if (components!=null){components.Dispose();}}
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds a horizontal split: the top pane holds the correlation table, its label and the
    /// selector strip, and the bottom pane holds the distance table, its label and the distance
    /// selector. Event handlers, including Load, are attached here.
    /// </summary>
    void InitializeComponent()
    {
        components=new System.ComponentModel.Container();
        DataGridViewCellStyle ddA=new DataGridViewCellStyle();
        DataGridViewCellStyle ddB=new DataGridViewCellStyle();
        DataGridViewCellStyle ddC=new DataGridViewCellStyle();
        DataGridViewCellStyle ddD=new DataGridViewCellStyle();
        ComponentResourceManager glA=new ComponentResourceManager(typeof(MatrixForm));
        DataGridViewCellStyle ddE=new DataGridViewCellStyle();
        DataGridViewCellStyle ddF=new DataGridViewCellStyle();
        DataGridViewCellStyle ddG=new DataGridViewCellStyle();
        DataGridViewCellStyle ddH=new DataGridViewCellStyle();
        this.splitContainer=new SplitContainer();
        this.correlationTable=new BasicTable();
        this.correlationLabel=new Label();
        this.topStatusStrip=new StatusStrip();
        this.spacerLabel=new ToolStripStatusLabel();
        this.parameterComboBox=new ToolStripComboBox();
        this.typeComboBox=new ToolStripComboBox();
        this.temporalityComboBox=new ToolStripComboBox();
        this.calculateMenuItem=new ToolStripMenuItem();
        this.distanceTable=new BasicTable();
        this.distanceLabel=new Label();
        this.bottomStatusStrip=new StatusStrip();
        this.distanceComboBox=new ToolStripComboBox();
        ((ISupportInitialize)(this.splitContainer)).BeginInit();
        this.splitContainer.Panel1.SuspendLayout();
        this.splitContainer.Panel2.SuspendLayout();
        this.splitContainer.SuspendLayout();
        ((ISupportInitialize)(this.correlationTable)).BeginInit();
        this.topStatusStrip.SuspendLayout();
        ((ISupportInitialize)(this.distanceTable)).BeginInit();
        this.bottomStatusStrip.SuspendLayout();
        this.SuspendLayout();
        // 
        // splitContainer
        // 
        this.splitContainer.Dock=DockStyle.Fill;
        this.splitContainer.Location=new Point(0, 0);
        this.splitContainer.Name="splitContainer";
        this.splitContainer.Orientation=Orientation.Horizontal;
        // 
        // splitContainer.Panel1
        // 
        this.splitContainer.Panel1.Controls.Add(this.correlationTable);
        this.splitContainer.Panel1.Controls.Add(this.correlationLabel);
        this.splitContainer.Panel1.Controls.Add(this.topStatusStrip);
        // 
        // splitContainer.Panel2
        // 
        this.splitContainer.Panel2.Controls.Add(this.distanceTable);
        this.splitContainer.Panel2.Controls.Add(this.distanceLabel);
        this.splitContainer.Panel2.Controls.Add(this.bottomStatusStrip);
        this.splitContainer.Size=new Size(1287, 642);
        this.splitContainer.SplitterDistance=307;
        this.splitContainer.TabIndex=0;
        // 
        // correlationTable
        // 
        this.correlationTable.AllowUserToAddRows=false;
        this.correlationTable.AllowUserToDeleteRows=false;
        this.correlationTable.AllowUserToOrderColumns=true;
        this.correlationTable.AllowUserToResizeRows=false;
        ddA.Alignment=DataGridViewContentAlignment.MiddleLeft;
        ddA.BackColor=SystemColors.Window;
        ddA.Font=new Font("Consolas", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        ddA.ForeColor=SystemColors.ControlText;
        ddA.SelectionBackColor=SystemColors.GradientInactiveCaption;
        ddA.SelectionForeColor=Color.Black;
        ddA.WrapMode=DataGridViewTriState.False;
        this.correlationTable.AlternatingRowsDefaultCellStyle=ddA;
        this.correlationTable.BackgroundColor=Color.White;
        ddB.Alignment=DataGridViewContentAlignment.MiddleLeft;
        ddB.BackColor=SystemColors.Control;
        ddB.Font=new Font("Consolas", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        ddB.ForeColor=SystemColors.WindowText;
        ddB.SelectionBackColor=SystemColors.GradientInactiveCaption;
        ddB.SelectionForeColor=Color.Black;
        ddB.WrapMode=DataGridViewTriState.True;
        this.correlationTable.ColumnHeadersDefaultCellStyle=ddB;
        this.correlationTable.ColumnHeadersHeightSizeMode=DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        ddC.Alignment=DataGridViewContentAlignment.MiddleLeft;
        ddC.BackColor=SystemColors.Window;
        ddC.Font=new Font("Consolas", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        ddC.ForeColor=SystemColors.ControlText;
        ddC.SelectionBackColor=SystemColors.GradientInactiveCaption;
        ddC.SelectionForeColor=Color.Black;
        ddC.WrapMode=DataGridViewTriState.False;
        this.correlationTable.DefaultCellStyle=ddC;
        this.correlationTable.Dock=DockStyle.Fill;
        this.correlationTable.GridColor=Color.Black;
        this.correlationTable.Isformatiable=true;
        this.correlationTable.IsSorteable=false;
        this.correlationTable.Location=new Point(0, 20);
        this.correlationTable.Name="correlationTable";
        this.correlationTable.Presicion=12;
        this.correlationTable.ReadOnly=true;
        ddD.Alignment=DataGridViewContentAlignment.MiddleLeft;
        ddD.BackColor=SystemColors.Control;
        ddD.Font=new Font("Consolas", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        ddD.ForeColor=SystemColors.WindowText;
        ddD.SelectionBackColor=SystemColors.GradientInactiveCaption;
        ddD.SelectionForeColor=Color.Black;
        ddD.WrapMode=DataGridViewTriState.True;
        this.correlationTable.RowHeadersDefaultCellStyle=ddD;
        this.correlationTable.RowHeadersWidth=15;
        this.correlationTable.SelectionMode=DataGridViewSelectionMode.FullRowSelect;
        this.correlationTable.ShowCellErrors=false;
        this.correlationTable.ShowCellToolTips=false;
        this.correlationTable.ShowEditingIcon=false;
        this.correlationTable.ShowRowErrors=false;
        this.correlationTable.Size=new Size(1287, 264);
        this.correlationTable.TabIndex=3;
        // 
        // correlationLabel
        // 
        this.correlationLabel.BackColor=SystemColors.Control;
        this.correlationLabel.Dock=DockStyle.Top;
        this.correlationLabel.Font=new Font("Consolas", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.correlationLabel.Location=new Point(0, 0);
        this.correlationLabel.Name="correlationLabel";
        this.correlationLabel.Size=new Size(1287, 20);
        this.correlationLabel.TabIndex=2;
        this.correlationLabel.Text="pruebs";
        this.correlationLabel.TextAlign=ContentAlignment.MiddleCenter;
        // 
        // topStatusStrip
        // 
        this.topStatusStrip.BackColor=SystemColors.Window;
        this.topStatusStrip.Items.AddRange(new ToolStripItem[] {
            this.spacerLabel,
            this.parameterComboBox,
            this.typeComboBox,
            this.temporalityComboBox,
            this.calculateMenuItem});
        this.topStatusStrip.Location=new Point(0, 284);
        this.topStatusStrip.Name="topStatusStrip";
        this.topStatusStrip.Size=new Size(1287, 23);
        this.topStatusStrip.TabIndex=0;
        this.topStatusStrip.Text="statusStrip1";
        // 
        // spacerLabel
        // 
        this.spacerLabel.Name="spacerLabel";
        this.spacerLabel.Size=new Size(29, 18);
        this.spacerLabel.Text="     ";
        // 
        // parameterComboBox
        // 
        this.parameterComboBox.BackColor=SystemColors.Control;
        this.parameterComboBox.DropDownStyle=ComboBoxStyle.DropDownList;
        this.parameterComboBox.Items.AddRange(new object[] {
            "Temp. de Bulbo Seco media (°C)",
            "Temp. de Bulbo Seco máxima (°C)",
            "Temp. de Bulbo Seco mínima (°C)",
            "Precipitación acumulada (l/m2)",
            Localizer.GetString(""),
            Localizer.GetString(""),
            Localizer.GetString(""),
            Localizer.GetString(""),
            Localizer.GetString("")});
        this.parameterComboBox.Name="parameterComboBox";
        this.parameterComboBox.Size=new Size(121, 23);
        this.parameterComboBox.SelectedIndexChanged+=new EventHandler(this.parameterComboBox_SelectedIndexChanged);
        // 
        // typeComboBox
        // 
        this.typeComboBox.BackColor=SystemColors.Control;
        this.typeComboBox.DropDownStyle=ComboBoxStyle.DropDownList;
        this.typeComboBox.Items.AddRange(new object[] {
            "Pearson",
            "Pearson cuadrático",
            "Spearman",
            "Kendall",
            "Hoeffding",
            "Blomqvist",
            "Gini",
            "Daniels"});
        this.typeComboBox.Name="typeComboBox";
        this.typeComboBox.Size=new Size(121, 23);
        this.typeComboBox.SelectedIndexChanged+=new EventHandler(this.typeComboBox_SelectedIndexChanged);
        // 
        // temporalityComboBox
        // 
        this.temporalityComboBox.BackColor=SystemColors.Control;
        this.temporalityComboBox.DropDownStyle=ComboBoxStyle.DropDownList;
        this.temporalityComboBox.Items.AddRange(new object[] {
            "Diaria",
            "Media mensual"});
        this.temporalityComboBox.Name="temporalityComboBox";
        this.temporalityComboBox.Size=new Size(121, 23);
        this.temporalityComboBox.SelectedIndexChanged+=new EventHandler(this.temporalityComboBox_SelectedIndexChanged);
        // 
        // calculateMenuItem
        // 
        this.calculateMenuItem.DisplayStyle=ToolStripItemDisplayStyle.Image;
        this.calculateMenuItem.Image=((Image)(glA.GetObject("arc.Image")));
        this.calculateMenuItem.Name="calculateMenuItem";
        this.calculateMenuItem.Size=new Size(28, 23);
        this.calculateMenuItem.Click+=new EventHandler(this.calculateMenuItem_Click);
        // 
        // distanceTable
        // 
        this.distanceTable.AllowUserToAddRows=false;
        this.distanceTable.AllowUserToDeleteRows=false;
        this.distanceTable.AllowUserToOrderColumns=true;
        this.distanceTable.AllowUserToResizeRows=false;
        ddE.Alignment=DataGridViewContentAlignment.MiddleLeft;
        ddE.BackColor=SystemColors.Window;
        ddE.Font=new Font("Consolas", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        ddE.ForeColor=SystemColors.ControlText;
        ddE.SelectionBackColor=SystemColors.GradientInactiveCaption;
        ddE.SelectionForeColor=Color.Black;
        ddE.WrapMode=DataGridViewTriState.False;
        this.distanceTable.AlternatingRowsDefaultCellStyle=ddE;
        this.distanceTable.BackgroundColor=Color.White;
        ddF.Alignment=DataGridViewContentAlignment.MiddleLeft;
        ddF.BackColor=SystemColors.Control;
        ddF.Font=new Font("Consolas", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        ddF.ForeColor=SystemColors.WindowText;
        ddF.SelectionBackColor=SystemColors.GradientInactiveCaption;
        ddF.SelectionForeColor=Color.Black;
        ddF.WrapMode=DataGridViewTriState.True;
        this.distanceTable.ColumnHeadersDefaultCellStyle=ddF;
        this.distanceTable.ColumnHeadersHeightSizeMode=DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        ddG.Alignment=DataGridViewContentAlignment.MiddleLeft;
        ddG.BackColor=SystemColors.Window;
        ddG.Font=new Font("Consolas", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        ddG.ForeColor=SystemColors.ControlText;
        ddG.SelectionBackColor=SystemColors.GradientInactiveCaption;
        ddG.SelectionForeColor=Color.Black;
        ddG.WrapMode=DataGridViewTriState.False;
        this.distanceTable.DefaultCellStyle=ddG;
        this.distanceTable.Dock=DockStyle.Fill;
        this.distanceTable.GridColor=Color.Black;
        this.distanceTable.Isformatiable=true;
        this.distanceTable.IsSorteable=false;
        this.distanceTable.Location=new Point(0, 20);
        this.distanceTable.Name="distanceTable";
        this.distanceTable.Presicion=12;
        this.distanceTable.ReadOnly=true;
        ddH.Alignment=DataGridViewContentAlignment.MiddleLeft;
        ddH.BackColor=SystemColors.Control;
        ddH.Font=new Font("Consolas", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        ddH.ForeColor=SystemColors.WindowText;
        ddH.SelectionBackColor=SystemColors.GradientInactiveCaption;
        ddH.SelectionForeColor=Color.Black;
        ddH.WrapMode=DataGridViewTriState.True;
        this.distanceTable.RowHeadersDefaultCellStyle=ddH;
        this.distanceTable.RowHeadersWidth=15;
        this.distanceTable.SelectionMode=DataGridViewSelectionMode.FullRowSelect;
        this.distanceTable.ShowCellErrors=false;
        this.distanceTable.ShowCellToolTips=false;
        this.distanceTable.ShowEditingIcon=false;
        this.distanceTable.ShowRowErrors=false;
        this.distanceTable.Size=new Size(1287, 288);
        this.distanceTable.TabIndex=4;
        // 
        // distanceLabel
        // 
        this.distanceLabel.BackColor=SystemColors.Control;
        this.distanceLabel.Dock=DockStyle.Top;
        this.distanceLabel.Font=new Font("Consolas", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        this.distanceLabel.Location=new Point(0, 0);
        this.distanceLabel.Name="distanceLabel";
        this.distanceLabel.Size=new Size(1287, 20);
        this.distanceLabel.TabIndex=3;
        this.distanceLabel.Text="label2";
        this.distanceLabel.TextAlign=ContentAlignment.MiddleCenter;
        // 
        // bottomStatusStrip
        // 
        this.bottomStatusStrip.BackColor=SystemColors.AppWorkspace;
        this.bottomStatusStrip.Items.AddRange(new ToolStripItem[] {
            this.distanceComboBox});
        this.bottomStatusStrip.Location=new Point(0, 308);
        this.bottomStatusStrip.Name="bottomStatusStrip";
        this.bottomStatusStrip.Size=new Size(1287, 23);
        this.bottomStatusStrip.TabIndex=1;
        this.bottomStatusStrip.Text="statusStrip1";
        // 
        // distanceComboBox
        // 
        this.distanceComboBox.AutoCompleteCustomSource.AddRange(new string[] {
            "Matriz de distancias euclidianas",
            "Matriz de distancias euclidianas ajustadas por 2D",
            "Matriz de distancias euclidianas con deriva de elevación"});
        this.distanceComboBox.BackColor=SystemColors.ButtonHighlight;
        this.distanceComboBox.DropDownStyle=ComboBoxStyle.DropDownList;
        this.distanceComboBox.Items.AddRange(new object[] {
            "Matriz de Distancias Euclidiana",
            "Matriz de Distancias Ajustada por 2D"});
        this.distanceComboBox.Name="distanceComboBox";
        this.distanceComboBox.Size=new Size(121, 23);
        this.distanceComboBox.SelectedIndexChanged+=new EventHandler(this.distanceComboBox_SelectedIndexChanged);
        this.distanceComboBox.Click+=new EventHandler(this.distanceComboBox_Click);
        // 
        // MatrixForm
        // 
        this.AutoScaleDimensions=new SizeF(6F, 13F);
        this.AutoScaleMode=AutoScaleMode.Font;
        this.ClientSize=new Size(1287, 642);
        this.Controls.Add(this.splitContainer);
        this.FormBorderStyle=FormBorderStyle.FixedToolWindow;
        this.MaximizeBox=false;
        this.MinimizeBox=false;
        this.Name="MatrixForm";
        this.ShowIcon=false;
        this.ShowInTaskbar=false;
        this.SizeGripStyle=SizeGripStyle.Hide;
        this.StartPosition=FormStartPosition.CenterScreen;
        this.Text="MATRICES";
        this.Load+=new EventHandler(this.MatrixForm_Load);
        this.splitContainer.Panel1.ResumeLayout(false);
        this.splitContainer.Panel1.PerformLayout();
        this.splitContainer.Panel2.ResumeLayout(false);
        this.splitContainer.Panel2.PerformLayout();
        ((ISupportInitialize)(this.splitContainer)).EndInit();
        this.splitContainer.ResumeLayout(false);
        ((ISupportInitialize)(this.correlationTable)).EndInit();
        this.topStatusStrip.ResumeLayout(false);
        this.topStatusStrip.PerformLayout();
        ((ISupportInitialize)(this.distanceTable)).EndInit();
        this.bottomStatusStrip.ResumeLayout(false);
        this.bottomStatusStrip.PerformLayout();
        this.ResumeLayout(false);

    }
  }
}
