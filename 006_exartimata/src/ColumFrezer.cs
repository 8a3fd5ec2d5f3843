using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace exartimata
{
    /// <summary>
    /// Elige la columna congelada de una BasicTable (menu "Editar Columnas congeladas").
    /// </summary>
    public class ColumFrezer : Form
    {
        private Label label1;
        public ComboBox comboBox1;
        private Button CMD_Aceptar;
        private Button CMD_Cancel;
        private IContainer components = null;

        public ColumFrezer()
        {
            InitializeComponent();
        }

        private void CMD_Cancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void CMD_Aceptar_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.CMD_Aceptar = new System.Windows.Forms.Button();
            this.CMD_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Columna congelada:";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(122, 12);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(169, 21);
            this.comboBox1.TabIndex = 1;
            // 
            // CMD_Aceptar
            // 
            this.CMD_Aceptar.Location = new System.Drawing.Point(135, 45);
            this.CMD_Aceptar.Name = "CMD_Aceptar";
            this.CMD_Aceptar.Size = new System.Drawing.Size(75, 23);
            this.CMD_Aceptar.TabIndex = 2;
            this.CMD_Aceptar.Text = "Aceptar";
            this.CMD_Aceptar.UseVisualStyleBackColor = true;
            this.CMD_Aceptar.Click += new System.EventHandler(this.CMD_Aceptar_Click);
            // 
            // CMD_Cancel
            // 
            this.CMD_Cancel.Location = new System.Drawing.Point(216, 45);
            this.CMD_Cancel.Name = "CMD_Cancel";
            this.CMD_Cancel.Size = new System.Drawing.Size(75, 23);
            this.CMD_Cancel.TabIndex = 3;
            this.CMD_Cancel.Text = "Cancelar";
            this.CMD_Cancel.UseVisualStyleBackColor = true;
            this.CMD_Cancel.Click += new System.EventHandler(this.CMD_Cancel_Click);
            // 
            // ColumFrezer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(303, 77);
            this.Controls.Add(this.CMD_Cancel);
            this.Controls.Add(this.CMD_Aceptar);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ColumFrezer";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Columna congelada";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
