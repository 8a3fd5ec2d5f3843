/*
 * Builds a fixed dialog with a checked list box above one button. The list starts empty, neither
 * control gets a handler, and components stays null, so Dispose only calls the base.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MapEditor
{
    public class CheckedListForm : Form
    {
        private IContainer components = null;

        private CheckedListBox itemsList;

        private Button confirmButton;

        public CheckedListForm()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.itemsList = new CheckedListBox();
            this.confirmButton = new Button();
            base.SuspendLayout();
            this.itemsList.FormattingEnabled = true;
            this.itemsList.Location = new Point(12, 12);
            this.itemsList.Name = Localizer.cfy("");
            this.itemsList.Size = new Size(260, 139);
            this.itemsList.TabIndex = 0;
            this.confirmButton.Location = new Point(197, 155);
            this.confirmButton.Name = Localizer.cfy("");
            this.confirmButton.Size = new Size(75, 23);
            this.confirmButton.TabIndex = 1;
            this.confirmButton.Text = Localizer.cfy("");
            this.confirmButton.UseVisualStyleBackColor = true;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(284, 180);
            base.Controls.Add(this.confirmButton);
            base.Controls.Add(this.itemsList);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = Localizer.cfy("");
            base.ShowIcon = false;
            base.SizeGripStyle = SizeGripStyle.Hide;
            this.Text = Localizer.cfy("");
            base.ResumeLayout(false);
        }
    }
}
