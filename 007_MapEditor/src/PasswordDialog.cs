/*
 * A fixed-size form that takes a masked key and reports an OK result only when the typed text
 * exactly matches one fixed string. Any other text leaves the dialog open with no message.
 */
using System;
using System.Windows.Forms;

namespace MapEditor
{
    public class PasswordDialog : Form
    {
        private TextBox keyTextBox;
        private Button acceptButton;

        public PasswordDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The comparison is exact and case-sensitive. Setting DialogResult closes a form shown
        /// with ShowDialog; closing it any other way yields a non-OK result.
        /// </summary>
        private void AcceptButton_Click(object sender, EventArgs e)
        {

            if(keyTextBox.Text == "VERIFICATION_KEY_PLACEHOLDER")
            {
                DialogResult = DialogResult.OK;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if ((components != null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.keyTextBox = new TextBox();
            this.acceptButton = new Button();
            this.SuspendLayout();
            // 
            // keyTextBox
            // 
            this.keyTextBox.Location = new System.Drawing.Point(23, 31);
            this.keyTextBox.Name = "keyTextBox";
            this.keyTextBox.PasswordChar = '*';
            this.keyTextBox.Size = new System.Drawing.Size(549, 20);
            this.keyTextBox.TabIndex = 0;
            // 
            // acceptButton
            // 
            this.acceptButton.Location = new System.Drawing.Point(601, 31);
            this.acceptButton.Name = "acceptButton";
            this.acceptButton.Size = new System.Drawing.Size(75, 23);
            this.acceptButton.TabIndex = 1;
            this.acceptButton.Text = "Aceptar";
            this.acceptButton.UseVisualStyleBackColor = true;
            this.acceptButton.Click += new System.EventHandler(this.AcceptButton_Click);
            // 
            // PasswordDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(731, 65);
            this.Controls.Add(this.acceptButton);
            this.Controls.Add(this.keyTextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PasswordDialog";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ingrese la llave de seguridad (VALOR DE VERIFICACIÓN) proporcionado por Consultora Hidrovalle";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
