namespace MapEditor
{
    partial class SeriesEditorForm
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
            this.panelOperaciones = new System.Windows.Forms.GroupBox();
            this.Complementarias = new System.Windows.Forms.CheckBox();
            this.panelNuevaEstacion = new System.Windows.Forms.GroupBox();
            this.comboSistemaReferencia = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.Xutm = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Yutm = new System.Windows.Forms.TextBox();
            this.altitud = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.nombreEstacion = new System.Windows.Forms.TextBox();
            this.codigoEstacion = new System.Windows.Forms.TextBox();
            this.positionBttn = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.MetaEst = new System.Windows.Forms.ComboBox();
            this.nombreSerie = new System.Windows.Forms.TextBox();
            this.AnadirSerie = new System.Windows.Forms.Button();
            this.RemoverSerie = new System.Windows.Forms.Button();
            this.RemoverEstacion = new System.Windows.Forms.Button();
            this.SeriesSelect = new System.Windows.Forms.ComboBox();
            this.labelSerie = new System.Windows.Forms.Label();
            this.labelEstacion = new System.Windows.Forms.Label();
            this.comboParametro = new System.Windows.Forms.ComboBox();
            this.labelTemporalidad = new System.Windows.Forms.Label();
            this.l1 = new System.Windows.Forms.Label();
            this.comboTemporalidad = new System.Windows.Forms.ComboBox();
            this.comboTipo = new System.Windows.Forms.ComboBox();
            this.l3 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.GroupBox();
            this.ControlFinal = new Brisato.ControlFecha();
            this.ControlInicial = new Brisato.ControlFecha();
            this.InterpolarFechas = new System.Windows.Forms.Button();
            this.wTemporalidad = new System.Windows.Forms.ComboBox();
            this.wTipoSerie = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.ParametroCrear = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.TipoCrear = new System.Windows.Forms.ComboBox();
            this.Parametroc = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.panelOperaciones.SuspendLayout();
            this.panelNuevaEstacion.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelOperaciones
            // 
            this.panelOperaciones.BackColor = System.Drawing.SystemColors.Control;
            this.panelOperaciones.Controls.Add(this.Complementarias);
            this.panelOperaciones.Controls.Add(this.panelNuevaEstacion);
            this.panelOperaciones.Controls.Add(this.label2);
            this.panelOperaciones.Controls.Add(this.label1);
            this.panelOperaciones.Controls.Add(this.nombreEstacion);
            this.panelOperaciones.Controls.Add(this.codigoEstacion);
            this.panelOperaciones.Controls.Add(this.positionBttn);
            this.panelOperaciones.Location = new System.Drawing.Point(1, 2);
            this.panelOperaciones.Name = "panelOperaciones";
            this.panelOperaciones.Size = new System.Drawing.Size(642, 134);
            this.panelOperaciones.TabIndex = 0;
            this.panelOperaciones.TabStop = false;
            this.panelOperaciones.Text = "Nueva Estación  y Posición";
            // 
            // Complementarias
            // 
            this.Complementarias.AutoSize = true;
            this.Complementarias.Checked = true;
            this.Complementarias.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Complementarias.Location = new System.Drawing.Point(11, 104);
            this.Complementarias.Name = "Complementarias";
            this.Complementarias.Size = new System.Drawing.Size(138, 17);
            this.Complementarias.TabIndex = 15;
            this.Complementarias.Text = "Crear Series Diarias";
            this.Complementarias.UseVisualStyleBackColor = true;
            this.Complementarias.Visible = false;
            // 
            // panelNuevaEstacion
            // 
            this.panelNuevaEstacion.Controls.Add(this.comboSistemaReferencia);
            this.panelNuevaEstacion.Controls.Add(this.label12);
            this.panelNuevaEstacion.Controls.Add(this.Xutm);
            this.panelNuevaEstacion.Controls.Add(this.label3);
            this.panelNuevaEstacion.Controls.Add(this.Yutm);
            this.panelNuevaEstacion.Controls.Add(this.altitud);
            this.panelNuevaEstacion.Controls.Add(this.label5);
            this.panelNuevaEstacion.Controls.Add(this.label4);
            this.panelNuevaEstacion.Location = new System.Drawing.Point(6, 45);
            this.panelNuevaEstacion.Name = "panelNuevaEstacion";
            this.panelNuevaEstacion.Size = new System.Drawing.Size(630, 53);
            this.panelNuevaEstacion.TabIndex = 14;
            this.panelNuevaEstacion.TabStop = false;
            this.panelNuevaEstacion.Text = "Nueva Estación";
            // 
            // comboSistemaReferencia
            // 
            this.comboSistemaReferencia.FormattingEnabled = true;
            this.comboSistemaReferencia.Items.AddRange(new object[] {
            "UTM",
            "Coordenadas"});
            this.comboSistemaReferencia.Location = new System.Drawing.Point(134, 16);
            this.comboSistemaReferencia.Name = "comboSistemaReferencia";
            this.comboSistemaReferencia.Size = new System.Drawing.Size(121, 21);
            this.comboSistemaReferencia.TabIndex = 15;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(4, 20);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(124, 13);
            this.label12.TabIndex = 14;
            this.label12.Text = "Sistema de Referencia ";
            // 
            // Xutm
            // 
            this.Xutm.Location = new System.Drawing.Point(280, 16);
            this.Xutm.Name = "Xutm";
            this.Xutm.Size = new System.Drawing.Size(100, 20);
            this.Xutm.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(508, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(14, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "Z";
            // 
            // Yutm
            // 
            this.Yutm.Location = new System.Drawing.Point(406, 17);
            this.Yutm.Name = "Yutm";
            this.Yutm.Size = new System.Drawing.Size(100, 20);
            this.Yutm.TabIndex = 8;
            // 
            // altitud
            // 
            this.altitud.Location = new System.Drawing.Point(524, 17);
            this.altitud.Name = "altitud";
            this.altitud.Size = new System.Drawing.Size(100, 20);
            this.altitud.TabIndex = 11;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(263, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(14, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Y";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(386, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(14, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "X";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(206, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Nombre";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Código";
            // 
            // nombreEstacion
            // 
            this.nombreEstacion.Location = new System.Drawing.Point(252, 19);
            this.nombreEstacion.Name = "nombreEstacion";
            this.nombreEstacion.Size = new System.Drawing.Size(365, 20);
            this.nombreEstacion.TabIndex = 3;
            // 
            // codigoEstacion
            // 
            this.codigoEstacion.Location = new System.Drawing.Point(71, 19);
            this.codigoEstacion.Name = "codigoEstacion";
            this.codigoEstacion.Size = new System.Drawing.Size(100, 20);
            this.codigoEstacion.TabIndex = 2;
            // 
            // positionBttn
            // 
            this.positionBttn.Location = new System.Drawing.Point(485, 104);
            this.positionBttn.Name = "positionBttn";
            this.positionBttn.Size = new System.Drawing.Size(151, 23);
            this.positionBttn.TabIndex = 1;
            this.positionBttn.Text = "AnadirEstacion y Posicion";
            this.positionBttn.UseVisualStyleBackColor = true;
            this.positionBttn.Click += new System.EventHandler(this.positionbutton_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.Control;
            this.panel3.Controls.Add(this.label14);
            this.panel3.Controls.Add(this.MetaEst);
            this.panel3.Controls.Add(this.nombreSerie);
            this.panel3.Controls.Add(this.AnadirSerie);
            this.panel3.Controls.Add(this.RemoverSerie);
            this.panel3.Controls.Add(this.RemoverEstacion);
            this.panel3.Controls.Add(this.SeriesSelect);
            this.panel3.Controls.Add(this.labelSerie);
            this.panel3.Controls.Add(this.labelEstacion);
            this.panel3.Controls.Add(this.comboParametro);
            this.panel3.Controls.Add(this.labelTemporalidad);
            this.panel3.Controls.Add(this.l1);
            this.panel3.Controls.Add(this.comboTemporalidad);
            this.panel3.Controls.Add(this.comboTipo);
            this.panel3.Controls.Add(this.l3);
            this.panel3.Location = new System.Drawing.Point(1, 142);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(642, 151);
            this.panel3.TabIndex = 15;
            this.panel3.TabStop = false;
            this.panel3.Text = "Seleccion de Parametro, Origen, Temporalidad y Tipo";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(342, 24);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(93, 13);
            this.label14.TabIndex = 22;
            this.label14.Text = "Codigo de Estacion";
            // 
            // MetaEst
            // 
            this.MetaEst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MetaEst.FormattingEnabled = true;
            this.MetaEst.Location = new System.Drawing.Point(96, 17);
            this.MetaEst.Name = "MetaEst";
            this.MetaEst.Size = new System.Drawing.Size(121, 21);
            this.MetaEst.TabIndex = 6;
            this.MetaEst.SelectedIndexChanged += new System.EventHandler(this.cb_estaciones);
            // 
            // nombreSerie
            // 
            this.nombreSerie.Location = new System.Drawing.Point(438, 22);
            this.nombreSerie.Name = "nombreSerie";
            this.nombreSerie.Size = new System.Drawing.Size(90, 20);
            this.nombreSerie.TabIndex = 21;
            // 
            // AnadirSerie
            // 
            this.AnadirSerie.Location = new System.Drawing.Point(534, 19);
            this.AnadirSerie.Name = "AnadirSerie";
            this.AnadirSerie.Size = new System.Drawing.Size(96, 23);
            this.AnadirSerie.TabIndex = 20;
            this.AnadirSerie.Text = "Añadir Serie";
            this.AnadirSerie.UseVisualStyleBackColor = true;
            this.AnadirSerie.Click += new System.EventHandler(this.anadirSerie_Click);
            // 
            // RemoverSerie
            // 
            this.RemoverSerie.Location = new System.Drawing.Point(223, 124);
            this.RemoverSerie.Name = "RemoverSerie";
            this.RemoverSerie.Size = new System.Drawing.Size(96, 23);
            this.RemoverSerie.TabIndex = 19;
            this.RemoverSerie.Text = "Remover Serie";
            this.RemoverSerie.UseVisualStyleBackColor = true;
            this.RemoverSerie.Click += new System.EventHandler(this.removerSerie_Click);
            // 
            // RemoverEstacion
            // 
            this.RemoverEstacion.Location = new System.Drawing.Point(223, 17);
            this.RemoverEstacion.Name = "RemoverEstacion";
            this.RemoverEstacion.Size = new System.Drawing.Size(96, 23);
            this.RemoverEstacion.TabIndex = 18;
            this.RemoverEstacion.Text = "Remover Estacion";
            this.RemoverEstacion.UseVisualStyleBackColor = true;
            this.RemoverEstacion.Click += new System.EventHandler(this.removerEstacion_Click);
            // 
            // SeriesSelect
            // 
            this.SeriesSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SeriesSelect.FormattingEnabled = true;
            this.SeriesSelect.Location = new System.Drawing.Point(96, 122);
            this.SeriesSelect.Name = "SeriesSelect";
            this.SeriesSelect.Size = new System.Drawing.Size(121, 21);
            this.SeriesSelect.TabIndex = 16;
            // 
            // labelSerie
            // 
            this.labelSerie.AutoSize = true;
            this.labelSerie.Location = new System.Drawing.Point(12, 127);
            this.labelSerie.Name = "labelSerie";
            this.labelSerie.Size = new System.Drawing.Size(31, 13);
            this.labelSerie.TabIndex = 17;
            this.labelSerie.Text = "Serie";
            // 
            // labelEstacion
            // 
            this.labelEstacion.AutoSize = true;
            this.labelEstacion.Location = new System.Drawing.Point(12, 22);
            this.labelEstacion.Name = "labelEstacion";
            this.labelEstacion.Size = new System.Drawing.Size(48, 13);
            this.labelEstacion.TabIndex = 9;
            this.labelEstacion.Text = "Estacion";
            // 
            // comboParametro
            // 
            this.comboParametro.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboParametro.FormattingEnabled = true;
            this.comboParametro.Items.AddRange(new object[] {
            "Caudal",
            "Evaporación",
            "Nivel",
            "No Especificado",
            "Precipitación",
            "Temperatura Max",
            "Temperatura Min",
            "Velocidad del Viento",
            "Dirección del Viento"});
            this.comboParametro.Location = new System.Drawing.Point(96, 44);
            this.comboParametro.Name = "comboParametro";
            this.comboParametro.Size = new System.Drawing.Size(121, 21);
            this.comboParametro.TabIndex = 10;
            this.comboParametro.SelectedIndexChanged += new System.EventHandler(this.cb_parametro);
            // 
            // labelTemporalidad
            // 
            this.labelTemporalidad.AutoSize = true;
            this.labelTemporalidad.Location = new System.Drawing.Point(12, 100);
            this.labelTemporalidad.Name = "labelTemporalidad";
            this.labelTemporalidad.Size = new System.Drawing.Size(71, 13);
            this.labelTemporalidad.TabIndex = 15;
            this.labelTemporalidad.Text = "Temporalidad";
            // 
            // l1
            // 
            this.l1.AutoSize = true;
            this.l1.Location = new System.Drawing.Point(12, 49);
            this.l1.Name = "l1";
            this.l1.Size = new System.Drawing.Size(55, 13);
            this.l1.TabIndex = 11;
            this.l1.Text = "Parámetro";
            // 
            // comboTemporalidad
            // 
            this.comboTemporalidad.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTemporalidad.FormattingEnabled = true;
            this.comboTemporalidad.Items.AddRange(new object[] {
            "Diario",
            "Mensual",
            "Anual"});
            this.comboTemporalidad.Location = new System.Drawing.Point(96, 97);
            this.comboTemporalidad.Name = "comboTemporalidad";
            this.comboTemporalidad.Size = new System.Drawing.Size(121, 21);
            this.comboTemporalidad.TabIndex = 14;
            this.comboTemporalidad.SelectedIndexChanged += new System.EventHandler(this.cb_temporalidad);
            // 
            // comboTipo
            // 
            this.comboTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTipo.FormattingEnabled = true;
            this.comboTipo.Items.AddRange(new object[] {
            "Original/Origen",
            "Máximo",
            "Mínimo",
            "Acumulado",
            "Promedio",
            "Rango",
            "Desviación Estándar",
            "Percentil"});
            this.comboTipo.Location = new System.Drawing.Point(96, 71);
            this.comboTipo.Name = "comboTipo";
            this.comboTipo.Size = new System.Drawing.Size(121, 21);
            this.comboTipo.TabIndex = 12;
            this.comboTipo.SelectedIndexChanged += new System.EventHandler(this.cb_tipo);
            // 
            // l3
            // 
            this.l3.AutoSize = true;
            this.l3.Location = new System.Drawing.Point(12, 74);
            this.l3.Name = "l3";
            this.l3.Size = new System.Drawing.Size(28, 13);
            this.l3.TabIndex = 13;
            this.l3.Text = "Tipo";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.SystemColors.Control;
            this.panel4.Controls.Add(this.ControlFinal);
            this.panel4.Controls.Add(this.ControlInicial);
            this.panel4.Controls.Add(this.InterpolarFechas);
            this.panel4.Controls.Add(this.wTemporalidad);
            this.panel4.Controls.Add(this.wTipoSerie);
            this.panel4.Controls.Add(this.label7);
            this.panel4.Controls.Add(this.label8);
            this.panel4.Controls.Add(this.ParametroCrear);
            this.panel4.Controls.Add(this.label9);
            this.panel4.Controls.Add(this.label11);
            this.panel4.Controls.Add(this.TipoCrear);
            this.panel4.Controls.Add(this.Parametroc);
            this.panel4.Controls.Add(this.label10);
            this.panel4.Location = new System.Drawing.Point(1, 299);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(642, 105);
            this.panel4.TabIndex = 16;
            this.panel4.TabStop = false;
            this.panel4.Text = "Crear Serie";
            this.panel4.Visible = false;
            // 
            // ControlFinal
            // 
            this.ControlFinal.BackColor = System.Drawing.Color.Transparent;
            this.ControlFinal.Location = new System.Drawing.Point(233, 71);
            this.ControlFinal.Name = "ControlFinal";
            this.ControlFinal.Size = new System.Drawing.Size(198, 22);
            this.ControlFinal.TabIndex = 26;
            this.ControlFinal.texto = "Final";
            // 
            // ControlInicial
            // 
            this.ControlInicial.BackColor = System.Drawing.Color.Transparent;
            this.ControlInicial.Location = new System.Drawing.Point(15, 71);
            this.ControlInicial.Name = "ControlInicial";
            this.ControlInicial.Size = new System.Drawing.Size(198, 22);
            this.ControlInicial.TabIndex = 25;
            this.ControlInicial.texto = "Inicial";
            // 
            // InterpolarFechas
            // 
            this.InterpolarFechas.Location = new System.Drawing.Point(503, 71);
            this.InterpolarFechas.Name = "InterpolarFechas";
            this.InterpolarFechas.Size = new System.Drawing.Size(124, 22);
            this.InterpolarFechas.TabIndex = 24;
            this.InterpolarFechas.Text = "Importar";
            this.InterpolarFechas.UseVisualStyleBackColor = true;
            this.InterpolarFechas.Visible = false;
            this.InterpolarFechas.Click += new System.EventHandler(this.cb_series);
            // 
            // wTemporalidad
            // 
            this.wTemporalidad.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.wTemporalidad.FormattingEnabled = true;
            this.wTemporalidad.Location = new System.Drawing.Point(96, 17);
            this.wTemporalidad.Name = "wTemporalidad";
            this.wTemporalidad.Size = new System.Drawing.Size(121, 21);
            this.wTemporalidad.TabIndex = 6;
            // 
            // wTipoSerie
            // 
            this.wTipoSerie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.wTipoSerie.FormattingEnabled = true;
            this.wTipoSerie.Location = new System.Drawing.Point(314, 44);
            this.wTipoSerie.Name = "wTipoSerie";
            this.wTipoSerie.Size = new System.Drawing.Size(121, 21);
            this.wTipoSerie.TabIndex = 16;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(230, 49);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(31, 13);
            this.label7.TabIndex = 17;
            this.label7.Text = "Tipo*";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 22);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(48, 13);
            this.label8.TabIndex = 9;
            this.label8.Text = "Temporalidad";
            // 
            // ParametroCrear
            // 
            this.ParametroCrear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ParametroCrear.FormattingEnabled = true;
            this.ParametroCrear.Items.AddRange(new object[] {
            "Caudal",
            "Evaporación",
            "Nivel",
            "No Especificado",
            "Precipitación",
            "Temperatura Max",
            "Temperatura Min",
            "Velocidad del Viento",
            "Dirección del Viento"});
            this.ParametroCrear.Location = new System.Drawing.Point(314, 17);
            this.ParametroCrear.Name = "ParametroCrear";
            this.ParametroCrear.Size = new System.Drawing.Size(121, 21);
            this.ParametroCrear.TabIndex = 10;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 47);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(71, 13);
            this.label9.TabIndex = 15;
            this.label9.Text = "Tipo";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(230, 22);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(55, 13);
            this.label11.TabIndex = 11;
            this.label11.Text = "Parámetro*";
            // 
            // TipoCrear
            // 
            this.TipoCrear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TipoCrear.FormattingEnabled = true;
            this.TipoCrear.Items.AddRange(new object[] {
            "Diario",
            "Mensual",
            "Anual"});
            this.TipoCrear.Location = new System.Drawing.Point(96, 44);
            this.TipoCrear.Name = "TipoCrear";
            this.TipoCrear.Size = new System.Drawing.Size(121, 21);
            this.TipoCrear.TabIndex = 14;
            // 
            // Parametroc
            // 
            this.Parametroc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Parametroc.FormattingEnabled = true;
            this.Parametroc.Items.AddRange(new object[] {
            "Acumulado",
            "Caudal",
            "Evaporación",
            "Nivel",
            "Precipitación",
            "Temperatura",
            "Velocidad del Viento",
            "Dirección del Viento"});
            this.Parametroc.Location = new System.Drawing.Point(506, 17);
            this.Parametroc.Name = "Parametroc";
            this.Parametroc.Size = new System.Drawing.Size(121, 21);
            this.Parametroc.TabIndex = 12;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(437, 20);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(28, 13);
            this.label10.TabIndex = 13;
            this.label10.Text = "-";
            // 
            // Estaciones
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(647, 301);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panelOperaciones);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Estaciones";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Estaciones";
            this.Load += new System.EventHandler(this.SeriesEditorForm_Load);
            this.panelOperaciones.ResumeLayout(false);
            this.panelOperaciones.PerformLayout();
            this.panelNuevaEstacion.ResumeLayout(false);
            this.panelNuevaEstacion.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox panelOperaciones;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox altitud;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox Yutm;
        private System.Windows.Forms.TextBox Xutm;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox nombreEstacion;
        private System.Windows.Forms.TextBox codigoEstacion;
        private System.Windows.Forms.Button positionBttn;
        private System.Windows.Forms.CheckBox Complementarias;
        private System.Windows.Forms.GroupBox panelNuevaEstacion;
        private System.Windows.Forms.ComboBox comboSistemaReferencia;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox panel3;
        private System.Windows.Forms.Button AnadirSerie;
        private System.Windows.Forms.Button RemoverSerie;
        private System.Windows.Forms.Button RemoverEstacion;
        private System.Windows.Forms.ComboBox SeriesSelect;
        private System.Windows.Forms.Label labelSerie;
        private System.Windows.Forms.Label labelEstacion;
        private System.Windows.Forms.ComboBox comboParametro;
        private System.Windows.Forms.Label labelTemporalidad;
        private System.Windows.Forms.Label l1;
        private System.Windows.Forms.ComboBox comboTemporalidad;
        private System.Windows.Forms.ComboBox comboTipo;
        private System.Windows.Forms.Label l3;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox nombreSerie;
        private System.Windows.Forms.ComboBox MetaEst;
        private System.Windows.Forms.GroupBox panel4;
        private Brisato.ControlFecha ControlFinal;
        private Brisato.ControlFecha ControlInicial;
        private System.Windows.Forms.Button InterpolarFechas;
        private System.Windows.Forms.ComboBox wTemporalidad;
        private System.Windows.Forms.ComboBox wTipoSerie;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox ParametroCrear;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox TipoCrear;
        private System.Windows.Forms.ComboBox Parametroc;
        private System.Windows.Forms.Label label10;
    }
}
