/*
 * Modal dialog around a public checked list that callers fill and read back. A checkbox sets every
 * item on or off, and the two buttons close the dialog with OK or Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace exartimata
{
    public class FcolumEdit : Form
    {
        public CheckedListBox checkedListBox1;
        private Button CMD_Cancel;
        private Button CMD_Aceptar;
        private CheckBox checkBox1;
        private IContainer components = null;

        public FcolumEdit()
        {
            InitializeComponent();
        }

        private void CMD_Cancel_Click(object sender, System.EventArgs e)
        {
            // On a form shown with ShowDialog, setting DialogResult closes it and makes ShowDialog
            // return this value.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
        /// <summary>
        /// Wired to the checkbox's CheckedChanged event, not to a button. Each change gives every
        /// item the checkbox's new state, so unchecking it also clears items ticked by hand.
        /// </summary>
        private void CMD_SelecionarTodo_Click(object sender, System.EventArgs e)
        {
            int I;
            for (I = 0; I < this.checkedListBox1.Items.Count; I++)
            {
                // The state is read again for every item, but it cannot change during the loop, so
                // all items end up the same.
                bool Acumular = this.checkBox1.Checked;
                if (Acumular == true)
                {
                    this.checkedListBox1.SetItemChecked(I, true);
                }
                else
                {
                    this.checkedListBox1.SetItemChecked(I, false);
                }
            }
        }
        private void CMD_Aceptar_Click(object sender, System.EventArgs e)
        {
            // Callers should read checkedListBox1 only after this OK result.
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
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.CMD_Cancel = new System.Windows.Forms.Button();
            this.CMD_Aceptar = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.checkedListBox1.CheckOnClick = true;
            this.checkedListBox1.FormattingEnabled = true;
            this.checkedListBox1.Location = new System.Drawing.Point(12, 12);
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new System.Drawing.Size(279, 257);
            this.checkedListBox1.TabIndex = 0;
            // 
            // CMD_Cancel
            // 
            this.CMD_Cancel.Location = new System.Drawing.Point(215, 277);
            this.CMD_Cancel.Name = "CMD_Cancel";
            this.CMD_Cancel.Size = new System.Drawing.Size(75, 23);
            this.CMD_Cancel.TabIndex = 1;
            this.CMD_Cancel.Text = "Cancelar";
            this.CMD_Cancel.UseVisualStyleBackColor = true;
            this.CMD_Cancel.Click += new System.EventHandler(this.CMD_Cancel_Click);
            // 
            // CMD_Aceptar
            // 
            this.CMD_Aceptar.Location = new System.Drawing.Point(134, 277);
            this.CMD_Aceptar.Name = "CMD_Aceptar";
            this.CMD_Aceptar.Size = new System.Drawing.Size(75, 23);
            this.CMD_Aceptar.TabIndex = 2;
            this.CMD_Aceptar.Text = "Aceptar";
            this.CMD_Aceptar.UseVisualStyleBackColor = true;
            this.CMD_Aceptar.Click += new System.EventHandler(this.CMD_Aceptar_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(12, 277);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(102, 17);
            this.checkBox1.TabIndex = 3;
            this.checkBox1.Text = "Seleccionar todo";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.CMD_SelecionarTodo_Click);
            // 
            // FcolumEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(303, 306);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.CMD_Aceptar);
            this.Controls.Add(this.CMD_Cancel);
            this.Controls.Add(this.checkedListBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FcolumEdit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FcolumEdit";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
