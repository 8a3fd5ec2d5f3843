/*
 * Two borderless-style dialogs. IntervalPickerDialog edits a pair of numbers: the caller sets
 * FirstValue and SecondValue, Load copies them into the spinners, and OK copies the spinner values
 * back and closes with DialogResult.OK. PresetTableForm shows a read-only grid whose precision is
 * read at load time from Startup.Records.
 */
using System;
using System.Windows.Forms;

namespace MapEditor
{
public class IntervalPickerDialog : Form
{
public double FirstValue, SecondValue;
private System.Windows.Forms.Label firstLabel;
private System.Windows.Forms.NumericUpDown firstNumeric;
private System.Windows.Forms.Label firstUnitLabel;
private System.Windows.Forms.Label secondUnitLabel;
private System.Windows.Forms.NumericUpDown secondNumeric;
private System.Windows.Forms.Label secondLabel;
private System.Windows.Forms.Button okButton;
private System.Windows.Forms.Button cancelButton;
private System.ComponentModel.IContainer components=null;
public IntervalPickerDialog()
{
InitializeComponent();
}
private void cancelButton_Click(object sender, System.EventArgs e)
{
DialogResult=DialogResult.Cancel;
}
private void okButton_Click(object sender, System.EventArgs e)
{
try
{
FirstValue=(double)firstNumeric.Value;
SecondValue=(double)secondNumeric.Value;
DialogResult=DialogResult.OK;
}
catch(Exception)
{
MessageBox.Show(Localizer.GetString("@Ŷɱͭѳ"));
DialogResult=DialogResult.Cancel;
}
}
private void IntervalPickerDialog_Load(object sender, System.EventArgs e)
{
// NumericUpDown rejects values outside its Minimum and Maximum, so an unset FirstValue of 0 (below
// the minimum of 1) lands here and the dialog closes with Abort.
try
{
firstNumeric.Value=(decimal)FirstValue;
secondNumeric.Value=(decimal)SecondValue;
}
catch(Exception)
{
MessageBox.Show(Localizer.GetString("@Ŷɱͭѳ"));
DialogResult=DialogResult.Abort;
}
}
/// <summary>
/// Step sizes grow with the value: 20 becomes 25, 45 becomes 60, 90 snaps to exactly 120, and 120
/// becomes 180.
/// </summary>
private double NextStep(double value)
{
if(value<30)
value+=5;
else if(value<60)
value+=15;
else if(value<120)
value=120;
else
value+=60;
return value;
}
/// <summary>
/// Advances the stored FirstValue by one step and sets the spinner's increment to the size of the
/// following step: 20 becomes 25, and the increment becomes 30-25=5.
/// </summary>
private void firstNumeric_ValueChanged(object sender, System.EventArgs e)
{
FirstValue=NextStep(FirstValue);
double step=NextStep(FirstValue)-FirstValue;
firstNumeric.Increment=(decimal)step;
}
private void secondNumeric_ValueChanged(object sender, System.EventArgs e)
{
SecondValue=NextStep(SecondValue);
double step=NextStep(SecondValue)-SecondValue;
secondNumeric.Increment=(decimal)step;
}
protected override void Dispose(bool disposing)
{
if(disposing)
if(components!=null)
components.Dispose();
base.Dispose(disposing);
}
private void InitializeComponent()
{
firstLabel=new System.Windows.Forms.Label();
firstNumeric=new System.Windows.Forms.NumericUpDown();
firstUnitLabel=new System.Windows.Forms.Label();
secondUnitLabel=new System.Windows.Forms.Label();
secondNumeric=new System.Windows.Forms.NumericUpDown();
secondLabel=new System.Windows.Forms.Label();
okButton=new System.Windows.Forms.Button();
cancelButton=new System.Windows.Forms.Button();
((System.ComponentModel.ISupportInitialize)firstNumeric).BeginInit();
((System.ComponentModel.ISupportInitialize)secondNumeric).BeginInit();
SuspendLayout();
firstLabel.AutoSize=true;
firstLabel.Location=new System.Drawing.Point(12, 9);
firstLabel.Name=Localizer.GetString("");
firstLabel.Size=new System.Drawing.Size(32, 13);
firstLabel.TabIndex=0;
firstLabel.Text=Localizer.GetString("");
firstNumeric.Increment=new decimal(new int[]{5, 0, 0, 0});
firstNumeric.Location=new System.Drawing.Point(45, 7);
firstNumeric.Maximum=new decimal(new int[]{10000, 0, 0, 0});
firstNumeric.Minimum=new decimal(new int[]{1, 0, 0, 0});
firstNumeric.Name=Localizer.GetString("");
firstNumeric.Size=new System.Drawing.Size(103, 20);
firstNumeric.TabIndex=1;
firstNumeric.TextAlign=HorizontalAlignment.Right;
firstNumeric.Value=new decimal(new int[]{20, 0, 0, 0});
firstNumeric.ValueChanged+=new System.EventHandler(firstNumeric_ValueChanged);
firstUnitLabel.AutoSize=true;
firstUnitLabel.Location=new System.Drawing.Point(154, 9);
firstUnitLabel.Name=Localizer.GetString("");
firstUnitLabel.Size=new System.Drawing.Size(23, 13);
firstUnitLabel.TabIndex=2;
firstUnitLabel.Text=Localizer.GetString("nūɯ");
secondUnitLabel.AutoSize=true;
secondUnitLabel.Location=new System.Drawing.Point(154, 35);
secondUnitLabel.Name=Localizer.GetString("");
secondUnitLabel.Size=new System.Drawing.Size(23, 13);
secondUnitLabel.TabIndex=5;
secondUnitLabel.Text=Localizer.GetString("nūɯ");
secondNumeric.Location=new System.Drawing.Point(45, 33);
secondNumeric.Maximum=new decimal(new int[]{1000000000, 0, 0, 0});
secondNumeric.Minimum=new decimal(new int[]{10, 0, 0, 0});
secondNumeric.Name=Localizer.GetString("");
secondNumeric.Size=new System.Drawing.Size(103, 20);
secondNumeric.TabIndex=4;
secondNumeric.TextAlign=HorizontalAlignment.Right;
secondNumeric.Value=new decimal(new int[]{60, 0, 0, 0});
secondNumeric.ValueChanged+=new System.EventHandler(secondNumeric_ValueChanged);
secondLabel.AutoSize=true;
secondLabel.Location=new System.Drawing.Point(12, 35);
secondLabel.Name=Localizer.GetString("");
secondLabel.Size=new System.Drawing.Size(29, 13);
secondLabel.TabIndex=3;
secondLabel.Text=Localizer.GetString("Cŭɭͣѭ");
okButton.Location=new System.Drawing.Point(12, 59);
okButton.Name=Localizer.GetString("");
okButton.Size=new System.Drawing.Size(75, 23);
okButton.TabIndex=6;
okButton.Text=Localizer.GetString("");
okButton.UseVisualStyleBackColor=true;
okButton.Click+=new System.EventHandler(okButton_Click);
cancelButton.Location=new System.Drawing.Point(99, 59);
cancelButton.Name=Localizer.GetString("");
cancelButton.Size=new System.Drawing.Size(75, 23);
cancelButton.TabIndex=7;
cancelButton.Text=Localizer.GetString("");
cancelButton.UseVisualStyleBackColor=true;
cancelButton.Click+=new System.EventHandler(cancelButton_Click);
AutoScaleDimensions=new System.Drawing.SizeF(6F, 13F);
AutoScaleMode=AutoScaleMode.Font;
ClientSize=new System.Drawing.Size(175, 92);
ControlBox=false;
Controls.Add(cancelButton);
Controls.Add(okButton);
Controls.Add(secondUnitLabel);
Controls.Add(secondNumeric);
Controls.Add(secondLabel);
Controls.Add(firstUnitLabel);
Controls.Add(firstNumeric);
Controls.Add(firstLabel);
FormBorderStyle=FormBorderStyle.FixedSingle;
MaximizeBox=false;
MinimizeBox=false;
Name=Localizer.GetString("");
ShowIcon=false;
ShowInTaskbar=false;
SizeGripStyle=SizeGripStyle.Hide;
StartPosition=FormStartPosition.CenterScreen;
Text=Localizer.GetString("");
Load+=new System.EventHandler(IntervalPickerDialog_Load);
((System.ComponentModel.ISupportInitialize)firstNumeric).EndInit();
((System.ComponentModel.ISupportInitialize)secondNumeric).EndInit();
ResumeLayout(false);
PerformLayout();
}
}

public class PresetTableForm : Form
{
private System.Windows.Forms.Label closeLabel;
private System.Windows.Forms.Label titleLabel;
public exartimata.BasicTable dataTable;
private System.ComponentModel.IContainer components = null;
public PresetTableForm()
{
InitializeComponent();
}
/// <summary>
/// The form has no border or control box, so this label is its only way to close.
/// </summary>
private void closeLabel_Click(object sender, System.EventArgs e)
{
DialogResult=DialogResult.OK;
}
private void PresetTableForm_Load(object sender, System.EventArgs e)
{
// Replaces the designer's precision of 12 with the precision of the record at index
// Startup.RetryCount.
dataTable.Presicion=Startup.Records[Startup.RetryCount].Precision;
}
protected override void Dispose(bool disposing)
{
if(disposing)
if(components!=null)
components.Dispose();
base.Dispose(disposing);
}
private void InitializeComponent()
{
this.components=new System.ComponentModel.Container();
System.Windows.Forms.DataGridViewCellStyle alternatingRowStyle=new System.Windows.Forms.DataGridViewCellStyle();
System.Windows.Forms.DataGridViewCellStyle columnHeaderStyle=new System.Windows.Forms.DataGridViewCellStyle();
System.Windows.Forms.DataGridViewCellStyle cellStyle=new System.Windows.Forms.DataGridViewCellStyle();
System.Windows.Forms.DataGridViewCellStyle rowHeaderStyle=new System.Windows.Forms.DataGridViewCellStyle();
this.closeLabel=new System.Windows.Forms.Label();
this.titleLabel=new System.Windows.Forms.Label();
this.dataTable=new exartimata.BasicTable();
((System.ComponentModel.ISupportInitialize)(this.dataTable)).BeginInit();
this.SuspendLayout();
this.closeLabel.AutoSize=true;
this.closeLabel.BackColor=System.Drawing.SystemColors.ActiveCaption;
this.closeLabel.BorderStyle=System.Windows.Forms.BorderStyle.FixedSingle;
this.closeLabel.Location=new System.Drawing.Point(793, 0);
this.closeLabel.Name=Localizer.GetString("");
this.closeLabel.Size=new System.Drawing.Size(16, 15);
this.closeLabel.TabIndex=0;
this.closeLabel.Text=Localizer.GetString("Y");
this.closeLabel.Click+=new System.EventHandler(this.closeLabel_Click);
this.titleLabel.BackColor=System.Drawing.SystemColors.GradientInactiveCaption;
this.titleLabel.Dock=System.Windows.Forms.DockStyle.Top;
this.titleLabel.Font=new System.Drawing.Font(Localizer.GetString(""), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
this.titleLabel.Location=new System.Drawing.Point(0, 0);
this.titleLabel.Name=Localizer.GetString("");
this.titleLabel.Size=new System.Drawing.Size(809, 15);
this.titleLabel.TabIndex=2;
this.titleLabel.Text=Localizer.GetString("");
this.titleLabel.TextAlign=System.Drawing.ContentAlignment.MiddleCenter;
this.dataTable.AllowUserToAddRows=false;
this.dataTable.AllowUserToDeleteRows=false;
this.dataTable.AllowUserToOrderColumns=true;
this.dataTable.AllowUserToResizeRows=false;
alternatingRowStyle.Alignment=System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
alternatingRowStyle.BackColor=System.Drawing.SystemColors.Window;
alternatingRowStyle.Font=new System.Drawing.Font(Localizer.GetString(""), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
alternatingRowStyle.ForeColor=System.Drawing.SystemColors.ControlText;
alternatingRowStyle.SelectionBackColor=System.Drawing.SystemColors.GradientInactiveCaption;
alternatingRowStyle.SelectionForeColor=System.Drawing.Color.Black;
alternatingRowStyle.WrapMode=System.Windows.Forms.DataGridViewTriState.False;
this.dataTable.AlternatingRowsDefaultCellStyle=alternatingRowStyle;
this.dataTable.BackgroundColor=System.Drawing.Color.White;
columnHeaderStyle.Alignment=System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
columnHeaderStyle.BackColor=System.Drawing.SystemColors.Control;
columnHeaderStyle.Font=new System.Drawing.Font(Localizer.GetString(""), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
columnHeaderStyle.ForeColor=System.Drawing.SystemColors.WindowText;
columnHeaderStyle.SelectionBackColor=System.Drawing.SystemColors.GradientInactiveCaption;
columnHeaderStyle.SelectionForeColor=System.Drawing.Color.Black;
columnHeaderStyle.WrapMode=System.Windows.Forms.DataGridViewTriState.True;
this.dataTable.ColumnHeadersDefaultCellStyle=columnHeaderStyle;
this.dataTable.ColumnHeadersHeightSizeMode=System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
cellStyle.Alignment=System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
cellStyle.BackColor=System.Drawing.SystemColors.Window;
cellStyle.Font=new System.Drawing.Font(Localizer.GetString(""), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
cellStyle.ForeColor=System.Drawing.SystemColors.ControlText;
cellStyle.SelectionBackColor=System.Drawing.SystemColors.GradientInactiveCaption;
cellStyle.SelectionForeColor=System.Drawing.Color.Black;
cellStyle.WrapMode=System.Windows.Forms.DataGridViewTriState.False;
this.dataTable.DefaultCellStyle=cellStyle;
this.dataTable.Dock=System.Windows.Forms.DockStyle.Fill;
this.dataTable.GridColor=System.Drawing.Color.Black;
this.dataTable.Isformatiable=true;
this.dataTable.IsSorteable=false;
this.dataTable.Location=new System.Drawing.Point(0, 15);
this.dataTable.Name=Localizer.GetString("qťɡͮѠ");
this.dataTable.Presicion=12;
this.dataTable.ReadOnly=true;
rowHeaderStyle.Alignment=System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
rowHeaderStyle.BackColor=System.Drawing.SystemColors.Control;
rowHeaderStyle.Font=new System.Drawing.Font(Localizer.GetString(""), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
rowHeaderStyle.ForeColor=System.Drawing.SystemColors.WindowText;
rowHeaderStyle.SelectionBackColor=System.Drawing.SystemColors.GradientInactiveCaption;
rowHeaderStyle.SelectionForeColor=System.Drawing.Color.Black;
this.dataTable.RowHeadersDefaultCellStyle=rowHeaderStyle;
this.dataTable.RowHeadersWidth=15;
this.dataTable.SelectionMode=System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
this.dataTable.ShowCellErrors=false;
this.dataTable.ShowCellToolTips=false;
this.dataTable.ShowEditingIcon=false;
this.dataTable.ShowRowErrors=false;
this.dataTable.Size=new System.Drawing.Size(809, 534);
this.dataTable.TabIndex=3;
this.AutoScaleDimensions=new System.Drawing.SizeF(6F, 13F);
this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
this.BackColor=System.Drawing.Color.White;
this.ClientSize=new System.Drawing.Size(809, 549);
this.ControlBox=false;
this.Controls.Add(this.dataTable);
this.Controls.Add(this.closeLabel);
this.Controls.Add(this.titleLabel);
this.FormBorderStyle=System.Windows.Forms.FormBorderStyle.None;
this.Name=Localizer.GetString("");
this.ShowIcon=false;
this.ShowInTaskbar=false;
this.SizeGripStyle=System.Windows.Forms.SizeGripStyle.Hide;
this.StartPosition=System.Windows.Forms.FormStartPosition.CenterParent;
this.Text=Localizer.GetString("");
this.Load+=new System.EventHandler(this.PresetTableForm_Load);
((System.ComponentModel.ISupportInitialize)(this.dataTable)).EndInit();
this.ResumeLayout(false);
this.PerformLayout();
}
}
}
