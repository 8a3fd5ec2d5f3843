using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Ax_b
{
    /// <summary>
    /// Muestra la serie extrapolada (T, Q) de la distribución seleccionada; con Aceptar la deja en Trs y dat
    /// con el nombre escrito en textBox1, para guardarla en la estación.
    /// </summary>
    public class extrapol : Form
    {
        public List<double> DtaO;
        public List<double> Trs = new List<double>();
        public List<double> dat = new List<double>();
        public int decimales = 3;
        public string names;
        public DataGridNoSortOrder TabResumen;
        public TextBox textBox1;
        private Label label1;
        private GroupBox groupBox1;
        private Button BAceptar;
        private Button BCancelar;

        public extrapol()
        {
            InitializeComponent();
        }

        private void extrapol_Load(object sender, EventArgs e)
        {
            TabResumen.Presicion = decimales;
        }

        private void BAceptar_Click(object sender, EventArgs e)
        {
            try
            {
                Trs.Clear();
                dat.Clear();
                foreach (DataRow r in ((DataTable)TabResumen.DataSource).Rows)
                {
                    Trs.Add(Convert.ToDouble(r[0]));
                    dat.Add(Convert.ToDouble(r[1]));
                }
                names = textBox1.Text;
                DialogResult = DialogResult.OK;
            }
            catch
            {
                MessageBox.Show("Error al leer la serie extrapolada !");
            }
        }

        private void BCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            textBox1 = new TextBox();
            groupBox1 = new GroupBox();
            TabResumen = new DataGridNoSortOrder();
            BAceptar = new Button();
            BCancelar = new Button();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(TabResumen)).BeginInit();
            SuspendLayout();
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(8, 11);
            label1.Text = "Nombre de la serie";
            textBox1.Location = new System.Drawing.Point(110, 8);
            textBox1.Size = new System.Drawing.Size(120, 20);
            groupBox1.Controls.Add(TabResumen);
            groupBox1.Location = new System.Drawing.Point(8, 34);
            groupBox1.Size = new System.Drawing.Size(222, 276);
            groupBox1.Text = "Serie extrapolada";
            TabResumen.AllowUserToAddRows = false;
            TabResumen.AllowUserToDeleteRows = false;
            TabResumen.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            TabResumen.Dock = DockStyle.Fill;
            TabResumen.ReadOnly = true;
            TabResumen.RowHeadersVisible = false;
            BAceptar.Location = new System.Drawing.Point(74, 316);
            BAceptar.Size = new System.Drawing.Size(75, 23);
            BAceptar.Text = "Aceptar";
            BAceptar.Click += new EventHandler(BAceptar_Click);
            BCancelar.Location = new System.Drawing.Point(155, 316);
            BCancelar.Size = new System.Drawing.Size(75, 23);
            BCancelar.Text = "Cancelar";
            BCancelar.Click += new EventHandler(BCancelar_Click);
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(238, 351);
            Controls.Add(label1);
            Controls.Add(textBox1);
            Controls.Add(groupBox1);
            Controls.Add(BAceptar);
            Controls.Add(BCancelar);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "extrapol";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Extrapolación";
            Load += new EventHandler(extrapol_Load);
            groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(TabResumen)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
