/*
 * Three small modal Windows Forms dialogs that hand their results back through public fields.
 * ScaleForm lets the user either type a coefficient directly or enter an input value from which
 * the coefficient is computed. An updating flag stops the two boxes' change handlers from feeding
 * back into each other. ItemPickerForm shows a list that the caller fills through the public
 * ItemList and records the chosen row on OK. OptionsForm lays out three drop-down lists and two
 * buttons.
 */
using System;
using System.Windows.Forms;
using System.Drawing;  //for Point
namespace MapEditor
{

public class ScaleForm : System.Windows.Forms.Form
{
  /// <summary>
  /// The coefficient the dialog produces; Load sets it to 0.73, and after that either change
  /// handler updates it.
  /// </summary>
  public double Result;
  /// <summary>
  /// Set while one handler writes the other box, so the ValueChanged event that write raises is
  /// ignored.
  /// </summary>
  bool updating;
  public double InputValue;
  private System.Windows.Forms.Button okButton;
  private System.Windows.Forms.Button cancelButton;
  private System.Windows.Forms.NumericUpDown coefficientInput;
  private System.Windows.Forms.NumericUpDown inputValueBox;
  private System.Windows.Forms.Label coefficientLabel;
  private System.Windows.Forms.Label inputValueLabel;
  private System.ComponentModel.IContainer components=null;

  public ScaleForm()
  {
    InitializeComponent();
  }
  
  private void OkButton_Click(object c,EventArgs s)
  {
    // Setting DialogResult on a modal form closes it; the cancel button uses its own DialogResult
    // property instead of a handler.
    DialogResult=System.Windows.Forms.DialogResult.OK;
  }
  private void CoefficientInput_ValueChanged(object c,EventArgs s)
  {
    try
    {
      if(!updating)
      {
        Result=Convert.ToDouble(coefficientInput.Value);
        updating=true;
        updating=false;
      };
    }
    catch
    {
      // On a failed conversion Result keeps its previous value.
      MessageBox.Show(Localizer.cfy("Неправильная величина, значение не было изменено."));
    };
  }
  private void InputValueBox_ValueChanged(object c,EventArgs s)
  {
    if(!updating)
    {
      InputValue=(double)inputValueBox.Value;
      // Worked example: an input of 1 gives ln 1 = 0, so Result = 0.7172.
      Result=-0.056*Math.Log((double)inputValueBox.Value)+0.7172;
      updating=true;
      // This write raises coefficientInput's ValueChanged, which returns early because updating is
      // true.
      coefficientInput.Value=(decimal)Result;
      updating=false;
    };
  }
  private void ScaleForm_Load(object c,EventArgs s)
  {
    Result=0.73;updating=false;
  }

  /// <summary>
  /// components is never assigned in this class, so only the base disposal does any work here.
  /// </summary>
  protected override void Dispose(bool disposing)
  {
    if(disposing&&components!=null)
      components.Dispose();
    base.Dispose(disposing);
  }

