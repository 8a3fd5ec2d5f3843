using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brisato;

namespace Ax_b
{
    /// <summary>
    /// Configuración: períodos de retorno, decimales y distribuciones a aplicar.
    /// </summary>
    public class Config : Form
    {
        public List<double> Trs;
        public int Decimales;
        public int appn;
        public bool[] App;
        private ListBox ListaTrs;
        private TextBox NuevoTr;
        private NumericUpDown NDecimales;
        private CheckedListBox ListaApp;
        private Label label1;
        private Label label2;
        private Button BAceptar;
        private Button BCancelar;

        public Config()
        {
            InitializeComponent();
        }

        private void Config_Load(object sender, EventArgs e)
        {
            try
            {
                ListaTrs.Items.Clear();
                foreach (double tr in Trs) ListaTrs.Items.Add(tr);
                NDecimales.Value = Decimales;
                for (int i = 0; i < appn; i++)
                {
                    ListaApp.Items.Add(AplicaDistribucionF.GetNameDi((Distribuciones)i));
                    ListaApp.SetItemChecked(i, App[i]);
                }
            }
            catch
            {
                MessageBox.Show("Error al cargar la configuración !");
                DialogResult = DialogResult.Cancel;
            }
        }

        private void NuevoTr_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData != Keys.Return) return;
            try
            {
                double tr = Convert.ToDouble(NuevoTr.Text);
                if (tr > 1 && !Trs.Contains(tr))
                {
                    Trs.Add(tr);
                    Trs = Trs.OrderBy(d => d).ToList();
                    ListaTrs.Items.Clear();
                    foreach (double d in Trs) ListaTrs.Items.Add(d);
                    NuevoTr.Text = "";
                }
                else
                {
                    MessageBox.Show("El período de retorno debe ser mayor que 1 y no repetirse !");
                }
            }
            catch
            {
                MessageBox.Show("Valor no válido !");
            }
        }

        private void ListaTrs_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Delete && ListaTrs.SelectedIndex >= 0)
            {
                Trs.RemoveAt(ListaTrs.SelectedIndex);
                ListaTrs.Items.RemoveAt(ListaTrs.SelectedIndex);
            }
        }

        private void BAceptar_Click(object sender, EventArgs e)
        {
            Decimales = (int)NDecimales.Value;
            for (int i = 0; i < appn; i++) App[i] = ListaApp.GetItemChecked(i);
            DialogResult = DialogResult.OK;
        }

        private void BCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            label2 = new Label();
            ListaTrs = new ListBox();
            NuevoTr = new TextBox();
            NDecimales = new NumericUpDown();
            ListaApp = new CheckedListBox();
            BAceptar = new Button();
            BCancelar = new Button();
            ((System.ComponentModel.ISupportInitialize)(NDecimales)).BeginInit();
            SuspendLayout();
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(8, 8);
            label1.Text = "Períodos de retorno";
            ListaTrs.Location = new System.Drawing.Point(8, 26);
            ListaTrs.Size = new System.Drawing.Size(110, 212);
            ListaTrs.KeyUp += new KeyEventHandler(ListaTrs_KeyUp);
            NuevoTr.Location = new System.Drawing.Point(8, 244);
            NuevoTr.Size = new System.Drawing.Size(110, 20);
            NuevoTr.KeyUp += new KeyEventHandler(NuevoTr_KeyUp);
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(8, 274);
            label2.Text = "Decimales";
            NDecimales.Location = new System.Drawing.Point(70, 272);
            NDecimales.Maximum = 10;
            NDecimales.Size = new System.Drawing.Size(48, 20);
            ListaApp.CheckOnClick = true;
            ListaApp.Location = new System.Drawing.Point(126, 8);
            ListaApp.Size = new System.Drawing.Size(220, 284);
            BAceptar.Location = new System.Drawing.Point(190, 300);
            BAceptar.Size = new System.Drawing.Size(75, 23);
            BAceptar.Text = "Aceptar";
            BAceptar.Click += new EventHandler(BAceptar_Click);
            BCancelar.Location = new System.Drawing.Point(271, 300);
            BCancelar.Size = new System.Drawing.Size(75, 23);
            BCancelar.Text = "Cancelar";
            BCancelar.Click += new EventHandler(BCancelar_Click);
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(354, 331);
            Controls.Add(label1);
            Controls.Add(ListaTrs);
            Controls.Add(NuevoTr);
            Controls.Add(label2);
            Controls.Add(NDecimales);
            Controls.Add(ListaApp);
            Controls.Add(BAceptar);
            Controls.Add(BCancelar);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Config";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Configuración";
            Load += new EventHandler(Config_Load);
            ((System.ComponentModel.ISupportInitialize)(NDecimales)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
