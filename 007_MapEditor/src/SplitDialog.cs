/*
 * A modal dialog that gives each name in Names a percentage weight and returns the weights in
 * Values, in the same order. On load each name gets an equal share of 100 in a two-column list.
 * Selecting a row copies its weight into the edit box. Pressing Enter writes the edited value
 * back, rebuilds Values, refreshes the read-only total and moves the selection down. The Update
 * button reads every row into Values and closes with OK, so Names must be set before the form is
 * shown.
 */
#region using

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

#endregion

namespace MapEditor
{
    /// <summary>
    /// Control limits window class
    /// </summary>
    public class SplitDialog : System.Windows.Forms.Form
    {

        /// <summary>
        /// The variable names
        /// </summary>
        public List<string> Names;

        /// <summary>
        /// The weights
        /// </summary>
        public List<double> Values;
        private System.Windows.Forms.ListView listViewControlLimits;

        private System.Windows.Forms.ColumnHeader columnHeaderQuantity;
        private System.Windows.Forms.ColumnHeader columnHeaderWeigth;
        private System.Windows.Forms.Button buttonComputeControlLimits;
        /// <summary>
        /// Holds the weight of the selected row while it is edited; Enter commits it.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDownValueBeignEdited;

        
        /// <summary>
        /// Shows the sum of Values after each Enter; it is disabled, read-only and starts at 100.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDownTotalWeight;
        private System.Windows.Forms.Label labelTotalWeight;
        private System.Windows.Forms.Label labelNewControlLimit;

        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Control limits window constructor
        /// </summary>
        public SplitDialog()
        {
            InitializeComponent();
        }
        private void SplitDialog_Load(object sender, EventArgs e)
        {
            // A null Names throws at the Count check and lands in the catch, which returns Cancel.
            try
            {
                int i = 0;

                if (Names.Count > 0)
                {
                    // With four names each row gets 100 / 4 = 25, so the shares start out summing
                    // to 100.
                    double div = 100d / Names.Count;
                    foreach (string quantity in Names)
                    {
                        listViewControlLimits.Items.Add(quantity.ToString());
                        // The list starts with no rows, so Items[i] is the row just added and
                        // column 1 holds its weight text.
                        listViewControlLimits.Items[i].SubItems.Add(div.ToString());
                        i += 1;
                    }
                    // Selecting the first row raises SelectedIndexChanged, which loads its weight
                    // into the edit box.
                    listViewControlLimits.Items[0].Selected = true;
                }
                else
                {
                    MessageBox.Show("Add a variable.");
                    DialogResult = System.Windows.Forms.DialogResult.Cancel;
                }

            }
            catch
            {
                MessageBox.Show("In order to compute control limits, please SELECT variables.");
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
        }
        /// <summary>
        /// Values is rebuilt from the list text, one entry per name, with row i matched to
        /// Names[i].
        /// </summary>
        private void buttonComputeControlLimits_Click(object sender, EventArgs e)
        {
            try
            {
                Values = new List<double>();
                int i = 0;
                while (i < Names.Count)
                {
                    // If text fails to parse or there are fewer rows than names, the catch shows a
                    // message and the dialog stays open, with Values holding only the rows read so
                    // far.
                    Values.Add(Convert.ToDouble(listViewControlLimits.Items[i].SubItems[1].Text));
                    i += 1;
                }
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            catch
            {
                MessageBox.Show("Please, enter more than one variable.");
            }
        }
        private void listViewControlLimits_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewControlLimits.SelectedItems.Count > 0)
            {
                // The weight text of the selected row is converted to decimal and shown with two
                // decimal places.
                this.numericUpDownValueBeignEdited.Value = Convert.ToDecimal(listViewControlLimits.Items[listViewControlLimits.SelectedItems[0].Index].SubItems[1].Text);
            }
        }
        private void numericUpDownValueBeignEdited_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {                        
            // Only the Return key commits an edit. Other keys reach the control unchanged.
            if(e.KeyValue == (int)Keys.Return)
            {
                // With no row selected, SelectedItems[0] throws before anything changes, and the
                // empty catch ignores it.
                try
                {
                    listViewControlLimits.Items[listViewControlLimits.SelectedItems[0].Index].SubItems[1].Text = 
                        this.numericUpDownValueBeignEdited.Value.ToString();
                    Values = new List<double>();
                    int i = 0;
                    while (i < Names.Count)
                    {
                        Values.Add(Convert.ToDouble(listViewControlLimits.Items[i].SubItems[1].Text));
                        i += 1;
                    }
                    // The total is recomputed from every row, so after an edit it shows whether
                    // the weights still add up to 100.
                    this.numericUpDownTotalWeight.Value = (decimal)Values.Sum(); 
                    if (listViewControlLimits.SelectedItems[0].Index < listViewControlLimits.Items.Count)
                    {
                        listViewControlLimits.Items[listViewControlLimits.SelectedItems[0].Index + 1].Selected = true;
                    }
                }
                catch
                {
                }
            }
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Control limits window cleanup method
        /// </summary>
        /// <param name="disposing">The disposing</param>
        protected override void Dispose(bool disposing)
        {
            // As in the name dialog, components is never assigned, so only base.Dispose releases
            // the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Initializes the component
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("", System.Windows.Forms.HorizontalAlignment.Left);
            this.listViewControlLimits = new System.Windows.Forms.ListView();
            this.columnHeaderQuantity = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderWeigth = new System.Windows.Forms.ColumnHeader();
            this.buttonComputeControlLimits = new System.Windows.Forms.Button();
            this.numericUpDownValueBeignEdited = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownTotalWeight = new System.Windows.Forms.NumericUpDown();            
            this.labelTotalWeight = new System.Windows.Forms.Label();
            this.labelNewControlLimit = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownValueBeignEdited)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTotalWeight)).BeginInit();
            this.SuspendLayout();
            // 
            // listViewControlLimits
            // 
            this.listViewControlLimits.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listViewControlLimits.AllowColumnReorder = true;
            this.listViewControlLimits.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderQuantity,
            this.columnHeaderWeigth});
            this.listViewControlLimits.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewControlLimits.FullRowSelect = true;
            this.listViewControlLimits.GridLines = true;
            listViewGroup1.Header = "";
            listViewGroup1.Name = "";
            this.listViewControlLimits.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1});
            this.listViewControlLimits.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewControlLimits.HideSelection = false;
            this.listViewControlLimits.LabelEdit = true;
            this.listViewControlLimits.LabelWrap = false;
            this.listViewControlLimits.Location = new System.Drawing.Point(12, 12);
            this.listViewControlLimits.MultiSelect = false;
            this.listViewControlLimits.Name = "listViewControlLimits";
            this.listViewControlLimits.ShowGroups = false;
            this.listViewControlLimits.Size = new System.Drawing.Size(306, 157);
            this.listViewControlLimits.TabIndex = 27;
            this.listViewControlLimits.UseCompatibleStateImageBehavior = false;
            this.listViewControlLimits.View = System.Windows.Forms.View.Details;
            this.listViewControlLimits.SelectedIndexChanged += new System.EventHandler(this.listViewControlLimits_SelectedIndexChanged);
            // 
            // columnHeaderQuantity
            // 
            this.columnHeaderQuantity.Text = "Variable";
            this.columnHeaderQuantity.Width = 150;
            // 
            // columnHeaderWeigth
            // 
            this.columnHeaderWeigth.Text = "Weight(%)";
            this.columnHeaderWeigth.Width = 150;
            // 
            // buttonComputeControlLimits
            // 
            this.buttonComputeControlLimits.Location = new System.Drawing.Point(251, 196);
            this.buttonComputeControlLimits.Name = "buttonComputeControlLimits";
            this.buttonComputeControlLimits.Size = new System.Drawing.Size(75, 23);
            this.buttonComputeControlLimits.TabIndex = 28;
            this.buttonComputeControlLimits.Text = "Update";
            this.buttonComputeControlLimits.UseVisualStyleBackColor = true;
            this.buttonComputeControlLimits.Click += new System.EventHandler(this.buttonComputeControlLimits_Click);
            // 
            // numericUpDownValueBeignEdited
            // 
            this.numericUpDownValueBeignEdited.DecimalPlaces = 2;
            this.numericUpDownValueBeignEdited.Location = new System.Drawing.Point(91, 175);
            this.numericUpDownValueBeignEdited.Name = "numericUpDownValueBeignEdited";
            this.numericUpDownValueBeignEdited.Size = new System.Drawing.Size(86, 20);
            this.numericUpDownValueBeignEdited.TabIndex = 29;
            this.numericUpDownValueBeignEdited.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDownValueBeignEdited_KeyDown);
            // 
            // numericUpDownTotalWeight
            // 
            this.numericUpDownTotalWeight.DecimalPlaces = 2;
            this.numericUpDownTotalWeight.Enabled = false;
            this.numericUpDownTotalWeight.Location = new System.Drawing.Point(232, 175);
            this.numericUpDownTotalWeight.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.numericUpDownTotalWeight.Name = "numericUpDownTotalWeight";
            this.numericUpDownTotalWeight.ReadOnly = true;
            this.numericUpDownTotalWeight.Size = new System.Drawing.Size(86, 20);
            this.numericUpDownTotalWeight.TabIndex = 30;
            this.numericUpDownTotalWeight.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // labelTotalWeight
            // 
            this.labelTotalWeight.AutoSize = true;
            this.labelTotalWeight.Location = new System.Drawing.Point(183, 179);
            this.labelTotalWeight.Name = "labelTotalWeight";
            this.labelTotalWeight.Size = new System.Drawing.Size(31, 13);
            this.labelTotalWeight.TabIndex = 31;
            this.labelTotalWeight.Text = "Total";
            // 
            // labelNewControlLimit
            //
            this.labelNewControlLimit.AutoSize = true;
            this.labelNewControlLimit.Location = new System.Drawing.Point(40, 177);
            this.labelNewControlLimit.Name = "labelNewControlLimit";
            this.labelNewControlLimit.Size = new System.Drawing.Size(45, 13);
            this.labelNewControlLimit.TabIndex = 32;
            this.labelNewControlLimit.Text = "Weight";
            // 
            // SplitDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(330, 231);
            this.Controls.Add(this.labelNewControlLimit);
            this.Controls.Add(this.labelTotalWeight);
            this.Controls.Add(this.numericUpDownTotalWeight);
            this.Controls.Add(this.numericUpDownValueBeignEdited);
            this.Controls.Add(this.buttonComputeControlLimits);
            this.Controls.Add(this.listViewControlLimits);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Window57";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Control Limits";
            this.Load += new System.EventHandler(this.SplitDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownValueBeignEdited)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTotalWeight)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }




}
