using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using exartimata;

namespace MapEditor
{
    /// <summary>
    /// Two tables one above the other (HydrographForm.ResultsTree: global parameters and hyetographs, IDF table and parameters,
    /// hydrograph and rain of one return period).
    /// </summary>
    public class TableViewerForm : Form
    {
        public BasicTable FirstTable;
        public BasicTable SecondTable;
        private SplitContainer split;

        public TableViewerForm()
        {
            split = new SplitContainer();
            FirstTable = new BasicTable();
            SecondTable = new BasicTable();
            split.Dock = DockStyle.Fill;
            split.Orientation = Orientation.Horizontal;
            foreach (BasicTable table in new[] { FirstTable, SecondTable })
            {
                table.Dock = DockStyle.Fill;
                table.ReadOnly = true;
                table.AllowUserToAddRows = false;
                table.AllowUserToDeleteRows = false;
                table.BackgroundColor = Color.White;
                table.Presicion = Startup.Records.Count > 0 ? Startup.Records[Startup.RetryCount].Option : 12;
            }
            split.Panel1.Controls.Add(FirstTable);
            split.Panel2.Controls.Add(SecondTable);
            Controls.Add(split);
            ClientSize = new Size(640, 480);
            StartPosition = FormStartPosition.CenterParent;
        }
    }

    /// <summary>
    /// Return period, storm duration (h) and number of blocks for HydrographForm.GenerateHyetograph.
    /// </summary>
    public class ValueInputDialog : Form
    {
        public List<double> Values;
        public double SecondaryValue;
        public double InputValue;
        public int InputCount;
        private ComboBox valueBox = new ComboBox();
        private NumericUpDown durationBox = new NumericUpDown();
        private NumericUpDown countBox = new NumericUpDown();
        private Button okButton = new Button();
        private Button cancelButton = new Button();

        public ValueInputDialog()
        {
            valueBox.DropDownStyle = ComboBoxStyle.DropDownList;
            valueBox.SetBounds(12, 12, 120, 21);
            durationBox.DecimalPlaces = 2;
            durationBox.Maximum = 1000;
            durationBox.SetBounds(12, 40, 120, 21);
            countBox.Minimum = 1;
            countBox.Maximum = 1000;
            countBox.SetBounds(12, 68, 120, 21);
            okButton.SetBounds(12, 100, 58, 23);
            cancelButton.SetBounds(74, 100, 58, 23);
            okButton.DialogResult = DialogResult.OK;
            cancelButton.DialogResult = DialogResult.Cancel;
            okButton.Click += (c, s) =>
            {
                if (valueBox.SelectedIndex >= 0) SecondaryValue = Values[valueBox.SelectedIndex];
                InputValue = (double)durationBox.Value;
                InputCount = (int)countBox.Value;
            };
            Load += (c, s) => { if (Values != null) foreach (double v in Values) valueBox.Items.Add(v); if (valueBox.Items.Count > 0) valueBox.SelectedIndex = 0; };
            Controls.AddRange(new Control[] { valueBox, durationBox, countBox, okButton, cancelButton });
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new Size(146, 135);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