  private void InitializeComponent()
  {
    okButton=new System.Windows.Forms.Button();
    cancelButton=new System.Windows.Forms.Button();
    coefficientInput=new System.Windows.Forms.NumericUpDown();
    inputValueBox=new System.Windows.Forms.NumericUpDown();
    coefficientLabel=new System.Windows.Forms.Label();
    inputValueLabel=new System.Windows.Forms.Label();
    ((System.ComponentModel.ISupportInitialize)coefficientInput).BeginInit();
    ((System.ComponentModel.ISupportInitialize)inputValueBox).BeginInit();
    SuspendLayout();
    okButton.Location=new Point(73,54);
    okButton.Name=Localizer.cfy("");
    okButton.Size=new Size(54,23);
    okButton.TabIndex=2;
    okButton.Text=Localizer.cfy("");
    okButton.UseVisualStyleBackColor=true;
    okButton.Click+=new EventHandler(OkButton_Click);
    cancelButton.Location=new Point(133,54);
    cancelButton.Name=Localizer.cfy("");
    cancelButton.Size=new Size(62,23);
    cancelButton.TabIndex=3;
    cancelButton.Text=Localizer.cfy("");
    cancelButton.UseVisualStyleBackColor=true;
    cancelButton.DialogResult=System.Windows.Forms.DialogResult.Cancel;
    coefficientInput.DecimalPlaces=4;
    coefficientInput.Increment=new decimal(new int[]{5,0,0,131072});
    coefficientInput.Location=new Point(75,5);
    coefficientInput.Name=Localizer.cfy("");
    coefficientInput.Size=new Size(120,20);
    coefficientInput.TabIndex=4;
    coefficientInput.TextAlign=HorizontalAlignment.Right;
    coefficientInput.Value=new decimal(new int[]{73,0,0,131072});
    coefficientInput.ValueChanged+=new EventHandler(CoefficientInput_ValueChanged);
    inputValueBox.DecimalPlaces=4;
    inputValueBox.Increment=new decimal(new int[]{5,0,0,131072});
    inputValueBox.Location=new Point(75,28);
    inputValueBox.Minimum=new decimal(new int[]{1,0,0,262144});
    inputValueBox.Name=Localizer.cfy("");
    inputValueBox.Size=new Size(120,20);
    inputValueBox.TabIndex=5;
    inputValueBox.TextAlign=HorizontalAlignment.Right;
    inputValueBox.Value=new decimal(new int[]{8,0,0,65536});
    inputValueBox.ValueChanged+=new EventHandler(InputValueBox_ValueChanged);
    coefficientLabel.AutoSize=true;
    coefficientLabel.Location=new Point(5,12);
    coefficientLabel.Name=Localizer.cfy("");
    coefficientLabel.Size=new Size(64,13);
    coefficientLabel.TabIndex=6;
    coefficientLabel.Text=Localizer.cfy("");
    inputValueLabel.AutoSize=true;
    inputValueLabel.Location=new Point(53,35);
    inputValueLabel.Name=Localizer.cfy("");
    inputValueLabel.Size=new Size(16,13);
    inputValueLabel.TabIndex=7;
    inputValueLabel.Text=Localizer.cfy("");
    AutoScaleDimensions=new SizeF(6f,13f);
    AutoScaleMode=AutoScaleMode.Font;
    BackColor=SystemColors.ActiveCaption;
    ClientSize=new Size(200,83);
    ControlBox=false;
    Controls.Add(inputValueLabel);
    Controls.Add(coefficientLabel);
    Controls.Add(inputValueBox);
    Controls.Add(coefficientInput);
    Controls.Add(cancelButton);
    Controls.Add(okButton);
    FormBorderStyle=FormBorderStyle.FixedToolWindow;
    MaximizeBox=false;
    MinimizeBox=false;
    Name=Localizer.cfy("");
    ShowIcon=false;
    ShowInTaskbar=false;
    SizeGripStyle=SizeGripStyle.Hide;
    Text=Localizer.cfy("");
    Load+=new EventHandler(ScaleForm_Load);
    ((System.ComponentModel.ISupportInitialize)coefficientInput).EndInit();
    ((System.ComponentModel.ISupportInitialize)inputValueBox).EndInit();
    ResumeLayout(false);
    PerformLayout();
  }
};

public class ItemPickerForm : System.Windows.Forms.Form
{
  public int ChosenIndex;
  public System.Windows.Forms.ListBox ItemList;
  private System.Windows.Forms.Button okButton;
  private System.ComponentModel.IContainer components=null;

  public ItemPickerForm()
  {
    InitializeComponent();
  }

  private void OkButton_Click(object c,EventArgs s)
  {ChosenIndex=ItemList.SelectedIndex;
    DialogResult=System.Windows.Forms.DialogResult.OK;
  }
  private void ItemPickerForm_Load(object c,EventArgs s)
  {
    // Preselects the first row so that OK returns a valid index by default.
    if(ItemList.Items.Count>0)
      ItemList.SelectedIndex=0;
  }

  protected override void Dispose(bool disposing)
  {
    if(disposing&&components!=null)
      components.Dispose();
    base.Dispose(disposing);
  }

