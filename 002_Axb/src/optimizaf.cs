using System;
using System.Windows.Forms;

namespace Ax_b
{
    /// <summary>
    /// Pide los límites (%) del intervalo de probabilidad para optimizar las distribuciones de dos parámetros.
    /// </summary>
    public class optimizaf : Form
    {
        public NumericUpDown numericUpDown1;
        public NumericUpDown numericUpDown2;
        private Label label1;
        private Label label2;
        private Button BAceptar;
        private Button BCancelar;

        public optimizaf()
        {
            InitializeComponent();
        }

        private void BAceptar_Click(object sender, EventArgs e)
        {
            if (numericUpDown1.Value < numericUpDown2.Value)
                DialogResult = DialogResult.OK;
            else
                MessageBox.Show("El límite izquierdo debe ser menor que el derecho !");
        }

        private void BCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            label2 = new Label();
            numericUpDown1 = new NumericUpDown();
            numericUpDown2 = new NumericUpDown();
            BAceptar = new Button();
            BCancelar = new Button();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown2)).BeginInit();
            SuspendLayout();
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(26, 11);
            label1.Text = "Izquierdo %";
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(26, 39);
            label2.Text = "Derecho %";
            numericUpDown1.Location = new System.Drawing.Point(115, 9);
            numericUpDown1.Minimum = 20;
            numericUpDown1.Maximum = 90;
            numericUpDown1.Value = 70;
            numericUpDown1.Size = new System.Drawing.Size(95, 20);
            numericUpDown1.TextAlign = HorizontalAlignment.Right;
            numericUpDown2.Location = new System.Drawing.Point(115, 37);
            numericUpDown2.Minimum = 20;
            numericUpDown2.Maximum = 99;
            numericUpDown2.Value = 95;
            numericUpDown2.Size = new System.Drawing.Size(95, 20);
            numericUpDown2.TextAlign = HorizontalAlignment.Right;
            BAceptar.Location = new System.Drawing.Point(57, 70);
            BAceptar.Size = new System.Drawing.Size(75, 23);
            BAceptar.Text = "Aceptar";
            BAceptar.Click += new EventHandler(BAceptar_Click);
            BCancelar.Location = new System.Drawing.Point(138, 70);
            BCancelar.Size = new System.Drawing.Size(75, 23);
            BCancelar.Text = "Cancelar";
            BCancelar.Click += new EventHandler(BCancelar_Click);
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(234, 105);
            Controls.Add(label1);
            Controls.Add(label2);
            Controls.Add(numericUpDown1);
            Controls.Add(numericUpDown2);
            Controls.Add(BAceptar);
            Controls.Add(BCancelar);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "optimizaf";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Intervalo de probabilidad";
            ((System.ComponentModel.ISupportInitialize)(numericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(numericUpDown2)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
