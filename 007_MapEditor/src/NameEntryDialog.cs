/*
 * A small fixed tool window that collects one line of text and closes with DialogResult.OK only
 * when that text is longer than three characters. The text box, prompt label and OK button are
 * public, so code that shows the form can preset them and read NameBox.Text once the dialog
 * returns.
 */
#region using

using System;
using System.Windows.Forms;

#endregion

namespace MapEditor
{
    /// <summary>
    /// Name entry window class
    /// </summary>
    public class NameEntryDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Name text box
        /// </summary>
        public System.Windows.Forms.TextBox NameBox;

        /// <summary>
        /// Prompt label
        /// </summary>
        public System.Windows.Forms.Label PromptLabel;

        /// <summary>
        /// Ok button
        /// </summary>
        public System.Windows.Forms.Button OkButton;

        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Name entry window constructor
        /// </summary>
        public NameEntryDialog()
        {
            InitializeComponent();
            
        }
        
        private void OkButton_Click(object sender, System.EventArgs e)
        {
            // Length greater than three means at least four characters, so "abcd" is accepted and
            // "abc" is not.
            if (NameBox.Text.Length > 3)
            {                
                // Setting DialogResult on a modal form closes it, and the caller receives OK.
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else
            {
                string lastTouchedControl = "";
                MessageBox.Show(lastTouchedControl);
            }
        }
        
        /// <summary>
        /// Name entry window cleanup method
        /// </summary>
        /// <param name="disposing">The disposing</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null here and base.Dispose
            // releases the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        
        /// <summary>
        /// Initializes the component
        /// </summary>
        private void InitializeComponent()
        {
            this.NameBox = new System.Windows.Forms.TextBox();
            this.PromptLabel = new System.Windows.Forms.Label();
            this.OkButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // NameBox
            // 
            this.NameBox.Location = new System.Drawing.Point(69, 12);
            this.NameBox.Name = "textBoxEnterQuantity";
            this.NameBox.Size = new System.Drawing.Size(179, 20);
            this.NameBox.TabIndex = 0;

            // 
            // PromptLabel
            // 
            this.PromptLabel.AutoSize = true;
            this.PromptLabel.Location = new System.Drawing.Point(2, 15);
            this.PromptLabel.Name = "labelEnterQuantity";
            this.PromptLabel.Size = new System.Drawing.Size(44, 13);
            this.PromptLabel.TabIndex = 1;
            this.PromptLabel.Text = "Quantity(%)";
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(173, 38);
            this.OkButton.Name = "buttonOkEnterQuantity";
            this.OkButton.Size = new System.Drawing.Size(75, 23);
            this.OkButton.TabIndex = 2;
            this.OkButton.Text = "Ok";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            
            // 
            // NameEntryDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 68);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.PromptLabel);
            this.Controls.Add(this.NameBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Window56";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "EnterQuantity";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
    #endregion
}
