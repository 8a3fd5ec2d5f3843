/*
 * Two WinForms dialogs. ExportOptionsForm collects analysis settings, asks for a .ppt file path
 * and copies the control values into its public fields. Those fields are filled only once the save
 * dialog is confirmed, so a caller should read them after ShowDialog returns OK. NoticeForm shows
 * a fixed read-only warning and closes with OK.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;

namespace MapEditor
{  
    #region Clases de Carga

    /// <summary>
    /// Defaults shown at open: parameter and type at index 0, timeframe 35 (minimum 2), limit
    /// 15.00, change 5.00 (maximum 10) and periods 10 (minimum 5).
    /// </summary>
    public class ExportOptionsForm : Form
    {
        public Brisato.Tipo ItemType;
        public Brisato.Parametro Parameter;
        public Brisato.Temporalidad Timeframe;
        public int Period;
        public double PeriodValue;
        public String FileName;
        public bool IncludeDetails;
        GroupBox analysisGroupBox;
        ComboBox parameterComboBox;
        Label annexPointLabel;
        Label parameterLabel;
        ComboBox annexPointComboBox;
        ComboBox typeComboBox;
        Label typeLabel;
        Button loadButton;
        Button cancelButton;
        NumericUpDown timeframeUpDown;
        Label timeframeLabel;
        NumericUpDown limitUpDown;
        Label limitLabel;
        CheckBox calculateRateCheckBox;
        NumericUpDown periodsUpDown;
        Label periodsLabel;
        NumericUpDown acceptableChangeUpDown;
        Label acceptableChangeLabel;
        /// <summary>
        /// Ratio and Limit keep these defaults until the load button succeeds.
        /// </summary>
        public double Ratio = 0.4;
        public int Limit = 5;

        private System.ComponentModel.IContainer components = null;

        public ExportOptionsForm()
        {
            InitializeComponent();
            // The buttons have no DialogResult of their own, so these handlers decide how the form
            // closes.
            cancelButton.Click += new System.EventHandler(cancelButton_Click);
            loadButton.Click += new System.EventHandler(loadButton_Click);
        }

        void cancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        void loadButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The Load handler selects index 0 in each list, so these checks fail only if that
                // selection is undone.
                if (parameterComboBox.SelectedIndex < 0)
                {
                    MessageBox.Show("PARÁMETRO A ANALIZAR!");
                    return;
                }
                if (typeComboBox.SelectedIndex < 0)
                {
                    MessageBox.Show("TIPO DE ATRIBUTO!");
                    return;
                }


                SaveFileDialog dialog = new SaveFileDialog();
                dialog.Title = "TEMPORALIDAD DE ANALISIS ";
                dialog.Filter = "ARCHIVO POWER POINT (*.ppt)|*.ppt";
                // If the save dialog is cancelled, no field changes and the form stays open.
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Period = (int)timeframeUpDown.Value;
                    // Each cast uses the list position as the enum value, so the item lists and
                    // the enums must stay in the same order.
                    Parameter = (Brisato.Parametro)parameterComboBox.SelectedIndex;
                    // Timeframe is always Diaria, whatever the timeframe box shows.
                    Timeframe = Brisato.Temporalidad.Diaria;
                    ItemType = (Brisato.Tipo)typeComboBox.SelectedIndex;

                    PeriodValue = (double)limitUpDown.Value;
                    FileName = dialog.FileName;

                    IncludeDetails = calculateRateCheckBox.Checked;
                    // Ratio and Limit are read even when the check box is unchecked and the boxes
                    // are disabled. For example, the default 5.00 gives 5 / 25 = 0.2.
                    Ratio = (double)acceptableChangeUpDown.Value / 25;
                    Limit = (int)periodsUpDown.Value;

                    // Setting OK closes the modal form and returns OK to the caller.
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            }
            catch
            {
                // Any exception in the steps above lands here. The message is shown, DialogResult
                // is not set, and the form stays open.
                System.Windows.Forms.MessageBox.Show("HUBO UN ERROR EN EL PROCESO DE CARGA!");
            }

        }
        /// <summary>
        /// The annex point list has a single item and is disabled, so index 0 is its only possible
        /// choice.
        /// </summary>
        void ExportOptionsForm_Load(object sender, EventArgs e)
        {
            parameterComboBox.SelectedIndex = 0;
            annexPointComboBox.SelectedIndex = 0;
            typeComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Both boxes start disabled, which matches the check box starting unchecked.
        /// </summary>
        void calculateRateCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (calculateRateCheckBox.Checked)
            {
                this.acceptableChangeUpDown.Enabled = true;
                periodsUpDown.Enabled = true;
            }
            else
            {
                this.acceptableChangeUpDown.Enabled = false;
                periodsUpDown.Enabled = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();

            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.analysisGroupBox = new System.Windows.Forms.GroupBox();
            this.timeframeUpDown = new System.Windows.Forms.NumericUpDown();
            this.timeframeLabel = new System.Windows.Forms.Label();
            this.parameterComboBox = new System.Windows.Forms.ComboBox();
            this.annexPointLabel = new System.Windows.Forms.Label();
            this.parameterLabel = new System.Windows.Forms.Label();
            this.annexPointComboBox = new System.Windows.Forms.ComboBox();
            this.typeComboBox = new System.Windows.Forms.ComboBox();
            this.typeLabel = new System.Windows.Forms.Label();
            this.loadButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.limitUpDown = new System.Windows.Forms.NumericUpDown();
            this.limitLabel = new System.Windows.Forms.Label();
            this.calculateRateCheckBox = new System.Windows.Forms.CheckBox();
            this.periodsUpDown = new System.Windows.Forms.NumericUpDown();
            this.periodsLabel = new System.Windows.Forms.Label();
            this.acceptableChangeUpDown = new System.Windows.Forms.NumericUpDown();
            this.acceptableChangeLabel = new System.Windows.Forms.Label();
            this.analysisGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeframeUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.limitUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.periodsUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.acceptableChangeUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // analysisGroupBox
            // 
            this.analysisGroupBox.BackColor = System.Drawing.SystemColors.Control;
            this.analysisGroupBox.Controls.Add(this.timeframeUpDown);
            this.analysisGroupBox.Controls.Add(this.timeframeLabel);
            this.analysisGroupBox.Controls.Add(this.parameterComboBox);
            this.analysisGroupBox.Controls.Add(this.annexPointLabel);
            this.analysisGroupBox.Controls.Add(this.parameterLabel);
            this.analysisGroupBox.Controls.Add(this.annexPointComboBox);
            this.analysisGroupBox.Controls.Add(this.typeComboBox);
            this.analysisGroupBox.Controls.Add(this.typeLabel);
            this.analysisGroupBox.Location = new System.Drawing.Point(12, 12);
            this.analysisGroupBox.Name = "zb";
            this.analysisGroupBox.Size = new System.Drawing.Size(220, 123);
            this.analysisGroupBox.TabIndex = 0;
            this.analysisGroupBox.TabStop = false;
            this.analysisGroupBox.Text = "ANALISIS TEMPORAL";
            // 
            // timeframeUpDown
            // 
            this.timeframeUpDown.Location = new System.Drawing.Point(120, 94);
            this.timeframeUpDown.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.timeframeUpDown.Name = "zk";
            this.timeframeUpDown.Size = new System.Drawing.Size(94, 20);
            this.timeframeUpDown.TabIndex = 8;
            this.timeframeUpDown.Value = new decimal(new int[] {
            35,
            0,
            0,
            0});
            // 
            // timeframeLabel
            // 
            this.timeframeLabel.AutoSize = true;
            this.timeframeLabel.Location = new System.Drawing.Point(4, 96);
            this.timeframeLabel.Name = "zl";
            this.timeframeLabel.Size = new System.Drawing.Size(82, 13);
            this.timeframeLabel.TabIndex = 7;
            this.timeframeLabel.Text = "TEMPORALIDAD";
            // 
            // parameterComboBox
            // 
            this.parameterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.parameterComboBox.FormattingEnabled = true;
            this.parameterComboBox.Items.AddRange(new object[] {
            "MÁXIMOS DIARIOS",
            "PROMEDIO DIARIOS",
            "PRODUCCIÓN",
            "TEMPERATURA ",
            "HUMEDAD RELATIVA",
            "PUNTO DE ROCIO",
            "CORRELACIÓN LINEAL SIMPLE",
            "SUMATORIA DIARIA",
            "BOMBA DE CALOR"});
            this.parameterComboBox.Location = new System.Drawing.Point(92, 15);
            this.parameterComboBox.Name = "zc";
            this.parameterComboBox.Size = new System.Drawing.Size(121, 21);
            this.parameterComboBox.TabIndex = 2;
            // 
            // annexPointLabel
            // 
            this.annexPointLabel.AutoSize = true;
            this.annexPointLabel.Location = new System.Drawing.Point(3, 45);
            this.annexPointLabel.Name = "zd";
            this.annexPointLabel.Size = new System.Drawing.Size(71, 13);
            this.annexPointLabel.TabIndex = 3;
            this.annexPointLabel.Text = "PUNTO ANEXO";
            // 
            // parameterLabel
            // 
            this.parameterLabel.AutoSize = true;
            this.parameterLabel.Location = new System.Drawing.Point(4, 18);
            this.parameterLabel.Name = "ze";
            this.parameterLabel.Size = new System.Drawing.Size(55, 13);
            this.parameterLabel.TabIndex = 1;
            this.parameterLabel.Text = "PARÁMETRO";
            // 
            // annexPointComboBox
            // 
            this.annexPointComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.annexPointComboBox.Enabled = false;
            this.annexPointComboBox.FormattingEnabled = true;
            this.annexPointComboBox.Items.AddRange(new object[] {
            "H2"});
            this.annexPointComboBox.Location = new System.Drawing.Point(93, 42);
            this.annexPointComboBox.Name = "zf";
            this.annexPointComboBox.Size = new System.Drawing.Size(121, 21);
            this.annexPointComboBox.TabIndex = 4;
            // 
            // typeComboBox
            // 
            this.typeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.typeComboBox.FormattingEnabled = true;
            this.typeComboBox.Items.AddRange(new object[] {
            "INDICADOR KWh/m³",
            "INDICADOR KWh/T",
            "INDICADOR KWh/Kg",
            "INDICADOR KWh/H2Oml",
            "AGUA PURIFICADA",
            "INDICADOR H2/m³",
            "CORRELACIÓN LINEAL SIMPLE",
            "SUMATORIA DIARIA"});
            this.typeComboBox.Location = new System.Drawing.Point(93, 69);
            this.typeComboBox.Name = "zg";
            this.typeComboBox.Size = new System.Drawing.Size(121, 21);
            this.typeComboBox.TabIndex = 6;
            // 
            // typeLabel
            // 
            this.typeLabel.AutoSize = true;
            this.typeLabel.Location = new System.Drawing.Point(6, 72);
            this.typeLabel.Name = "zh";
            this.typeLabel.Size = new System.Drawing.Size(28, 13);
            this.typeLabel.TabIndex = 5;
            this.typeLabel.Text = "TIPO";
            // 
            // loadButton
            // 
            this.loadButton.Location = new System.Drawing.Point(38, 234);
            this.loadButton.Name = "zi";
            this.loadButton.Size = new System.Drawing.Size(75, 23);
            this.loadButton.TabIndex = 16;
            this.loadButton.Text = "CARGAR";
            this.loadButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(132, 234);
            this.cancelButton.Name = "zj";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 17;
            this.cancelButton.Text = "CANCELAR";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // limitUpDown
            // 
            this.limitUpDown.DecimalPlaces = 2;
            this.limitUpDown.Location = new System.Drawing.Point(145, 138);
            this.limitUpDown.Name = "zm";
            this.limitUpDown.Size = new System.Drawing.Size(81, 20);
            this.limitUpDown.TabIndex = 10;
            this.limitUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.limitUpDown.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            // 
            // limitLabel
            // 
            this.limitLabel.AutoSize = true;
            this.limitLabel.Location = new System.Drawing.Point(12, 138);
            this.limitLabel.Name = "zn";
            this.limitLabel.Size = new System.Drawing.Size(48, 13);
            this.limitLabel.TabIndex = 9;
            this.limitLabel.Text = "LÍMITE P1";
            // 
            // calculateRateCheckBox
            // 
            this.calculateRateCheckBox.AutoSize = true;
            this.calculateRateCheckBox.Location = new System.Drawing.Point(13, 214);
            this.calculateRateCheckBox.Name = "zo";
            this.calculateRateCheckBox.Size = new System.Drawing.Size(102, 17);
            this.calculateRateCheckBox.TabIndex = 15;
            this.calculateRateCheckBox.Text = "CALCULAR TASA";
            this.calculateRateCheckBox.UseVisualStyleBackColor = true;
            this.calculateRateCheckBox.CheckedChanged += new System.EventHandler(this.calculateRateCheckBox_CheckedChanged);
            // 
            // periodsUpDown
            // 
            this.periodsUpDown.Enabled = false;
            this.periodsUpDown.Location = new System.Drawing.Point(145, 189);
            this.periodsUpDown.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.periodsUpDown.Name = "zp";
            this.periodsUpDown.Size = new System.Drawing.Size(81, 20);
            this.periodsUpDown.TabIndex = 14;
            this.periodsUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.periodsUpDown.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // periodsLabel
            // 
            this.periodsLabel.AutoSize = true;
            this.periodsLabel.Location = new System.Drawing.Point(12, 190);
            this.periodsLabel.Name = "zq";
            this.periodsLabel.Size = new System.Drawing.Size(130, 13);
            this.periodsLabel.TabIndex = 13;
            this.periodsLabel.Text = "NÚMERO DE PERIODOS";
            // 
            // acceptableChangeUpDown
            // 
            this.acceptableChangeUpDown.DecimalPlaces = 2;
            this.acceptableChangeUpDown.Enabled = false;
            this.acceptableChangeUpDown.Location = new System.Drawing.Point(145, 163);
            this.acceptableChangeUpDown.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.acceptableChangeUpDown.Name = "zr";
            this.acceptableChangeUpDown.Size = new System.Drawing.Size(81, 20);
            this.acceptableChangeUpDown.TabIndex = 12;
            this.acceptableChangeUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.acceptableChangeUpDown.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // acceptableChangeLabel
            // 
            this.acceptableChangeLabel.AutoSize = true;
            this.acceptableChangeLabel.Location = new System.Drawing.Point(12, 164);
            this.acceptableChangeLabel.Name = "zs";
            this.acceptableChangeLabel.Size = new System.Drawing.Size(129, 13);
            this.acceptableChangeLabel.TabIndex = 11;
            this.acceptableChangeLabel.Text = "CAMBIO ACEPTABLE (%)";
            // 
            // ExportOptionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(237, 264);
            this.Controls.Add(this.periodsUpDown);
            this.Controls.Add(this.periodsLabel);
            this.Controls.Add(this.acceptableChangeUpDown);
            this.Controls.Add(this.acceptableChangeLabel);
            this.Controls.Add(this.calculateRateCheckBox);
            this.Controls.Add(this.limitUpDown);
            this.Controls.Add(this.limitLabel);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.loadButton);
            this.Controls.Add(this.analysisGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ac";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "TEMPORAL";
            this.Load += new System.EventHandler(this.ExportOptionsForm_Load);
            this.analysisGroupBox.ResumeLayout(false);
            this.analysisGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeframeUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.limitUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.periodsUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.acceptableChangeUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }

    /// <summary>
    /// Setting ControlBox to false removes the title-bar buttons, so the accept button closes the
    /// form with OK.
    /// </summary>
    public class NoticeForm : Form
    {
        RichTextBox messageTextBox;
        System.Windows.Forms.Button acceptButton;
        private System.ComponentModel.IContainer components = null;
        public NoticeForm()
        {
            InitializeComponent();
        }

        void NoticeForm_Load(object sender, EventArgs e)
        {

        }

        void acceptButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();

            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.messageTextBox = new System.Windows.Forms.RichTextBox();
            this.acceptButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // messageTextBox
            // 
            this.messageTextBox.BackColor = System.Drawing.SystemColors.ControlLight;
            this.messageTextBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.messageTextBox.Location = new System.Drawing.Point(12, 12);
            this.messageTextBox.Name = "zz";
            this.messageTextBox.ReadOnly = true;
            this.messageTextBox.Size = new System.Drawing.Size(366, 67);
            this.messageTextBox.TabIndex = 0;
            this.messageTextBox.Text = "AL DAR CLIC EN ACEPTAR SE GUARDARA EL ARCHIVO POWERPOINT DENTRO DEL CD, ANTES DE " +
                "UTILIZAR, DEBE FINALIZAR LA GRABACIÓN EN EL CD Y SACARLO DE LA UNIDAD (ANEXOS)";
            // 
            // acceptButton
            // 
            this.acceptButton.Location = new System.Drawing.Point(301, 85);
            this.acceptButton.Name = "aaa";
            this.acceptButton.Size = new System.Drawing.Size(75, 23);
            this.acceptButton.TabIndex = 1;
            this.acceptButton.Text = "ACEPTAR";
            this.acceptButton.UseVisualStyleBackColor = true;
            this.acceptButton.Click += new System.EventHandler(this.acceptButton_Click);
            // 
            // NoticeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(386, 104);
            this.ControlBox = false;
            this.Controls.Add(this.acceptButton);
            this.Controls.Add(this.messageTextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "ad";
            this.ShowIcon = false;
            this.Text = "ADVERTENCIA";
            this.Load += new System.EventHandler(this.NoticeForm_Load);
            this.ResumeLayout(false);

        }
    }
    #endregion
}