  private void InitializeComponent()
  {
    ItemList=new System.Windows.Forms.ListBox();
    okButton=new System.Windows.Forms.Button();
    SuspendLayout();
    ItemList.FormattingEnabled=true;
    ItemList.Location=new Point(12,12);
    ItemList.Name=Localizer.cfy("");
    ItemList.Size=new Size(326,69);
    ItemList.TabIndex=0;
    okButton.Location=new Point(263,87);
    okButton.Name=Localizer.cfy("");
    okButton.Size=new Size(75,23);
    okButton.TabIndex=1;
    okButton.Text=Localizer.cfy("");
    okButton.UseVisualStyleBackColor=true;
    okButton.Click+=new EventHandler(OkButton_Click);
    AutoScaleDimensions=new SizeF(6f,13f);
    AutoScaleMode=AutoScaleMode.Font;
    ClientSize=new Size(350,119);
    ControlBox=false;
    Controls.Add(okButton);
    Controls.Add(ItemList);
    FormBorderStyle=FormBorderStyle.FixedDialog;
    MaximizeBox=false;
    MinimizeBox=false;
    Name=Localizer.cfy("");
    ShowIcon=false;
    ShowInTaskbar=false;
    SizeGripStyle=SizeGripStyle.Hide;
    Text=Localizer.cfy("");
    Load+=new EventHandler(ItemPickerForm_Load);
    ResumeLayout(false);
  }
};

public class OptionsForm : System.Windows.Forms.Form
{
  private System.Windows.Forms.ComboBox firstOptionBox;
  private System.Windows.Forms.Label secondOptionLabel;
  private System.Windows.Forms.Label firstOptionLabel;
  private System.Windows.Forms.ComboBox secondOptionBox;
  private System.Windows.Forms.ComboBox thirdOptionBox;
  private System.Windows.Forms.Label thirdOptionLabel;
  private System.Windows.Forms.Button leftButton;
  private System.Windows.Forms.Button rightButton;
  private System.Windows.Forms.Label statusLabel;
  private System.ComponentModel.IContainer components=null;

  public OptionsForm()
  {
    InitializeComponent();
  }

  /// <summary>
  /// Both buttons close the dialog with Cancel, and nothing in this class reads the combo box
  /// selections back.
  /// </summary>
  private void RightButton_Click(object c,EventArgs s)
  {
    DialogResult=System.Windows.Forms.DialogResult.Cancel;
  }
  private void LeftButton_Click(object c,EventArgs s)
  {
    DialogResult=System.Windows.Forms.DialogResult.Cancel;
  }

  protected override void Dispose(bool disposing)
  {
    if(disposing&&components!=null)
      components.Dispose();
    base.Dispose(disposing);
  }

