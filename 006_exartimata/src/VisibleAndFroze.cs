/*
 * Modal dialog for choosing columns and a table. Callers fill the public checkedListBox1 with
 * column entries and comboBox1 with tables, show the dialog, and read both back after an OK
 * result. On load it preselects the first table, or reports that none exist and returns Cancel. A
 * checkbox sets or clears every column at once.
 */
using System;
using System.ComponentModel;

using System.Windows.Forms;

namespace exartimata
{
    public class VisibleAndFroze : Form
    {
        private GroupBox groupBox1;
        private CheckBox CMD_SelecionarTodo;
        public CheckedListBox checkedListBox1;
        private GroupBox groupBox2;
        private Label label1;
        public ComboBox comboBox1;
        private Button CMD_Aceptar;
        private Button CMD_Cancel;
        private IContainer components = null;
        
        public VisibleAndFroze()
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

      
        /// <summary>
        /// Runs on each check change and gives every item the checkbox's new state, so turning it
        /// off also clears manual ticks. Any exception shows a message and closes the dialog with
        /// Cancel.
        /// </summary>
        private void CMD_SelecionarTodo_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                int I;
                  for ( I = 0; I < this.checkedListBox1.Items.Count; I++)
                  { bool Acumular=this.CMD_SelecionarTodo.Checked;
                      if (Acumular == true)
                      {
                          this.checkedListBox1.SetItemChecked(I, true);
                      }
                      else
                      {
                          this.checkedListBox1.SetItemChecked(I,false);
                      }
                  }
            }
            catch
            {
                MessageBox.Show("Elemento inesperado");
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
        }
        private void VisibleAndFroze_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Setting SelectedIndex on an empty list would throw, so the empty case is handled
                // first. With items, the first table is chosen by default.
                if (comboBox1.Items.Count > 0)
                {

                    comboBox1.SelectedIndex = 0;
                }
                else
                {
                    MessageBox.Show("No hay tablas disponible");
                    // Setting DialogResult during Load closes the modal dialog with Cancel, so
                    // callers must check the result before reading the controls.
                    this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                }
            }
            catch
            {
                // Any other failure while preselecting is treated like an empty list.
                MessageBox.Show("No hay tablas disponible");
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.CMD_SelecionarTodo = new System.Windows.Forms.CheckBox();
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.CMD_Aceptar = new System.Windows.Forms.Button();
            this.CMD_Cancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.CMD_SelecionarTodo);
            this.groupBox1.Controls.Add(this.checkedListBox1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(294, 310);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Columnas en cabecera secundaria";
            // 
            // CMD_SelecionarTodo
            // 
            this.CMD_SelecionarTodo.AutoSize = true;
            this.CMD_SelecionarTodo.Location = new System.Drawing.Point(6, 282);
            this.CMD_SelecionarTodo.Name = "CMD_SelecionarTodo";
            this.CMD_SelecionarTodo.Size = new System.Drawing.Size(102, 17);
            this.CMD_SelecionarTodo.TabIndex = 5;
            this.CMD_SelecionarTodo.Text = "Seleccionar todo";
            this.CMD_SelecionarTodo.UseVisualStyleBackColor = true;
            this.CMD_SelecionarTodo.CheckedChanged += new System.EventHandler(this.CMD_SelecionarTodo_CheckedChanged);
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.checkedListBox1.CheckOnClick = true;
            this.checkedListBox1.FormattingEnabled = true;
            this.checkedListBox1.Location = new System.Drawing.Point(6, 19);
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new System.Drawing.Size(279, 257);
            this.checkedListBox1.TabIndex = 4;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.comboBox1);
            this.groupBox2.Location = new System.Drawing.Point(12, 328);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(294, 47);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Seleccionar tabla";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Tabla en:";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(116, 19);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(169, 21);
            this.comboBox1.TabIndex = 2;
            // 
            // CMD_Aceptar
            // 
            this.CMD_Aceptar.Location = new System.Drawing.Point(150, 381);
            this.CMD_Aceptar.Name = "CMD_Aceptar";
            this.CMD_Aceptar.Size = new System.Drawing.Size(75, 23);
            this.CMD_Aceptar.TabIndex = 4;
            this.CMD_Aceptar.Text = "Aceptar";
            this.CMD_Aceptar.UseVisualStyleBackColor = true;
            this.CMD_Aceptar.Click += new System.EventHandler(this.CMD_Aceptar_Click);
            // 
            // CMD_Cancel
            // 
            this.CMD_Cancel.Location = new System.Drawing.Point(231, 381);
            this.CMD_Cancel.Name = "CMD_Cancel";
            this.CMD_Cancel.Size = new System.Drawing.Size(75, 23);
            this.CMD_Cancel.TabIndex = 3;
            this.CMD_Cancel.Text = "Cancelar";
            this.CMD_Cancel.UseVisualStyleBackColor = true;
            this.CMD_Cancel.Click += new System.EventHandler(this.CMD_Cancel_Click);
            // 
            // VisibleAndFroze
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(316, 411);
            this.Controls.Add(this.CMD_Aceptar);
            this.Controls.Add(this.CMD_Cancel);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VisibleAndFroze";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Columnas visible y congelada";
            this.Load += new System.EventHandler(this.VisibleAndFroze_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
