using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace belvito
{
    using System.Windows.Forms;

    public partial class vertedorcaracteriz
    {

        #region Fields

        private IContainer components = null;
        private Label lblX;
        private NumericUpDown numLong;
        private NumericUpDown numcd;
        private Label lblY;
        private ComboBox cmbtipo;
        private Label lbltipo;
        private Button btnAceptar;
        private NumericUpDown numelev;
        private Label lblh;
        private Button btnCancelar;
        private GroupBox gbxPuntos;
        private Label lblnombre;
        private TextBox tbxNombre;
        private NumericUpDown numdh;
        private Label lblcd;
        private CheckBox checkAbierto;
        private TextBox tbxNombreArchivo;
        #endregion

        private void InitializeComponent()
        {
            lblX = new Label();
            numLong = new NumericUpDown();
            numcd = new NumericUpDown();
            lblY = new Label();
            cmbtipo = new ComboBox();
            lbltipo = new Label();
            btnAceptar = new Button();
            numelev = new NumericUpDown();
            lblh = new Label();
            btnCancelar = new Button();
            gbxPuntos = new GroupBox();
            checkAbierto = new CheckBox();
            numdh = new NumericUpDown();
            lblcd = new Label();
            lblnombre = new Label();
            tbxNombre = new TextBox();
            tbxNombreArchivo = new TextBox();
            ((ISupportInitialize)numLong).BeginInit();
            ((ISupportInitialize)numcd).BeginInit();
            ((ISupportInitialize)numelev).BeginInit();
            gbxPuntos.SuspendLayout();
            ((ISupportInitialize)numdh).BeginInit();
            SuspendLayout();
            // 
            // lblX
            // 
            lblX.AutoSize = true;
            lblX.Location = new Point(5, 20);
            lblX.Name = "lblX";
            lblX.Size = new Size(65, 13);
            lblX.TabIndex = 0;
            lblX.Text = "Longitud (m)";
            // 
            // numLong
            // 
            numLong.DecimalPlaces = 3;
            numLong.Location = new Point(163, 16);
            numLong.Maximum = new Decimal(new Int32[] { 1000000, 0, 0, 0 });
            numLong.Minimum = new Decimal(new Int32[] { 1, 0, 0, 131072 });
            numLong.Name = "numLong";
            numLong.Size = new Size(90, 20);
            numLong.TabIndex = 3;
            numLong.TextAlign = HorizontalAlignment.Right;
            numLong.Value = new Decimal(new Int32[] { 1, 0, 0, 131072 });
            // 
            // numcd
            // 
            numcd.DecimalPlaces = 3;
            numcd.Increment = new Decimal(new Int32[] { 1, 0, 0, 65536 });
            numcd.Location = new Point(163, 42);
            numcd.Minimum = new Decimal(new Int32[] { 1, 0, 0, 131072 });
            numcd.Name = "numcd";
            numcd.Size = new Size(90, 20);
            numcd.TabIndex = 4;
            numcd.TextAlign = HorizontalAlignment.Right;
            numcd.Value = new Decimal(new Int32[] { 1, 0, 0, 131072 });
            // 
            // lblY
            // 
            lblY.AutoSize = true;
            lblY.Location = new Point(5, 44);
            lblY.Name = "lblY";
            lblY.Size = new Size(122, 13);
            lblY.TabIndex = 2;
            lblY.Text = "Coeficiente de Descarga";
            // 
            // cmbtipo
            // 
            cmbtipo.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbtipo.FormattingEnabled = true;
            cmbtipo.Items.AddRange(new Object[] { "Cresta Libre", "Cresta Controlada", "Cimacio Curvilineo", "Vertedor Lateral" });
            cmbtipo.Location = new Point(76, 33);
            cmbtipo.Name = "cmbtipo";
            cmbtipo.Size = new Size(188, 21);
            cmbtipo.TabIndex = 2;
            cmbtipo.SelectedIndexChanged += new EventHandler(cmbtipo_SelectedValueChanged);
            // 
            // lbltipo
            // 
            lbltipo.AutoSize = true;
            lbltipo.Location = new Point(13, 36);
            lbltipo.Name = "lbltipo";
            lbltipo.Size = new Size(28, 13);
            lbltipo.TabIndex = 5;
            lbltipo.Text = "Tipo";
            // 
            // btnAceptar
            // 
            btnAceptar.Location = new Point(47, 202);
            btnAceptar.Name = "btnAceptar";
            btnAceptar.Size = new Size(75, 22);
            btnAceptar.TabIndex = 7;
            btnAceptar.Text = "Aceptar";
            btnAceptar.UseVisualStyleBackColor = true;
            btnAceptar.Click += new EventHandler(btnAceptar_click);
            // 
            // numelev
            // 
            numelev.DecimalPlaces = 3;
            numelev.Location = new Point(163, 66);
            numelev.Maximum = new Decimal(new Int32[] { 100000000, 0, 0, 0 });
            numelev.Minimum = new Decimal(new Int32[] { 1, 0, 0, 131072 });
            numelev.Name = "numelev";
            numelev.Size = new Size(91, 20);
            numelev.TabIndex = 5;
            numelev.TextAlign = HorizontalAlignment.Right;
            numelev.Value = new Decimal(new Int32[] { 1, 0, 0, 131072 });
            // 
            // lblh
            // 
            lblh.AutoSize = true;
            lblh.Location = new Point(6, 68);
            lblh.Name = "lblh";
            lblh.Size = new Size(90, 13);
            lblh.TabIndex = 7;
            lblh.Text = "Elevación Cresta";
            // 
            // btnCancelar
            // 
            btnCancelar.Location = new Point(157, 202);
            btnCancelar.Name = "btnCancelar";
            btnCancelar.Size = new Size(75, 22);
            btnCancelar.TabIndex = 8;
            btnCancelar.Text = "Cancelar";
            btnCancelar.UseVisualStyleBackColor = true;
            btnCancelar.Click += new EventHandler(btnCancelar_click);
            // 
            // gbxPuntos
            // 
            gbxPuntos.Controls.Add(tbxNombreArchivo);
            gbxPuntos.Controls.Add(checkAbierto);
            gbxPuntos.Controls.Add(numdh);
            gbxPuntos.Controls.Add(lblcd);
            gbxPuntos.Controls.Add(lblX);
            gbxPuntos.Controls.Add(numLong);
            gbxPuntos.Controls.Add(numelev);
            gbxPuntos.Controls.Add(lblY);
            gbxPuntos.Controls.Add(lblh);
            gbxPuntos.Controls.Add(numcd);
            gbxPuntos.Location = new Point(4, 60);
            gbxPuntos.Name = "gbxPuntos";
            gbxPuntos.Size = new Size(260, 136);
            gbxPuntos.TabIndex = 3;
            gbxPuntos.TabStop = false;
            gbxPuntos.Text = "Caracteristicas";
            // 
            // checkAbierto
            // 
            checkAbierto.AutoSize = true;
            checkAbierto.Location = new Point(6, 117);
            checkAbierto.Name = "checkAbierto";
            checkAbierto.Size = new Size(116, 17);
            checkAbierto.TabIndex = 10;
            checkAbierto.Text = "Abertura Compuertas";
            checkAbierto.UseVisualStyleBackColor = true;
            checkAbierto.Visible = false;
            checkAbierto.CheckedChanged += new EventHandler(checkAbierto_CheckedChanged);
            // 
            // numdh
            // 
            numdh.DecimalPlaces = 3;
            numdh.Enabled = false;
            numdh.Increment = new Decimal(new Int32[] { 2, 0, 0, 65536 });
            numdh.Location = new Point(162, 91);
            numdh.Maximum = new Decimal(new Int32[] { 100000000, 0, 0, 0 });
            numdh.Name = "numdh";
            numdh.Size = new Size(91, 20);
            numdh.TabIndex = 6;
            numdh.TextAlign = HorizontalAlignment.Right;
            numdh.Visible = false;
            // 
            // lblcd
            // 
            lblcd.AutoSize = true;
            lblcd.Enabled = false;
            lblcd.Location = new Point(3, 93);
            lblcd.Name = "lblcd";
            lblcd.Size = new Size(143, 13);
            lblcd.TabIndex = 9;
            lblcd.Text = "Altura máxima de Abertura";
            lblcd.Visible = false;
            // 
            // lblnombre
            // 
            lblnombre.AutoSize = true;
            lblnombre.Location = new Point(13, 9);
            lblnombre.Name = "lblnombre";
            lblnombre.Size = new Size(44, 13);
            lblnombre.TabIndex = 12;
            lblnombre.Text = "Nombre";
            // 
            // tbxNombre
            // 
            tbxNombre.Location = new Point(76, 8);
            tbxNombre.Name = "tbxNombre";
            tbxNombre.Size = new Size(188, 20);
            tbxNombre.TabIndex = 1;
            // 
            // tbxNombreArchivo
            // 
            tbxNombreArchivo.Enabled = false;
            tbxNombreArchivo.Location = new Point(121, 116);
            tbxNombreArchivo.Name = "tbxNombreArchivo";
            tbxNombreArchivo.Size = new Size(132, 20);
            tbxNombreArchivo.TabIndex = 11;
            tbxNombreArchivo.Visible = false;
            // 
            // vertedorcaracteriz
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(268, 234);
            Controls.Add(tbxNombre);
            Controls.Add(lblnombre);
            Controls.Add(gbxPuntos);
            Controls.Add(btnCancelar);
            Controls.Add(btnAceptar);
            Controls.Add(lbltipo);
            Controls.Add(cmbtipo);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "vertedorcaracteriz";
            ShowIcon = false;
            ShowInTaskbar = false;
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Vertedor";
            Load += new EventHandler(idtqvertmodif_Load);
            ((ISupportInitialize)numLong).EndInit();
            ((ISupportInitialize)numcd).EndInit();
            ((ISupportInitialize)numelev).EndInit();
            gbxPuntos.ResumeLayout(false);
            gbxPuntos.PerformLayout();
            ((ISupportInitialize)numdh).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