  private void InitializeComponent()
  {
    firstOptionBox=new System.Windows.Forms.ComboBox();
    secondOptionLabel=new System.Windows.Forms.Label();
    firstOptionLabel=new System.Windows.Forms.Label();
    secondOptionBox=new System.Windows.Forms.ComboBox();
    thirdOptionBox=new System.Windows.Forms.ComboBox();
    thirdOptionLabel=new System.Windows.Forms.Label();
    leftButton=new System.Windows.Forms.Button();
    rightButton=new System.Windows.Forms.Button();
    statusLabel=new System.Windows.Forms.Label();
    SuspendLayout();
    firstOptionBox.DropDownStyle=ComboBoxStyle.DropDownList;
    firstOptionBox.FormattingEnabled=true;
    firstOptionBox.Items.AddRange(new object[]{Localizer.cfy(""),Localizer.cfy(""),Localizer.cfy(""),Localizer.cfy(""),Localizer.cfy(""),Localizer.cfy(""),Localizer.cfy(""),Localizer.cfy(""),Localizer.cfy(""),Localizer.cfy("")});
    firstOptionBox.Location=new Point(89,12);
    firstOptionBox.Name=Localizer.cfy("");
    firstOptionBox.Size=new Size(121,21);
    firstOptionBox.TabIndex=8;
    secondOptionLabel.AutoSize=true;
    secondOptionLabel.Location=new Point(12,42);
    secondOptionLabel.Name=Localizer.cfy("");
    secondOptionLabel.Size=new Size(71,13);
    secondOptionLabel.TabIndex=13;
    secondOptionLabel.Text=Localizer.cfy("");
    firstOptionLabel.AutoSize=true;
    firstOptionLabel.Location=new Point(12,15);
    firstOptionLabel.Name=Localizer.cfy("");
    firstOptionLabel.Size=new Size(55,13);
    firstOptionLabel.TabIndex=9;
    firstOptionLabel.Text=Localizer.cfy("");
    secondOptionBox.DropDownStyle=ComboBoxStyle.DropDownList;
    secondOptionBox.FormattingEnabled=true;
    secondOptionBox.Items.AddRange(new object[]{Localizer.cfy(""),Localizer.cfy(""),Localizer.cfy(""),Localizer.cfy("")});
    secondOptionBox.Location=new Point(90,39);
    secondOptionBox.Name=Localizer.cfy("");
    secondOptionBox.Size=new Size(121,21);
    secondOptionBox.TabIndex=12;
    thirdOptionBox.DropDownStyle=ComboBoxStyle.DropDownList;
    thirdOptionBox.FormattingEnabled=true;
    thirdOptionBox.Items.AddRange(new object[]{Localizer.cfy(""),Localizer.cfy(""),Localizer.cfy(""),Localizer.cfy(""),Localizer.cfy(""),Localizer.cfy(""),Localizer.cfy(""),Localizer.cfy(""),Localizer.cfy("")});
    thirdOptionBox.Location=new Point(90,66);
    thirdOptionBox.Name=Localizer.cfy("");
    thirdOptionBox.Size=new Size(121,21);
    thirdOptionBox.TabIndex=10;
    thirdOptionLabel.AutoSize=true;
    thirdOptionLabel.Location=new Point(12,69);
    thirdOptionLabel.Name=Localizer.cfy("");
    thirdOptionLabel.Size=new Size(28,13);
    thirdOptionLabel.TabIndex=11;
    thirdOptionLabel.Text=Localizer.cfy("");
    leftButton.Location=new Point(15,95);
    leftButton.Name=Localizer.cfy("");
    leftButton.Size=new Size(68,26);
    leftButton.TabIndex=14;
    leftButton.Text=Localizer.cfy("");
    leftButton.UseVisualStyleBackColor=true;
    leftButton.Click+=new EventHandler(LeftButton_Click);
    rightButton.Location=new Point(142,95);
    rightButton.Name=Localizer.cfy("");
    rightButton.Size=new Size(68,26);
    rightButton.TabIndex=15;
    rightButton.Text=Localizer.cfy("");
    rightButton.UseVisualStyleBackColor=true;
    rightButton.Click+=new EventHandler(RightButton_Click);
    statusLabel.AutoSize=true;
    statusLabel.Location=new Point(12,95);
    statusLabel.Name=Localizer.cfy("");
    statusLabel.Size=new Size(0,13);
    statusLabel.TabIndex=17;
    AutoScaleDimensions=new SizeF(6f,13f);
    AutoScaleMode=AutoScaleMode.Font;
    ClientSize=new Size(224,131);
    Controls.Add(statusLabel);
    Controls.Add(rightButton);
    Controls.Add(leftButton);
    Controls.Add(firstOptionBox);
    Controls.Add(secondOptionLabel);
    Controls.Add(firstOptionLabel);
    Controls.Add(secondOptionBox);
    Controls.Add(thirdOptionBox);
    Controls.Add(thirdOptionLabel);
    FormBorderStyle=FormBorderStyle.FixedToolWindow;
    MaximizeBox=false;
    MinimizeBox=false;
    Name=Localizer.cfy("");
    SizeGripStyle=SizeGripStyle.Hide;
    StartPosition=FormStartPosition.CenterScreen;
    Text=Localizer.cfy("");
    ResumeLayout(false);
    PerformLayout();
  }
};

}
