namespace MapEditor
{
    public partial class SeriesChartForm
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SeriesChartForm));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint1 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(0D, 0D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint2 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(1D, 0D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint3 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(0D, 1D);
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.Title title2 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.Title title3 = new System.Windows.Forms.DataVisualization.Charting.Title();
            this.SplitUnico = new System.Windows.Forms.SplitContainer();
            this.Panel_nivel_maximo = new System.Windows.Forms.GroupBox();
            this.label_anotacion = new System.Windows.Forms.Label();
            this.GrupoFecha = new System.Windows.Forms.GroupBox();
            this.Check_Fecha = new System.Windows.Forms.CheckBox();
            this.ControlFecha1 = new Brisato.ControlFecha();
            this.ControlFecha2 = new Brisato.ControlFecha();
            this.Boton_grafico_global = new System.Windows.Forms.Button();
            this.lista_estaciones = new System.Windows.Forms.ListBox();
            this.grupo_parametrosAnalisis = new System.Windows.Forms.GroupBox();
            this.labelEstHisto = new System.Windows.Forms.Label();
            this.celda_estacion = new System.Windows.Forms.ComboBox();
            this.celda_var = new System.Windows.Forms.ComboBox();
            this.labelParam = new System.Windows.Forms.Label();
            this.labelTempo = new System.Windows.Forms.Label();
            this.entradaMedia = new System.Windows.Forms.ComboBox();
            this.EntradaTipo = new System.Windows.Forms.ComboBox();
            this.TipoLabel = new System.Windows.Forms.Label();
            this.Boton_Copiar = new System.Windows.Forms.Button();
            this.Boton_TablaValores = new System.Windows.Forms.Button();
            this.chartHistorico = new System.Windows.Forms.DataVisualization.Charting.Chart();
            ((System.ComponentModel.ISupportInitialize)(this.SplitUnico)).BeginInit();
            this.SplitUnico.Panel1.SuspendLayout();
            this.SplitUnico.Panel2.SuspendLayout();
            this.SplitUnico.SuspendLayout();
            this.Panel_nivel_maximo.SuspendLayout();
            this.GrupoFecha.SuspendLayout();
            this.grupo_parametrosAnalisis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartHistorico)).BeginInit();
            this.SuspendLayout();
            // 
            // SplitUnico
            // 
            this.SplitUnico.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.SplitUnico.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitUnico.IsSplitterFixed = true;
            this.SplitUnico.Location = new System.Drawing.Point(0, 0);
            this.SplitUnico.Name = "SplitUnico";
            // 
            // SplitUnico.Panel1
            // 
            this.SplitUnico.Panel1.Controls.Add(this.Panel_nivel_maximo);
            this.SplitUnico.Panel1.Controls.Add(this.grupo_parametrosAnalisis);
            // 
            // SplitUnico.Panel2
            // 
            this.SplitUnico.Panel2.Controls.Add(this.Boton_Copiar);
            this.SplitUnico.Panel2.Controls.Add(this.Boton_TablaValores);
            this.SplitUnico.Panel2.Controls.Add(this.chartHistorico);
            this.SplitUnico.Size = new System.Drawing.Size(1229, 430);
            this.SplitUnico.SplitterDistance = 218;
            this.SplitUnico.SplitterWidth = 1;
            this.SplitUnico.TabIndex = 0;
            // 
            // Panel_nivel_maximo
            // 
            this.Panel_nivel_maximo.BackColor = System.Drawing.SystemColors.Control;
            this.Panel_nivel_maximo.Controls.Add(this.label_anotacion);
            this.Panel_nivel_maximo.Controls.Add(this.GrupoFecha);
            this.Panel_nivel_maximo.Controls.Add(this.Boton_grafico_global);
            this.Panel_nivel_maximo.Controls.Add(this.lista_estaciones);
            this.Panel_nivel_maximo.Location = new System.Drawing.Point(7, 139);
            this.Panel_nivel_maximo.Name = "Panel_nivel_maximo";
            this.Panel_nivel_maximo.Size = new System.Drawing.Size(209, 288);
            this.Panel_nivel_maximo.TabIndex = 11;
            this.Panel_nivel_maximo.TabStop = false;
            this.Panel_nivel_maximo.Text = "Estaciones";
            // 
            // label_anotacion
            // 
            this.label_anotacion.AutoSize = true;
            this.label_anotacion.Location = new System.Drawing.Point(8, 216);
            this.label_anotacion.Name = "label_anotacion";
            this.label_anotacion.Size = new System.Drawing.Size(188, 13);
            this.label_anotacion.TabIndex = 5;
            this.label_anotacion.Text = "* Datos monomensuales promedios";
            this.label_anotacion.Visible = false;
            // 
            // GrupoFecha
            // 
            this.GrupoFecha.Controls.Add(this.Check_Fecha);
            this.GrupoFecha.Controls.Add(this.ControlFecha1);
            this.GrupoFecha.Controls.Add(this.ControlFecha2);
            this.GrupoFecha.Location = new System.Drawing.Point(5, 114);
            this.GrupoFecha.Name = "GrupoFecha";
            this.GrupoFecha.Size = new System.Drawing.Size(196, 88);
            this.GrupoFecha.TabIndex = 4;
            this.GrupoFecha.TabStop = false;
            this.GrupoFecha.Text = "Fecha de Análisis";
            // 
            // Check_Fecha
            // 
            this.Check_Fecha.AutoSize = true;
            this.Check_Fecha.Checked = true;
            this.Check_Fecha.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Check_Fecha.Location = new System.Drawing.Point(15, 19);
            this.Check_Fecha.Name = "Check_Fecha";
            this.Check_Fecha.Size = new System.Drawing.Size(96, 17);
            this.Check_Fecha.TabIndex = 6;
            this.Check_Fecha.Text = "Específicar un periodo manualmente";
            this.Check_Fecha.UseVisualStyleBackColor = true;
            this.Check_Fecha.CheckedChanged += new System.EventHandler(this.activa_fechas);
            // 
            // ControlFecha1
            // 
            this.ControlFecha1.BackColor = System.Drawing.Color.Transparent;
            this.ControlFecha1.Enabled = false;
            this.ControlFecha1.Location = new System.Drawing.Point(6, 64);
            this.ControlFecha1.Name = "ControlFecha1";
            this.ControlFecha1.Size = new System.Drawing.Size(183, 22);
            this.ControlFecha1.TabIndex = 5;
            this.ControlFecha1.texto = "";
            // 
            // ControlFecha2
            // 
            this.ControlFecha2.BackColor = System.Drawing.Color.Transparent;
            this.ControlFecha2.Enabled = false;
            this.ControlFecha2.Location = new System.Drawing.Point(6, 42);
            this.ControlFecha2.Name = "ControlFecha2";
            this.ControlFecha2.Size = new System.Drawing.Size(183, 22);
            this.ControlFecha2.TabIndex = 4;
            this.ControlFecha2.texto = "";
            // 
            // Boton_grafico_global
            // 
            this.Boton_grafico_global.Location = new System.Drawing.Point(127, 256);
            this.Boton_grafico_global.Name = "Boton_grafico_global";
            this.Boton_grafico_global.Size = new System.Drawing.Size(75, 23);
            this.Boton_grafico_global.TabIndex = 3;
            this.Boton_grafico_global.Text = "Calcular";
            this.Boton_grafico_global.UseVisualStyleBackColor = true;
            this.Boton_grafico_global.Click += new System.EventHandler(this.HazHistorico);
            // 
            // lista_estaciones
            // 
            this.lista_estaciones.FormattingEnabled = true;
            this.lista_estaciones.Location = new System.Drawing.Point(6, 19);
            this.lista_estaciones.Name = "lista_estaciones";
            this.lista_estaciones.Size = new System.Drawing.Size(197, 95);
            this.lista_estaciones.TabIndex = 1;
            this.lista_estaciones.SelectedIndexChanged += new System.EventHandler(this.cambiosfecha);
            // 
            // grupo_parametrosAnalisis
            // 
            this.grupo_parametrosAnalisis.BackColor = System.Drawing.SystemColors.Control;
            this.grupo_parametrosAnalisis.Controls.Add(this.labelEstHisto);
            this.grupo_parametrosAnalisis.Controls.Add(this.celda_estacion);
            this.grupo_parametrosAnalisis.Controls.Add(this.celda_var);
            this.grupo_parametrosAnalisis.Controls.Add(this.labelParam);
            this.grupo_parametrosAnalisis.Controls.Add(this.labelTempo);
            this.grupo_parametrosAnalisis.Controls.Add(this.entradaMedia);
            this.grupo_parametrosAnalisis.Controls.Add(this.EntradaTipo);
            this.grupo_parametrosAnalisis.Controls.Add(this.TipoLabel);
            this.grupo_parametrosAnalisis.Location = new System.Drawing.Point(7, 10);
            this.grupo_parametrosAnalisis.Name = "grupo_parametrosAnalisis";
            this.grupo_parametrosAnalisis.Size = new System.Drawing.Size(209, 123);
            this.grupo_parametrosAnalisis.TabIndex = 10;
            this.grupo_parametrosAnalisis.TabStop = false;
            this.grupo_parametrosAnalisis.Text = "Parámetros de Análisis";
            // 
            // labelEstHisto
            // 
            this.labelEstHisto.AutoSize = true;
            this.labelEstHisto.Location = new System.Drawing.Point(6, 16);
            this.labelEstHisto.Name = "labelEstHisto";
            this.labelEstHisto.Size = new System.Drawing.Size(59, 13);
            this.labelEstHisto.TabIndex = 1;
            this.labelEstHisto.Text = "Estaciones";
            // 
            // celda_estacion
            // 
            this.celda_estacion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.celda_estacion.FormattingEnabled = true;
            this.celda_estacion.Location = new System.Drawing.Point(77, 13);
            this.celda_estacion.Name = "celda_estacion";
            this.celda_estacion.Size = new System.Drawing.Size(121, 21);
            this.celda_estacion.TabIndex = 0;
            this.celda_estacion.SelectedIndexChanged += new System.EventHandler(this.estacion_seleccionada);
            // 
            // celda_var
            // 
            this.celda_var.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.celda_var.FormattingEnabled = true;
            this.celda_var.Items.AddRange(new object[] {
            "Precipitación",
            "Evaporación",
            "Temp. mínima",
            "Temp. máxima",
            "Temp. media",
            "Brillo solar",
            "Insolación",
            "Evapotranspiración",
            "Niveles"});
            this.celda_var.Location = new System.Drawing.Point(77, 40);
            this.celda_var.Name = "celda_var";
            this.celda_var.Size = new System.Drawing.Size(121, 21);
            this.celda_var.TabIndex = 2;
            this.celda_var.SelectedIndexChanged += new System.EventHandler(this.cambio_variable);
            // 
            // labelParam
            // 
            this.labelParam.AutoSize = true;
            this.labelParam.Location = new System.Drawing.Point(3, 70);
            this.labelParam.Name = "labelParam";
            this.labelParam.Size = new System.Drawing.Size(71, 13);
            this.labelParam.TabIndex = 7;
            this.labelParam.Text = "Temporalidad";
            // 
            // labelTempo
            // 
            this.labelTempo.AutoSize = true;
            this.labelTempo.Location = new System.Drawing.Point(5, 43);
            this.labelTempo.Name = "labelTempo";
            this.labelTempo.Size = new System.Drawing.Size(55, 13);
            this.labelTempo.TabIndex = 3;
            this.labelTempo.Text = "Parámetro";
            // 
            // entradaMedia
            // 
            this.entradaMedia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.entradaMedia.FormattingEnabled = true;
            this.entradaMedia.Items.AddRange(new object[] {
            "Diario",
            "Mensual"});
            this.entradaMedia.Location = new System.Drawing.Point(77, 67);
            this.entradaMedia.Name = "entradaMedia";
            this.entradaMedia.Size = new System.Drawing.Size(121, 21);
            this.entradaMedia.TabIndex = 6;
            this.entradaMedia.SelectedIndexChanged += new System.EventHandler(this.cambio_temporalidad);
            // 
            // EntradaTipo
            // 
            this.EntradaTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.EntradaTipo.FormattingEnabled = true;
            this.EntradaTipo.Items.AddRange(new object[] {
            "Media",
            "Mínimo",
            "Máximo",
            "Total",
            "Moda",
            "Media RD",
            "Datos diarios",
            "Datos mensuales"});
            this.EntradaTipo.Location = new System.Drawing.Point(77, 94);
            this.EntradaTipo.Name = "EntradaTipo";
            this.EntradaTipo.Size = new System.Drawing.Size(121, 21);
            this.EntradaTipo.TabIndex = 4;
            this.EntradaTipo.SelectedIndexChanged += new System.EventHandler(this.Cambiotipo);
            // 
            // TipoLabel
            // 
            this.TipoLabel.AutoSize = true;
            this.TipoLabel.Location = new System.Drawing.Point(6, 97);
            this.TipoLabel.Name = "TipoLabel";
            this.TipoLabel.Size = new System.Drawing.Size(28, 13);
            this.TipoLabel.TabIndex = 5;
            this.TipoLabel.Text = "Tipo";
            // 
            // Boton_Copiar
            // 
            this.Boton_Copiar.BackColor = System.Drawing.Color.White;
            this.Boton_Copiar.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Boton_Copiar.Image = ((System.Drawing.Image)(resources.GetObject("Boton_Copiar.Image")));
            this.Boton_Copiar.Location = new System.Drawing.Point(935, 10);
            this.Boton_Copiar.Name = "Boton_Copiar";
            this.Boton_Copiar.Size = new System.Drawing.Size(29, 26);
            this.Boton_Copiar.TabIndex = 20;
            this.Boton_Copiar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Boton_Copiar.UseVisualStyleBackColor = true;
            this.Boton_Copiar.Click += new System.EventHandler(this.Boton_TablaValores_Click);
            // 
            // Boton_TablaValores
            // 
            this.Boton_TablaValores.BackColor = System.Drawing.Color.White;
            this.Boton_TablaValores.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Boton_TablaValores.Image = ((System.Drawing.Image)(resources.GetObject("Boton_TablaValores.Image")));
            this.Boton_TablaValores.Location = new System.Drawing.Point(969, 10);
            this.Boton_TablaValores.Name = "Boton_TablaValores";
            this.Boton_TablaValores.Size = new System.Drawing.Size(29, 26);
            this.Boton_TablaValores.TabIndex = 3;
            this.Boton_TablaValores.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Boton_TablaValores.UseVisualStyleBackColor = false;
            this.Boton_TablaValores.Click += new System.EventHandler(this.boton_copiar_Click);
            // 
            // chartHistorico
            // 
            this.chartHistorico.BorderlineColor = System.Drawing.Color.Black;
            this.chartHistorico.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            chartArea1.AxisX.IsLabelAutoFit = false;
            chartArea1.AxisX.LabelStyle.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisX.TitleFont = new System.Drawing.Font("Verdana", 3.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisY.IsLabelAutoFit = false;
            chartArea1.AxisY.LabelStyle.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.BackColor = System.Drawing.Color.White;
            chartArea1.Name = "ChartArea1";
            chartArea1.ShadowColor = System.Drawing.Color.White;
            this.chartHistorico.ChartAreas.Add(chartArea1);
            this.chartHistorico.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.BackColor = System.Drawing.Color.White;
            legend1.BorderColor = System.Drawing.Color.Black;
            legend1.Name = "Legend1";
            legend1.ShadowColor = System.Drawing.Color.White;
            legend1.Title = "Nivel máximo";
            this.chartHistorico.Legends.Add(legend1);
            this.chartHistorico.Location = new System.Drawing.Point(0, 0);
            this.chartHistorico.Name = "chartHistorico";
            series1.BackSecondaryColor = System.Drawing.Color.Black;
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Color = System.Drawing.Color.White;
            series1.Font = new System.Drawing.Font("Verdana", 5.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series1.IsXValueIndexed = true;
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            dataPoint1.LabelFormat = "8.5";
            dataPoint1.LegendText = "estacion";
            series1.Points.Add(dataPoint1);
            series1.Points.Add(dataPoint2);
            series1.Points.Add(dataPoint3);
            series1.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            this.chartHistorico.Series.Add(series1);
            this.chartHistorico.Size = new System.Drawing.Size(1010, 430);
            this.chartHistorico.TabIndex = 0;
            title1.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            title1.Name = "Title1";
            title1.Text = "Serie Histórica";
            title1.TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Horizontal;
            title2.Alignment = System.Drawing.ContentAlignment.TopCenter;
            title2.DockedToChartArea = "ChartArea1";
            title2.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Bottom;
            title2.DockingOffset = 10;
            title2.Name = "Title2";
            title2.Text = "Meses";
            title2.TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Horizontal;
            title3.Alignment = System.Drawing.ContentAlignment.TopCenter;
            title3.DockedToChartArea = "ChartArea1";
            title3.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Left;
            title3.DockingOffset = -9;
            title3.Name = "Title3";
            title3.Text = "Nivel Máximo";
            this.chartHistorico.Titles.Add(title1);
            this.chartHistorico.Titles.Add(title2);
            this.chartHistorico.Titles.Add(title3);
            // 
            // SeriesChartForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1229, 430);
            this.Controls.Add(this.SplitUnico);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SeriesChartForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Serie Estación - Variable";
            this.Load += new System.EventHandler(this.Inicio);
            this.SplitUnico.Panel1.ResumeLayout(false);
            this.SplitUnico.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitUnico)).EndInit();
            this.SplitUnico.ResumeLayout(false);
            this.Panel_nivel_maximo.ResumeLayout(false);
            this.Panel_nivel_maximo.PerformLayout();
            this.GrupoFecha.ResumeLayout(false);
            this.GrupoFecha.PerformLayout();
            this.grupo_parametrosAnalisis.ResumeLayout(false);
            this.grupo_parametrosAnalisis.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartHistorico)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.SplitContainer SplitUnico;
        private System.Windows.Forms.GroupBox grupo_parametrosAnalisis;
        private System.Windows.Forms.Label labelEstHisto;
        private System.Windows.Forms.ComboBox celda_estacion;
        private System.Windows.Forms.ComboBox celda_var;
        private System.Windows.Forms.Label labelParam;
        private System.Windows.Forms.Label labelTempo;
        private System.Windows.Forms.ComboBox entradaMedia;
        private System.Windows.Forms.ComboBox EntradaTipo;
        private System.Windows.Forms.Label TipoLabel;
        private System.Windows.Forms.GroupBox Panel_nivel_maximo;
        private System.Windows.Forms.ListBox lista_estaciones;
        private System.Windows.Forms.Button Boton_grafico_global;
        private System.Windows.Forms.GroupBox GrupoFecha;
        private System.Windows.Forms.CheckBox Check_Fecha;
        private Brisato.ControlFecha ControlFecha1;
        private Brisato.ControlFecha ControlFecha2;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartHistorico;
        private System.Windows.Forms.Button Boton_TablaValores;
        private System.Windows.Forms.Button Boton_Copiar;
        private System.Windows.Forms.Label label_anotacion;
        private System.ComponentModel.IContainer components = null;
    }
}
