using System;
using System.Drawing;
using System.Windows.Forms;

namespace belvito
{
    /// <summary>
    /// Pide el exponente e (0 &lt; e &lt; 1) del modelo EK de IdfModel.
    /// </summary>
    public class EKParmForm : Form
    {
        private Label lblExponente;
        private NumericUpDown numExponente;
        private Button btnAceptar;
        private Button btnCancelar;

        public double DischargeCoefficient
        {
            get { return (double)numExponente.Value; }
        }

        public EKParmForm()
        {
            lblExponente = new Label();
            numExponente = new NumericUpDown();
            btnAceptar = new Button();
            btnCancelar = new Button();
            ((System.ComponentModel.ISupportInitialize)numExponente).BeginInit();
            SuspendLayout();
            lblExponente.AutoSize = true;
            lblExponente.Location = new Point(12, 15);
            lblExponente.Name = "lblExponente";
            lblExponente.Text = "Exponente e";
            numExponente.DecimalPlaces = 3;
            numExponente.Increment = 0.05m;
            numExponente.Minimum = 0.001m;
            numExponente.Maximum = 0.999m;
            numExponente.Value = 0.75m;
            numExponente.Location = new Point(120, 12);
            numExponente.Name = "numExponente";
            numExponente.Size = new Size(90, 20);
            numExponente.TextAlign = HorizontalAlignment.Right;
            btnAceptar.Location = new Point(30, 45);
            btnAceptar.Name = "btnAceptar";
            btnAceptar.Size = new Size(75, 22);
            btnAceptar.Text = "Aceptar";
            btnAceptar.DialogResult = DialogResult.OK;
            btnCancelar.Location = new Point(125, 45);
            btnCancelar.Name = "btnCancelar";
            btnCancelar.Size = new Size(75, 22);
            btnCancelar.Text = "Cancelar";
            btnCancelar.DialogResult = DialogResult.Cancel;
            AcceptButton = btnAceptar;
            CancelButton = btnCancelar;
            ClientSize = new Size(230, 80);
            Controls.Add(lblExponente);
            Controls.Add(numExponente);
            Controls.Add(btnAceptar);
            Controls.Add(btnCancelar);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "EKParmForm";
            Text = "EK";
            ((System.ComponentModel.ISupportInitialize)numExponente).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
