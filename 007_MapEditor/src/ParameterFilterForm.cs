/*
 * Dialog that collects filter choices for a caller to read from its public fields once it closes.
 * Each combo box change casts the selected item's position to an enum field. On accept, the range
 * checkbox state and both dates are copied into fields and the result is set to OK. Cancel only
 * sets the result. The load handler selects the first item in every combo box, so the selection
 * fields are filled before any user input.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brisato;

namespace MapEditor
{
  public class ParameterFilterForm : Form
  {
    public bool UseDateRange = true;
    public bool IncludeAll = true;
    public double EndDate = 0;
    public double StartDate = 0;
    public Parametro SelectedParameter;
    public Temporalidad SelectedTemporality;
    public Tipo SelectedType;
    private System.ComponentModel.IContainer components = null;
    private ComboBox ParametroComboBox;
    private Label ParametroLabel;
    private Label IntervaloLabel;
    private ComboBox IntervaloComboBox;
    private ComboBox TipoDataComboBox;
    private Button AceptarButton;
    private Button CancelarButton;
    private GroupBox ExplosionGroupBox;
    private CheckBox LimitarCheckBox;
    private ControlFecha FechaMinimaControl;
    private ControlFecha FechaMaximaControl;
    private Label TipoDatosLabel;
    private CheckBox LimpiarCheckBox;

    public ParameterFilterForm() { InitializeComponent(); }

    private void Cancel(object sender, EventArgs e) { DialogResult = System.Windows.Forms.DialogResult.Cancel; }

    private void Aceptar(object sender, EventArgs e)
    {
      UseDateRange = LimitarCheckBox.Checked;
      // Both dates are read whether or not the range checkbox is ticked.
      StartDate = FechaMinimaControl.GetFecha();
      EndDate = FechaMaximaControl.GetFecha();
      DialogResult = System.Windows.Forms.DialogResult.OK;
    }

    /// <summary>
    /// The item's position becomes the enum value: for example "Nivel Dinámico" at index 2 becomes
    /// (Parametro)2, so reordering the Items list changes which value is stored.
    /// </summary>
    private void ChangePar(object sender, EventArgs e) { SelectedParameter = (Parametro)ParametroComboBox.SelectedIndex; }

    private void ChangeTemp(object sender, EventArgs e) { SelectedTemporality = (Temporalidad)IntervaloComboBox.SelectedIndex; }

    private void ChangeType(object sender, EventArgs e) { SelectedType = (Tipo)TipoDataComboBox.SelectedIndex; }

    private void DoLimitar(object sender, EventArgs e)
    {
      // IncludeAll simply follows the checkbox, which starts checked, matching the field's initial
      // true.
      if (LimpiarCheckBox.Checked) IncludeAll = true;
      else IncludeAll = false;
    }

    private void ChangeStateExplosion(object sender, EventArgs e)
    {
      bool hide = !(LimitarCheckBox.CheckState == CheckState.Checked);
      if (hide)
      {
        FechaMaximaControl.Enabled = true;
        FechaMinimaControl.Enabled = true;
        UseDateRange = false;
      }
      else
      {
        FechaMaximaControl.Enabled = false;
        FechaMinimaControl.Enabled = false;
        UseDateRange = true;
      }
    }

    private void SetDefault(object sender, EventArgs e)
    {
      // Setting each index raises SelectedIndexChanged, which runs the matching Change handler and
      // stores that combo box's index-0 value.
      ParametroComboBox.SelectedIndex = 0;
      IntervaloComboBox.SelectedIndex = 0;
      TipoDataComboBox.SelectedIndex = 0;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null)) components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.ParametroComboBox = new System.Windows.Forms.ComboBox();
      this.ParametroLabel = new System.Windows.Forms.Label();
      this.IntervaloLabel = new System.Windows.Forms.Label();
      this.IntervaloComboBox = new System.Windows.Forms.ComboBox();
      this.TipoDataComboBox = new System.Windows.Forms.ComboBox();
      this.TipoDatosLabel = new System.Windows.Forms.Label();
      this.AceptarButton = new System.Windows.Forms.Button();
      this.CancelarButton = new System.Windows.Forms.Button();
      this.ExplosionGroupBox = new System.Windows.Forms.GroupBox();
      this.LimitarCheckBox = new System.Windows.Forms.CheckBox();
      this.FechaMaximaControl = new Brisato.ControlFecha();
      this.FechaMinimaControl = new Brisato.ControlFecha();
      this.LimpiarCheckBox = new System.Windows.Forms.CheckBox();
      this.ExplosionGroupBox.SuspendLayout();
      this.SuspendLayout();
      // 
      // ParametroComboBox
      // 
      this.ParametroComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.ParametroComboBox.FormattingEnabled = true;
      this.ParametroComboBox.Items.AddRange(new object[] {
            "Presión Implosión",
            "Presión Muestreo",
            "Nivel Dinámico",
            "Temperatura Aceite",
            "GLL",
            "REQ",
            "Build-Up",
            "Pwf",
            "Pws"});
      this.ParametroComboBox.Location = new System.Drawing.Point(98, 12);
      this.ParametroComboBox.Name = "ParametroComboBox";
      this.ParametroComboBox.Size = new System.Drawing.Size(121, 21);
      this.ParametroComboBox.TabIndex = 1;
      this.ParametroComboBox.SelectedIndexChanged += new System.EventHandler(this.ChangePar);
      // 
      // ParametroLabel
      // 
      this.ParametroLabel.AutoSize = true;
      this.ParametroLabel.Location = new System.Drawing.Point(22, 42);
      this.ParametroLabel.Name = "ParametroLabel";
      this.ParametroLabel.Size = new System.Drawing.Size(71, 13);
      this.ParametroLabel.TabIndex = 13;
      this.ParametroLabel.Text = "Temporalidad:";
      // 
      // IntervaloLabel
      // 
      this.IntervaloLabel.AutoSize = true;
      this.IntervaloLabel.Location = new System.Drawing.Point(23, 15);
      this.IntervaloLabel.Name = "IntervaloLabel";
      this.IntervaloLabel.Size = new System.Drawing.Size(55, 13);
      this.IntervaloLabel.TabIndex = 9;
      this.IntervaloLabel.Text = "Parámetro:";
      // 
      // IntervaloComboBox
      // 
      this.IntervaloComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.IntervaloComboBox.FormattingEnabled = true;
      this.IntervaloComboBox.Items.AddRange(new object[] {
            "Constante",
            "Espaciada",
            "Original"});
      this.IntervaloComboBox.Location = new System.Drawing.Point(99, 39);
      this.IntervaloComboBox.Name = "IntervaloComboBox";
      this.IntervaloComboBox.Size = new System.Drawing.Size(121, 21);
      this.IntervaloComboBox.TabIndex = 2;
      this.IntervaloComboBox.SelectedIndexChanged += new System.EventHandler(this.ChangeTemp);
      // 
      // TipoDataComboBox
      // 
      this.TipoDataComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.TipoDataComboBox.FormattingEnabled = true;
      this.TipoDataComboBox.Items.AddRange(new object[] {
            "Original",
            "Filtrado",
            "Buil-Up",
            "Cálculo Productividad",
            "GoilRate",
            "Desconocido",
            "Corregido",
            "Suavizado"});
      this.TipoDataComboBox.Location = new System.Drawing.Point(99, 66);
      this.TipoDataComboBox.Name = "TipoDataComboBox";
      this.TipoDataComboBox.Size = new System.Drawing.Size(121, 21);
      this.TipoDataComboBox.TabIndex = 3;
      this.TipoDataComboBox.SelectedIndexChanged += new System.EventHandler(this.ChangeType);
      // 
      // TipoDatosLabel
      // 
      this.TipoDatosLabel.AutoSize = true;
      this.TipoDatosLabel.Location = new System.Drawing.Point(23, 69);
      this.TipoDatosLabel.Name = "TipoDatosLabel";
      this.TipoDatosLabel.Size = new System.Drawing.Size(28, 13);
      this.TipoDatosLabel.TabIndex = 11;
      this.TipoDatosLabel.Text = "Tipo:";
      // 
      // AceptarButton
      // 
      this.AceptarButton.Location = new System.Drawing.Point(33, 213);
      this.AceptarButton.Name = "AceptarButton";
      this.AceptarButton.Size = new System.Drawing.Size(82, 21);
      this.AceptarButton.TabIndex = 4;
      this.AceptarButton.Text = "Aceptar";
      this.AceptarButton.UseVisualStyleBackColor = true;
      this.AceptarButton.Click += new System.EventHandler(this.Aceptar);
      // 
      // CancelarButton
      // 
      this.CancelarButton.Location = new System.Drawing.Point(122, 213);
      this.CancelarButton.Name = "CancelarButton";
      this.CancelarButton.Size = new System.Drawing.Size(82, 21);
      this.CancelarButton.TabIndex = 5;
      this.CancelarButton.Text = "Cancelar";
      this.CancelarButton.UseVisualStyleBackColor = true;
      this.CancelarButton.Click += new System.EventHandler(this.Cancel);
      // 
      // ExplosionGroupBox
      // 
      this.ExplosionGroupBox.Controls.Add(this.LimitarCheckBox);
      this.ExplosionGroupBox.Controls.Add(this.FechaMaximaControl);
      this.ExplosionGroupBox.Controls.Add(this.FechaMinimaControl);
      this.ExplosionGroupBox.Location = new System.Drawing.Point(25, 96);
      this.ExplosionGroupBox.Name = "ExplosionGroupBox";
      this.ExplosionGroupBox.Size = new System.Drawing.Size(187, 88);
      this.ExplosionGroupBox.TabIndex = 14;
      this.ExplosionGroupBox.TabStop = false;
      this.ExplosionGroupBox.Text = "Explosivo";
      // 
      // LimitarCheckBox
      // 
      this.LimitarCheckBox.AutoSize = true;
      this.LimitarCheckBox.Checked = true;
      this.LimitarCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
      this.LimitarCheckBox.Location = new System.Drawing.Point(15, 19);
      this.LimitarCheckBox.Name = "LimitarCheckBox";
      this.LimitarCheckBox.Size = new System.Drawing.Size(96, 17);
      this.LimitarCheckBox.TabIndex = 6;
      this.LimitarCheckBox.Text = "Limitado";
      this.LimitarCheckBox.UseVisualStyleBackColor = true;
      this.LimitarCheckBox.CheckedChanged += new System.EventHandler(this.ChangeStateExplosion);
      // 
      // FechaMaximaControl
      // 
      this.FechaMaximaControl.BackColor = System.Drawing.Color.Transparent;
      this.FechaMaximaControl.Enabled = false;
      this.FechaMaximaControl.Location = new System.Drawing.Point(6, 60);
      this.FechaMaximaControl.Name = "FechaMaximaControl";
      this.FechaMaximaControl.Size = new System.Drawing.Size(173, 22);
      this.FechaMaximaControl.TabIndex = 5;
      this.FechaMaximaControl.texto = "Máx";
      // 
      // FechaMinimaControl
      // 
      this.FechaMinimaControl.BackColor = System.Drawing.Color.Transparent;
      this.FechaMinimaControl.Enabled = false;
      this.FechaMinimaControl.Location = new System.Drawing.Point(6, 38);
      this.FechaMinimaControl.Name = "FechaMinimaControl";
      this.FechaMinimaControl.Size = new System.Drawing.Size(173, 22);
      this.FechaMinimaControl.TabIndex = 4;
      this.FechaMinimaControl.texto = "Mín";
      // 
      // LimpiarCheckBox
      // 
      this.LimpiarCheckBox.AutoSize = true;
      this.LimpiarCheckBox.Checked = true;
      this.LimpiarCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
      this.LimpiarCheckBox.Location = new System.Drawing.Point(25, 184);
      this.LimpiarCheckBox.Name = "LimpiarCheckBox";
      this.LimpiarCheckBox.Size = new System.Drawing.Size(96, 17);
      this.LimpiarCheckBox.TabIndex = 15;
      this.LimpiarCheckBox.Text = "Limpiar análisis";
      this.LimpiarCheckBox.UseVisualStyleBackColor = true;
      this.LimpiarCheckBox.CheckedChanged += new System.EventHandler(this.DoLimitar);
      // 
      // ParameterFilterForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.SystemColors.Control;
      this.ClientSize = new System.Drawing.Size(229, 245);
      this.ControlBox = false;
      this.Controls.Add(this.LimpiarCheckBox);
      this.Controls.Add(this.ExplosionGroupBox);
      this.Controls.Add(this.CancelarButton);
      this.Controls.Add(this.ParametroComboBox);
      this.Controls.Add(this.ParametroLabel);
      this.Controls.Add(this.AceptarButton);
      this.Controls.Add(this.IntervaloLabel);
      this.Controls.Add(this.IntervaloComboBox);
      this.Controls.Add(this.TipoDataComboBox);
      this.Controls.Add(this.TipoDatosLabel);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.Name = "SelecionFiltrosBQForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Selecciones de filtros";
      this.Load += new System.EventHandler(this.SetDefault);
      this.ExplosionGroupBox.ResumeLayout(false);
      this.ExplosionGroupBox.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }
}
