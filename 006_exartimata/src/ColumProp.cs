using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace exartimata
{
    /// <summary>
    /// Propiedades de una columna (BasicTable, doble click en la cabecera): una fila por propiedad, valor en su subitem.
    /// </summary>
    public class ColumProp : Form
    {
        public ListView listView1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private Button CMD_Aceptar;
        private IContainer components = null;

        public ColumProp()
        {
            InitializeComponent();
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
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.CMD_Aceptar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnHeader1, this.columnHeader2 });
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.Location = new System.Drawing.Point(12, 12);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(279, 120);
            this.listView1.TabIndex = 0;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Propiedad";
            this.columnHeader1.Width = 130;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Valor";
            this.columnHeader2.Width = 140;
            // 
            // CMD_Aceptar
            // 
            this.CMD_Aceptar.Location = new System.Drawing.Point(216, 138);
            this.CMD_Aceptar.Name = "CMD_Aceptar";
            this.CMD_Aceptar.Size = new System.Drawing.Size(75, 23);
            this.CMD_Aceptar.TabIndex = 1;
            this.CMD_Aceptar.Text = "Aceptar";
            this.CMD_Aceptar.UseVisualStyleBackColor = true;
            this.CMD_Aceptar.Click += new System.EventHandler(this.CMD_Aceptar_Click);
            // 
            // ColumProp
            // 
            this.AcceptButton = this.CMD_Aceptar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(303, 170);
            this.Controls.Add(this.CMD_Aceptar);
            this.Controls.Add(this.listView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ColumProp";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Propiedades de la columna";
            this.ResumeLayout(false);

        }
    }
}
