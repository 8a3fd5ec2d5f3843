namespace MapEditor
{
    partial class SeriesForm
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.SecondarySplitContainer = new System.Windows.Forms.SplitContainer();
            this.PrincipalSplitContainer = new System.Windows.Forms.SplitContainer();
            this.ContenedorTabla = new exartimata.BasicTable();
            this.OperacionesGroupBox = new System.Windows.Forms.GroupBox();
            this.CatalogoEstacionesRadioButton = new System.Windows.Forms.RadioButton();
            this.TodasRadioButton = new System.Windows.Forms.RadioButton();
            this.SeleccionSerieGroupBox = new System.Windows.Forms.GroupBox();
            this.AceptarBoton = new System.Windows.Forms.Button();
            this.FechaLimiteGroupBox = new System.Windows.Forms.GroupBox();
            this.AplicarLimitesLetrasCheckBox = new System.Windows.Forms.CheckBox();
            this.cmbFechaFinal = new Brisato.ControlFecha();
            this.cmbFechaInicial = new Brisato.ControlFecha();
            this.TipoGroupBox = new System.Windows.Forms.GroupBox();
            this.NoRegularRadioButton = new System.Windows.Forms.RadioButton();
            this.RegularRadioButton = new System.Windows.Forms.RadioButton();
            this.NombreSLabel = new System.Windows.Forms.Label();
            this.SeriesListBox = new System.Windows.Forms.ListBox();
            this.EstacionesComboBox = new System.Windows.Forms.ComboBox();
            this.ParametrosComboBox = new System.Windows.Forms.ComboBox();
            this.idEstacionLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.TemporalidadComboBox = new System.Windows.Forms.ComboBox();
            this.TipoComboBox = new System.Windows.Forms.ComboBox();
            this.idParaneLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.SecondarySplitContainer)).BeginInit();
            this.SecondarySplitContainer.Panel1.SuspendLayout();
            this.SecondarySplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PrincipalSplitContainer)).BeginInit();
            this.PrincipalSplitContainer.Panel1.SuspendLayout();
            this.PrincipalSplitContainer.Panel2.SuspendLayout();
            this.PrincipalSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ContenedorTabla)).BeginInit();
            this.OperacionesGroupBox.SuspendLayout();
            this.SeleccionSerieGroupBox.SuspendLayout();
            this.FechaLimiteGroupBox.SuspendLayout();
            this.TipoGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // SecondarySplitContainer
            // 
            this.SecondarySplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SecondarySplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.SecondarySplitContainer.IsSplitterFixed = true;
            this.SecondarySplitContainer.Location = new System.Drawing.Point(0, 0);
            this.SecondarySplitContainer.Name = "SecondarySplitContainer";
            this.SecondarySplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SecondarySplitContainer.Panel1
            // 
            this.SecondarySplitContainer.Panel1.Controls.Add(this.PrincipalSplitContainer);
            this.SecondarySplitContainer.Panel2Collapsed = true;
            this.SecondarySplitContainer.Panel2MinSize = 20;
            this.SecondarySplitContainer.Size = new System.Drawing.Size(1123, 667);
            this.SecondarySplitContainer.SplitterDistance = 25;
            this.SecondarySplitContainer.SplitterWidth = 1;
            this.SecondarySplitContainer.TabIndex = 0;
            // 
            // PrincipalSplitContainer
            // 
            this.PrincipalSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PrincipalSplitContainer.IsSplitterFixed = true;
            this.PrincipalSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.PrincipalSplitContainer.Name = "PrincipalSplitContainer";
            // 
            // PrincipalSplitContainer.Panel1
            // 
            this.PrincipalSplitContainer.Panel1.Controls.Add(this.ContenedorTabla);
            // 
            // PrincipalSplitContainer.Panel2
            // 
            this.PrincipalSplitContainer.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.PrincipalSplitContainer.Panel2.Controls.Add(this.OperacionesGroupBox);
            this.PrincipalSplitContainer.Panel2.Controls.Add(this.SeleccionSerieGroupBox);
            this.PrincipalSplitContainer.Size = new System.Drawing.Size(1123, 667);
            this.PrincipalSplitContainer.SplitterDistance = 893;
            this.PrincipalSplitContainer.SplitterWidth = 1;
            this.PrincipalSplitContainer.TabIndex = 0;
            // 
            // ContenedorTabla
            // 
            this.ContenedorTabla.AllowUserToAddRows = false;
            this.ContenedorTabla.AllowUserToDeleteRows = false;
            this.ContenedorTabla.AllowUserToOrderColumns = true;
            this.ContenedorTabla.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.ContenedorTabla.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.ContenedorTabla.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.ContenedorTabla.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.ContenedorTabla.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.ContenedorTabla.DefaultCellStyle = dataGridViewCellStyle3;
            this.ContenedorTabla.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ContenedorTabla.GridColor = System.Drawing.Color.Black;
            this.ContenedorTabla.Isformatiable = true;
            this.ContenedorTabla.IsSorteable = false;
            this.ContenedorTabla.Location = new System.Drawing.Point(0, 0);
            this.ContenedorTabla.Name = "ContenedorTabla";
            this.ContenedorTabla.Presicion = 12;
            this.ContenedorTabla.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ContenedorTabla.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.ContenedorTabla.RowHeadersWidth = 15;
            this.ContenedorTabla.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ContenedorTabla.ShowCellErrors = false;
            this.ContenedorTabla.ShowCellToolTips = false;
            this.ContenedorTabla.ShowEditingIcon = false;
            this.ContenedorTabla.ShowRowErrors = false;
            this.ContenedorTabla.Size = new System.Drawing.Size(893, 667);
            this.ContenedorTabla.TabIndex = 0;
            // 
            // OperacionesGroupBox
            // 
            this.OperacionesGroupBox.BackColor = System.Drawing.SystemColors.Control;
            this.OperacionesGroupBox.Controls.Add(this.CatalogoEstacionesRadioButton);
            this.OperacionesGroupBox.Controls.Add(this.TodasRadioButton);
            this.OperacionesGroupBox.Location = new System.Drawing.Point(11, 12);
            this.OperacionesGroupBox.Name = "OperacionesGroupBox";
            this.OperacionesGroupBox.Size = new System.Drawing.Size(209, 53);
            this.OperacionesGroupBox.TabIndex = 10;
            this.OperacionesGroupBox.TabStop = false;
            this.OperacionesGroupBox.Text = "Sin título";
            // 
            // CatalogoEstacionesRadioButton
            // 
            this.CatalogoEstacionesRadioButton.AutoSize = true;
            this.CatalogoEstacionesRadioButton.Location = new System.Drawing.Point(131, 19);
            this.CatalogoEstacionesRadioButton.Name = "CatalogoEstacionesRadioButton";
            this.CatalogoEstacionesRadioButton.Size = new System.Drawing.Size(54, 17);
            this.CatalogoEstacionesRadioButton.TabIndex = 1;
            this.CatalogoEstacionesRadioButton.TabStop = true;
            this.CatalogoEstacionesRadioButton.Text = "Todas";
            this.CatalogoEstacionesRadioButton.UseVisualStyleBackColor = true;
            // 
            // TodasRadioButton
            // 
            this.TodasRadioButton.AutoSize = true;
            this.TodasRadioButton.CheckAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.TodasRadioButton.Location = new System.Drawing.Point(14, 19);
            this.TodasRadioButton.Name = "TodasRadioButton";
            this.TodasRadioButton.Size = new System.Drawing.Size(67, 17);
            this.TodasRadioButton.TabIndex = 0;
            this.TodasRadioButton.Text = "Metadata";
            this.TodasRadioButton.UseVisualStyleBackColor = true;
            this.TodasRadioButton.CheckedChanged += new System.EventHandler(this.MetaDataCambio);
            // 
            // SeleccionSerieGroupBox
            // 
            this.SeleccionSerieGroupBox.BackColor = System.Drawing.SystemColors.Control;
            this.SeleccionSerieGroupBox.Controls.Add(this.AceptarBoton);
            this.SeleccionSerieGroupBox.Controls.Add(this.FechaLimiteGroupBox);
            this.SeleccionSerieGroupBox.Controls.Add(this.TipoGroupBox);
            this.SeleccionSerieGroupBox.Controls.Add(this.NombreSLabel);
            this.SeleccionSerieGroupBox.Controls.Add(this.SeriesListBox);
            this.SeleccionSerieGroupBox.Controls.Add(this.EstacionesComboBox);
            this.SeleccionSerieGroupBox.Controls.Add(this.ParametrosComboBox);
            this.SeleccionSerieGroupBox.Controls.Add(this.idEstacionLabel);
            this.SeleccionSerieGroupBox.Controls.Add(this.label2);
            this.SeleccionSerieGroupBox.Controls.Add(this.TemporalidadComboBox);
            this.SeleccionSerieGroupBox.Controls.Add(this.TipoComboBox);
            this.SeleccionSerieGroupBox.Controls.Add(this.idParaneLabel);
            this.SeleccionSerieGroupBox.Location = new System.Drawing.Point(11, 71);
            this.SeleccionSerieGroupBox.Name = "SeleccionSerieGroupBox";
            this.SeleccionSerieGroupBox.Size = new System.Drawing.Size(209, 410);
            this.SeleccionSerieGroupBox.TabIndex = 9;
            this.SeleccionSerieGroupBox.TabStop = false;
            this.SeleccionSerieGroupBox.Text = "Sin título";
            // 
            // AceptarBoton
            // 
            this.AceptarBoton.Location = new System.Drawing.Point(126, 376);
            this.AceptarBoton.Name = "AceptarBoton";
            this.AceptarBoton.Size = new System.Drawing.Size(77, 23);
            this.AceptarBoton.TabIndex = 8;
            this.AceptarBoton.Text = "Aceptar";
            this.AceptarBoton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.AceptarBoton.UseVisualStyleBackColor = true;
            this.AceptarBoton.Click += new System.EventHandler(this.BotonAceptar);
            // 
            // FechaLimiteGroupBox
            // 
            this.FechaLimiteGroupBox.BackColor = System.Drawing.SystemColors.Control;
            this.FechaLimiteGroupBox.Controls.Add(this.AplicarLimitesLetrasCheckBox);
            this.FechaLimiteGroupBox.Controls.Add(this.cmbFechaFinal);
            this.FechaLimiteGroupBox.Controls.Add(this.cmbFechaInicial);
            this.FechaLimiteGroupBox.Location = new System.Drawing.Point(8, 282);
            this.FechaLimiteGroupBox.Name = "FechaLimiteGroupBox";
            this.FechaLimiteGroupBox.Size = new System.Drawing.Size(195, 88);
            this.FechaLimiteGroupBox.TabIndex = 3;
            this.FechaLimiteGroupBox.TabStop = false;
            this.FechaLimiteGroupBox.Text = "Limites de Tiempo";
            // 
            // AplicarLimitesLetrasCheckBox
            // 
            this.AplicarLimitesLetrasCheckBox.AutoSize = true;
            this.AplicarLimitesLetrasCheckBox.Checked = true;
            this.AplicarLimitesLetrasCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.AplicarLimitesLetrasCheckBox.Location = new System.Drawing.Point(15, 19);
            this.AplicarLimitesLetrasCheckBox.Name = "AplicarLimitesLetrasCheckBox";
            this.AplicarLimitesLetrasCheckBox.Size = new System.Drawing.Size(96, 17);
            this.AplicarLimitesLetrasCheckBox.TabIndex = 6;
            this.AplicarLimitesLetrasCheckBox.Text = "Aplicar Limites";
            this.AplicarLimitesLetrasCheckBox.UseVisualStyleBackColor = true;
            this.AplicarLimitesLetrasCheckBox.CheckedChanged += new System.EventHandler(this.AplicarLimitesLetrasCheckChange);
            // 
            // cmbFechaFinal
            // 
            this.cmbFechaFinal.BackColor = System.Drawing.Color.Transparent;
            this.cmbFechaFinal.Enabled = false;
            this.cmbFechaFinal.Location = new System.Drawing.Point(6, 60);
            this.cmbFechaFinal.Name = "cmbFechaFinal";
            this.cmbFechaFinal.Size = new System.Drawing.Size(183, 22);
            this.cmbFechaFinal.TabIndex = 5;
            this.cmbFechaFinal.texto = "Final";
            // 
            // cmbFechaInicial
            // 
            this.cmbFechaInicial.BackColor = System.Drawing.Color.Transparent;
            this.cmbFechaInicial.Enabled = false;
            this.cmbFechaInicial.Location = new System.Drawing.Point(6, 38);
            this.cmbFechaInicial.Name = "cmbFechaInicial";
            this.cmbFechaInicial.Size = new System.Drawing.Size(183, 22);
            this.cmbFechaInicial.TabIndex = 4;
            this.cmbFechaInicial.texto = "Inicio";
            // 
            // TipoGroupBox
            // 
            this.TipoGroupBox.BackColor = System.Drawing.SystemColors.Control;
            this.TipoGroupBox.Controls.Add(this.NoRegularRadioButton);
            this.TipoGroupBox.Controls.Add(this.RegularRadioButton);
            this.TipoGroupBox.Location = new System.Drawing.Point(6, 235);
            this.TipoGroupBox.Name = "TipoGroupBox";
            this.TipoGroupBox.Size = new System.Drawing.Size(199, 41);
            this.TipoGroupBox.TabIndex = 2;
            this.TipoGroupBox.TabStop = false;
            this.TipoGroupBox.Text = "Tipo Vista";
            // 
            // NoRegularRadioButton
            // 
            this.NoRegularRadioButton.AutoSize = true;
            this.NoRegularRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.NoRegularRadioButton.Location = new System.Drawing.Point(112, 19);
            this.NoRegularRadioButton.Name = "NoRegularRadioButton";
            this.NoRegularRadioButton.Size = new System.Drawing.Size(52, 17);
            this.NoRegularRadioButton.TabIndex = 1;
            this.NoRegularRadioButton.Text = "Tabla";
            this.NoRegularRadioButton.UseVisualStyleBackColor = true;
            // 
            // RegularRadioButton
            // 
            this.RegularRadioButton.AutoSize = true;
            this.RegularRadioButton.Checked = true;
            this.RegularRadioButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.RegularRadioButton.Location = new System.Drawing.Point(36, 19);
            this.RegularRadioButton.Name = "RegularRadioButton";
            this.RegularRadioButton.Size = new System.Drawing.Size(52, 17);
            this.RegularRadioButton.TabIndex = 0;
            this.RegularRadioButton.TabStop = true;
            this.RegularRadioButton.Text = "Cruda";
            this.RegularRadioButton.UseVisualStyleBackColor = true;
            this.RegularRadioButton.CheckedChanged += new System.EventHandler(this.CambioDimensionTabla);
            // 
            // NombreSLabel
            // 
            this.NombreSLabel.AutoSize = true;
            this.NombreSLabel.Location = new System.Drawing.Point(6, 16);
            this.NombreSLabel.Name = "NombreSLabel";
            this.NombreSLabel.Size = new System.Drawing.Size(48, 13);
            this.NombreSLabel.TabIndex = 1;
            this.NombreSLabel.Text = "Estación:";
            // 
            // SeriesListBox
            // 
            this.SeriesListBox.ForeColor = System.Drawing.SystemColors.MenuText;
            this.SeriesListBox.FormattingEnabled = true;
            this.SeriesListBox.Location = new System.Drawing.Point(6, 121);
            this.SeriesListBox.Name = "SeriesListBox";
            this.SeriesListBox.Size = new System.Drawing.Size(197, 108);
            this.SeriesListBox.TabIndex = 1;
            this.SeriesListBox.SelectedIndexChanged += new System.EventHandler(this.SerieSeleccionadaCambiosLimiteTemporal);
            // 
            // EstacionesComboBox
            // 
            this.EstacionesComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.EstacionesComboBox.FormattingEnabled = true;
            this.EstacionesComboBox.Location = new System.Drawing.Point(87, 13);
            this.EstacionesComboBox.Name = "EstacionesComboBox";
            this.EstacionesComboBox.Size = new System.Drawing.Size(113, 21);
            this.EstacionesComboBox.TabIndex = 0;
            this.EstacionesComboBox.SelectedIndexChanged += new System.EventHandler(this.CambioEstacion);
            // 
            // ParametrosComboBox
            // 
            this.ParametrosComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ParametrosComboBox.FormattingEnabled = true;
            this.ParametrosComboBox.Items.AddRange(new object[] {
            "Precipitacion",
            "Temperatura",
            "Evaporacion",
            "Velocidad Viento",
            "Caudal",
            "Nivel",
            "Dir. Viento",
            "Humedad Rel.",
            "Desconocido"});
            this.ParametrosComboBox.Location = new System.Drawing.Point(87, 40);
            this.ParametrosComboBox.Name = "ParametrosComboBox";
            this.ParametrosComboBox.Size = new System.Drawing.Size(112, 21);
            this.ParametrosComboBox.TabIndex = 2;
            this.ParametrosComboBox.SelectedIndexChanged += new System.EventHandler(this.CambioParametro);
            // 
            // idEstacionLabel
            // 
            this.idEstacionLabel.AutoSize = true;
            this.idEstacionLabel.Location = new System.Drawing.Point(5, 70);
            this.idEstacionLabel.Name = "idEstacionLabel";
            this.idEstacionLabel.Size = new System.Drawing.Size(71, 13);
            this.idEstacionLabel.TabIndex = 7;
            this.idEstacionLabel.Text = "Temporalidad";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Parámetro";
            // 
            // TemporalidadComboBox
            // 
            this.TemporalidadComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TemporalidadComboBox.FormattingEnabled = true;
            this.TemporalidadComboBox.Items.AddRange(new object[] {
            "Horarios",
            "Diarios",
            "Mensuales"});
            this.TemporalidadComboBox.Location = new System.Drawing.Point(87, 67);
            this.TemporalidadComboBox.Name = "TemporalidadComboBox";
            this.TemporalidadComboBox.Size = new System.Drawing.Size(113, 21);
            this.TemporalidadComboBox.TabIndex = 6;
            this.TemporalidadComboBox.SelectedIndexChanged += new System.EventHandler(this.CambioTemporalidad);
            // 
            // TipoComboBox
            // 
            this.TipoComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TipoComboBox.FormattingEnabled = true;
            this.TipoComboBox.Items.AddRange(new object[] {
            "Instántanea",
            "Máxima",
            "Mínima",
            "Promedio",
            "Suma",
            "Manual",
            "Desacumulada",
            "Criterio_ALL",
            "Desconocido"});
            this.TipoComboBox.Location = new System.Drawing.Point(87, 94);
            this.TipoComboBox.Name = "TipoComboBox";
            this.TipoComboBox.Size = new System.Drawing.Size(113, 21);
            this.TipoComboBox.TabIndex = 4;
            this.TipoComboBox.SelectedIndexChanged += new System.EventHandler(this.CambioTipo);
            // 
            // idParaneLabel
            // 
            this.idParaneLabel.AutoSize = true;
            this.idParaneLabel.Location = new System.Drawing.Point(6, 97);
            this.idParaneLabel.Name = "idParaneLabel";
            this.idParaneLabel.Size = new System.Drawing.Size(28, 13);
            this.idParaneLabel.TabIndex = 5;
            this.idParaneLabel.Text = "Tipo";
            // 
            // SeriesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ClientSize = new System.Drawing.Size(1123, 667);
            this.Controls.Add(this.SecondarySplitContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SeriesForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmEligeSerie";
            this.Load += new System.EventHandler(this.frmEligeSerie_Load);
            this.SecondarySplitContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SecondarySplitContainer)).EndInit();
            this.SecondarySplitContainer.ResumeLayout(false);
            this.PrincipalSplitContainer.Panel1.ResumeLayout(false);
            this.PrincipalSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PrincipalSplitContainer)).EndInit();
            this.PrincipalSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ContenedorTabla)).EndInit();
            this.OperacionesGroupBox.ResumeLayout(false);
            this.OperacionesGroupBox.PerformLayout();
            this.SeleccionSerieGroupBox.ResumeLayout(false);
            this.SeleccionSerieGroupBox.PerformLayout();
            this.FechaLimiteGroupBox.ResumeLayout(false);
            this.FechaLimiteGroupBox.PerformLayout();
            this.TipoGroupBox.ResumeLayout(false);
            this.TipoGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer SecondarySplitContainer;
        private System.Windows.Forms.SplitContainer PrincipalSplitContainer;
        private System.Windows.Forms.Label NombreSLabel;
        private System.Windows.Forms.ComboBox EstacionesComboBox;
        private System.Windows.Forms.ComboBox ParametrosComboBox;
        private System.Windows.Forms.Label idEstacionLabel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox TemporalidadComboBox;
        private System.Windows.Forms.ComboBox TipoComboBox;
        private System.Windows.Forms.Label idParaneLabel;
        private System.Windows.Forms.ListBox SeriesListBox;
        private System.Windows.Forms.GroupBox SeleccionSerieGroupBox;
        private System.Windows.Forms.GroupBox TipoGroupBox;
        private System.Windows.Forms.RadioButton NoRegularRadioButton;
        private System.Windows.Forms.RadioButton RegularRadioButton;
        private System.Windows.Forms.GroupBox FechaLimiteGroupBox;
        private Brisato.ControlFecha cmbFechaInicial;
        private Brisato.ControlFecha cmbFechaFinal;
        private System.Windows.Forms.Button AceptarBoton;
        private System.Windows.Forms.CheckBox AplicarLimitesLetrasCheckBox;
        private exartimata.BasicTable ContenedorTabla;
        private System.Windows.Forms.GroupBox OperacionesGroupBox;
        private System.Windows.Forms.RadioButton CatalogoEstacionesRadioButton;
        private System.Windows.Forms.RadioButton TodasRadioButton;

    }
}
