namespace App.Distributions {
    using System.Windows.Forms;

    /// <summary>
    /// Acerca de: nombre y versión del programa.
    /// </summary>
    public class AboutForm : Form {
        private Label productLabel;
        private Button okButton;

        public AboutForm() {
            productLabel = new Label();
            okButton = new Button();
            SuspendLayout();
            productLabel.AutoSize = true;
            productLabel.Location = new System.Drawing.Point(12, 15);
            productLabel.Text = Application.ProductName + " " + Application.ProductVersion;
            okButton.Location = new System.Drawing.Point(147, 45);
            okButton.Size = new System.Drawing.Size(75, 23);
            okButton.Text = "OK";
            okButton.DialogResult = DialogResult.OK;
            AcceptButton = okButton;
            ClientSize = new System.Drawing.Size(234, 80);
            Controls.Add(productLabel);
            Controls.Add(okButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = Application.ProductName;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
