/*
 * Dialog for picking two percentages, a lower one (20–90, default 70) and an upper one (20–99,
 * default 95), which are read through the public inputs; OK sets DialogResult.OK only when lower
 * is strictly below upper.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace App.Distributions {
  public class RangeInputForm : Form {
    private Label lowerLabel;
    private Label upperLabel;
    private Button okButton;
    private Button cancelButton;
    public NumericUpDown LowerInput;
    public NumericUpDown UpperInput;
    private Label probabilityLabel;
    private System.ComponentModel.IContainer components = null;
    public RangeInputForm()  => InitializeComponent(); 
    private void CancelButton_Click(object sender, EventArgs e) => DialogResult = System.Windows.Forms.DialogResult.Cancel;
    private void OkButton_Click(object sender, EventArgs e) {
      // Equal values fail too: 70 and 70 shows the message, and with DialogResult unset the dialog
      // stays open.
      if (LowerInput.Value < UpperInput.Value)
        DialogResult = System.Windows.Forms.DialogResult.OK;
      else
        MessageBox.Show("Left boundary of the confidence interval must\r\nbe EXCEEDED to the right boundary.");
    }
    private void RangeInputForm_Load(object sender, EventArgs e) { }
    private void InitializeComponent() {
      lowerLabel = new System.Windows.Forms.Label();
      upperLabel = new System.Windows.Forms.Label();
      LowerInput = new System.Windows.Forms.NumericUpDown();
      UpperInput = new System.Windows.Forms.NumericUpDown();
      okButton = new System.Windows.Forms.Button();
      cancelButton = new System.Windows.Forms.Button();
      probabilityLabel = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(LowerInput)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(UpperInput)).BeginInit();
      this.SuspendLayout();
      lowerLabel.AutoSize = true;
      lowerLabel.Location = new System.Drawing.Point(26, 11);
      lowerLabel.Name = "Label";
      lowerLabel.Size = new System.Drawing.Size(52, 13);
      lowerLabel.TabIndex = 0;
      lowerLabel.Text = "Left %";
      upperLabel.AutoSize = true;
      upperLabel.Location = new System.Drawing.Point(26, 39);
      upperLabel.Name = "Label";
      upperLabel.Size = new System.Drawing.Size(53, 13);
      upperLabel.TabIndex = 1;
      upperLabel.Text = "Right %";
      LowerInput.Location = new System.Drawing.Point(115, 9);
      LowerInput.Maximum = new decimal(new int[] {
          90,
          0,
          0,
          0});
      LowerInput.Minimum = new decimal(new int[] {
          20,
          0,
          0,
          0});
      LowerInput.Name = "NumericUpDown";
      LowerInput.Size = new System.Drawing.Size(95, 20);
      LowerInput.TabIndex = 2;
      LowerInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      LowerInput.Value = new decimal(new int[] {
          70,
          0,
          0,
          0});
      UpperInput.Location = new System.Drawing.Point(115, 39);
      UpperInput.Maximum = new decimal(new int[] {
          99,
          0,
          0,
          0});
      UpperInput.Minimum = new decimal(new int[] {
          20,
          0,
          0,
          0});
      UpperInput.Name = "NumericUpDown";
      UpperInput.Size = new System.Drawing.Size(95, 20);
      UpperInput.TabIndex = 3;
      UpperInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      UpperInput.Value = new decimal(new int[] {
          95,
          0,
          0,
          0});
      okButton.Location = new System.Drawing.Point(57, 79);
      okButton.Name = "Ok";
      okButton.Size = new System.Drawing.Size(75, 23);
      okButton.TabIndex = 4;
      okButton.Text = "OK";
      okButton.UseVisualStyleBackColor = true;
      okButton.Click += new System.EventHandler(OkButton_Click);
      cancelButton.Location = new System.Drawing.Point(138, 79);
      cancelButton.Name = "Cancel";
      cancelButton.Size = new System.Drawing.Size(75, 23);
      cancelButton.TabIndex = 5;
      cancelButton.Text = "Cancel";
      cancelButton.UseVisualStyleBackColor = true;
      cancelButton.Click += new System.EventHandler(CancelButton_Click);
      probabilityLabel.AutoSize = true;
      probabilityLabel.Location = new System.Drawing.Point(26, 63);
      probabilityLabel.Name = "Label";
      probabilityLabel.Size = new System.Drawing.Size(163, 13);
      probabilityLabel.TabIndex = 6;
      probabilityLabel.Text = "Probability in confidence interval";
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(234, 114);
      this.Controls.Add(probabilityLabel);
      this.Controls.Add(cancelButton);
      this.Controls.Add(okButton);
      this.Controls.Add(UpperInput);
      this.Controls.Add(LowerInput);
      this.Controls.Add(upperLabel);
      this.Controls.Add(lowerLabel);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "Confidenece intervals";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Confidence intervals for distributions";
      Load += new System.EventHandler(RangeInputForm_Load);
      ((System.ComponentModel.ISupportInitialize)(LowerInput)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(UpperInput)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
      }
    }
  }
