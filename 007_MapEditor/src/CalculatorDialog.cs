/*
 * A dialog for the expected temperatures. The caller fills Rate, Days, BaseAmount and Preheat, and
 * OnFormLoad copies them into the controls. After that, the change handlers keep those fields in
 * step with the user's edits. Changing either entry temperature sends both values to
 * Startup.Tracker.GetData, whose temperature becomes the maximum exhaust shown and, divided by
 * BaseAmount, the preheat. Editing the preheat recomputes the maximum as BaseAmount times preheat.
 * Assume stores the preheat and sets DialogResult to OK, after which the caller reads Preheat or
 * Coefficient.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace MapEditor
{
    /// <summary>Provides a form with which to specify expected temperatures.
    /// </summary>
    public class CalculatorDialog : Form
    {
        private SplitContainer splitContainer;
        private Button legendButton;
        /// <summary>
        /// Entry air temperature, 0 to 200 with four decimals; its value is kept in Rate.
        /// </summary>
        private NumericUpDown airTemperatureInput;
        private Button assumeButton;
        private Label airTemperatureLabel;
        private Label biomassTemperatureLabel;
        /// <summary>
        /// Editable preheat ratio between 0 and 5 in steps of 0.005; its value is kept in Preheat.
        /// </summary>
        private NumericUpDown preheatInput;
        /// <summary>
        /// Entry biomass temperature, 0 to 365 with four decimals; its value is kept in Days.
        /// </summary>
        private NumericUpDown biomassTemperatureInput;
        private Label preheatLabel;
        private PictureBox legendPicture;
        private TextBox notesTextBox;
        private Label statusLabel;
        private Label maximumExhaustLabel;
        /// <summary>
        /// Disabled display of BaseAmount times Preheat, limited to 0 through 1000.
        /// </summary>
        private NumericUpDown maximumExhaustInput;
        private Label exhaustTemperatureLabel;
        /// <summary>
        /// Disabled display of BaseAmount, limited to 0 through 1000.
        /// </summary>
        private NumericUpDown exhaustTemperatureInput;

        /// <summary>Provides buffers for the expected temperatures.</summary>
        public double Rate=50, Days=50, BaseAmount=50, Preheat=50;
        /// <summary>
        /// Another name for Preheat; reading or writing either one touches the same field.
        /// </summary>
        public double Coefficient { get { return Preheat; } set { Preheat = value; } }

        /// <summary>
        /// Stays false until OnFormLoad has filled every control, so the ValueChanged handlers
        /// ignore the events raised by those assignments.
        /// </summary>
        public bool IsLoaded=false;

        /// <summary>Provides a container for the form components.</summary>
        private IContainer components=null;

        /// <summary>Creates a new form for specifying the expected temperatures.</summary>
        public CalculatorDialog()
        {
            InitializeComponent();
        }

        /// <summary>Approves the choice, closing the window.</summary>
        /// <param name="sender">Triggering object.</param>
        /// <param name="e">Triggering event.</param>
        private void OnAssumeClick(object sender, EventArgs e)
        {
            try
            {
                // Only the preheat is copied here; the change handlers already write Rate and Days
                // as the user edits.
                Preheat = (double) preheatInput.Value;
                // With the form shown by ShowDialog, setting DialogResult closes it and returns OK
                // to the caller.
                this.DialogResult = DialogResult.OK;
            }
            catch
            {
                MessageBox.Show(Localizer.Translate("The specified temperatures could not be recorded because of an error."));
            }
        }

        /// <summary>Prepares the form when it is displayed.</summary>
        /// <param name="sender">Triggering object.</param>
        /// <param name="e">Triggering event.</param>
        private void OnFormLoad(object sender, EventArgs e)
        {
            try
            {
                // A value outside a control's Minimum to Maximum range makes the Value setter
                // throw, which falls into the catch below and cancels the dialog.
                this.airTemperatureInput.Value = (decimal)this.Rate;
                this.biomassTemperatureInput.Value = (decimal)this.Days;
                this.exhaustTemperatureInput.Value = (decimal)this.BaseAmount;
                // The same product OnPreheatChanged computes, e.g. BaseAmount 20 and Preheat 4
                // give 80.
                double maximum = this.BaseAmount * this.Preheat;
                this.maximumExhaustInput.Value = (decimal)maximum;
                this.preheatInput.Value = (decimal)this.Preheat;
                // Set last so that the assignments above, which can raise ValueChanged, do not run
                // the recalculation handlers.
                this.IsLoaded = true;
            }
            catch
            {
                MessageBox.Show(Localizer.Translate("An error occurred and the window must be closed."));
                // Cancelling during Load closes the dialog without keeping any value.
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>Adjusts the maximum permissible temperature based on the fuel quality.</summary>
        /// <param name="sender">Triggering object.</param>
        /// <param name="e">Triggering event.</param>
        private void OnBiomassTemperatureChanged(object sender, EventArgs e)
        {
            try
            {
                // Skips the events raised while OnFormLoad is still filling the controls.
                if (this.IsLoaded == true)
                {
                    // Both inputs are read whichever one changed, so Days and Rate always match
                    // the controls.
                    this.Days = (double)this.biomassTemperatureInput.Value;
                    this.Rate = (double)this.airTemperatureInput.Value;
                    // Item1 is the temperature used below, and Item2 tells whether it came wholly
                    // from interpolation, which chooses the status text.
                    System.Tuple<double, bool> result = Startup.Tracker.GetData(this.Days, this.Rate);
                    double temperature = result.Item1;
                    bool interpolated = result.Item2;
                    if (interpolated)
                        this.statusLabel.Text = Localizer.Translate("All the adiabatic flame temperatures could be interpolated from the preprocessed data.");
                    else
                        this.statusLabel.Text = Localizer.Translate("A mixture of interpolated and calculated adiabatic flame temperatures was used.");
                    // The inverse of OnPreheatChanged: a temperature of 80 with BaseAmount 20
                    // gives Preheat 4. A BaseAmount of zero gives infinity, and the decimal cast
                    // below then throws into the catch.
                    this.Preheat=temperature /this.BaseAmount ;
                    this.maximumExhaustInput.Value= (decimal) temperature ;
                    // This raises OnPreheatChanged, which writes BaseAmount times Preheat back to
                    // the maximum, the same value just stored.
                    this.preheatInput.Value = (decimal)this.Preheat;
                }
            }
            catch
            {
                MessageBox.Show(Localizer.Translate("An error occurred while processing the adiabatic flame temperatures."));
            }
        }

        /// <summary>Adjusts the maximum permissible temperature based on the fuel quality.</summary>
        /// <param name="sender">Triggering object.</param>
        /// <param name="e">Triggering event.</param>
        private void OnAirTemperatureChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.IsLoaded == true)
                {
                    // Same steps as OnBiomassTemperatureChanged; keep the two handlers alike when
                    // changing either one.
                    this.Days = (double)this.biomassTemperatureInput.Value;
                    this.Rate = (double)this.airTemperatureInput.Value;
                    System.Tuple<double, bool> result = Startup.Tracker.GetData(this.Days, this.Rate);
                    double temperature = result.Item1;
                    bool interpolated = result.Item2;
                    if (interpolated)
                        this.statusLabel.Text = Localizer.Translate("All the adiabatic flame temperatures could be interpolated from the preprocessed data.");
                    else
                        this.statusLabel.Text = Localizer.Translate("A mixture of interpolated and calculated adiabatic flame temperatures was used.");
                    this.Preheat = temperature / this.BaseAmount;
                    this.maximumExhaustInput.Value = (decimal)temperature;
                    this.preheatInput.Value = (decimal)this.Preheat;
                }
            }
            catch
            {
                MessageBox.Show(Localizer.Translate("An error occurred while processing the adiabatic flame temperatures."));
            }
        }

        /// <summary>Shows the legend.</summary>
        /// <param name="sender">Triggering object.</param>
        /// <param name="e">Triggering event.</param>
        private void OnLegendClick(object sender, EventArgs e)
        {
            try
            {
                // Expanding widens the form to 940 and puts the splitter at 365. Collapsing
                // returns the form to 375 wide, and the button arrow flips each way.
                if (this.splitContainer.Panel2Collapsed == true)
                {
                    this.splitContainer.Panel2Collapsed = false;
                    this.Width = 940;
                    this.splitContainer.SplitterDistance = 365;
                    this.legendButton.Text = Localizer.Translate("<");
                    // Re-centres, because changing Width alone leaves the left edge where it was.
                    this.CenterToScreen();
                }
                else
                {
                    this.splitContainer.Panel2Collapsed = true;
                    this.Width = 375;
                    this.legendButton.Text = Localizer.Translate(">");
                    this.CenterToScreen();
                }
            }
            catch
            {
                MessageBox.Show(Localizer.Translate("Failed to process request."));
            }
        }

        /// <summary>Adjusts the maximum permissible temperature based on the preheat.</summary>
        /// <param name="sender">Triggering object.</param>
        /// <param name="e">Triggering event.</param>
        private void OnPreheatChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.IsLoaded == true)
                {
                    this.Preheat = (double)this.preheatInput.Value;
                    // For example, 20 times 4.5 gives 90; a product above 1000 throws and shows
                    // the message below.
                    this.maximumExhaustInput.Value = (decimal)(this.BaseAmount * this.Preheat);
                }
            }
            catch
            {
                MessageBox.Show(Localizer.Translate("An error occured while processing the recuperator exhaust temperature."));
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Frees the component container only on an explicit Dispose, not on the finalizer
            // path.
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>Initializes the form components for user interaction.</summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalculatorDialog));
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.exhaustTemperatureLabel = new System.Windows.Forms.Label();
            this.exhaustTemperatureInput = new System.Windows.Forms.NumericUpDown();
            this.maximumExhaustLabel = new System.Windows.Forms.Label();
            this.maximumExhaustInput = new System.Windows.Forms.NumericUpDown();
            this.statusLabel = new System.Windows.Forms.Label();
            this.notesTextBox = new System.Windows.Forms.TextBox();
            this.legendButton = new System.Windows.Forms.Button();
            this.airTemperatureInput = new System.Windows.Forms.NumericUpDown();
            this.assumeButton = new System.Windows.Forms.Button();
            this.airTemperatureLabel = new System.Windows.Forms.Label();
            this.biomassTemperatureLabel = new System.Windows.Forms.Label();
            this.preheatInput = new System.Windows.Forms.NumericUpDown();
            this.biomassTemperatureInput = new System.Windows.Forms.NumericUpDown();
            this.preheatLabel = new System.Windows.Forms.Label();
            this.legendPicture = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exhaustTemperatureInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximumExhaustInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.airTemperatureInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.preheatInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.biomassTemperatureInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.legendPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.IsSplitterFixed = true;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = Localizer.Translate("aru");
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.exhaustTemperatureLabel);
            this.splitContainer.Panel1.Controls.Add(this.exhaustTemperatureInput);
            this.splitContainer.Panel1.Controls.Add(this.maximumExhaustLabel);
            this.splitContainer.Panel1.Controls.Add(this.maximumExhaustInput);
            this.splitContainer.Panel1.Controls.Add(this.statusLabel);
            this.splitContainer.Panel1.Controls.Add(this.notesTextBox);
            this.splitContainer.Panel1.Controls.Add(this.legendButton);
            this.splitContainer.Panel1.Controls.Add(this.airTemperatureInput);
            this.splitContainer.Panel1.Controls.Add(this.assumeButton);
            this.splitContainer.Panel1.Controls.Add(this.airTemperatureLabel);
            this.splitContainer.Panel1.Controls.Add(this.biomassTemperatureLabel);
            this.splitContainer.Panel1.Controls.Add(this.preheatInput);
            this.splitContainer.Panel1.Controls.Add(this.biomassTemperatureInput);
            this.splitContainer.Panel1.Controls.Add(this.preheatLabel);
            this.splitContainer.Panel1MinSize = 320;
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.legendPicture);
            this.splitContainer.Panel2Collapsed = true;
            this.splitContainer.Size = new System.Drawing.Size(360, 420);
            this.splitContainer.SplitterDistance = 335;
            this.splitContainer.SplitterWidth = 1;
            this.splitContainer.TabIndex = 8;
            // 
            // exhaustTemperatureLabel
            // 
            this.exhaustTemperatureLabel.AutoSize = true;
            this.exhaustTemperatureLabel.Location = new System.Drawing.Point(10, 63);
            this.exhaustTemperatureLabel.Name = Localizer.Translate("asi");
            this.exhaustTemperatureLabel.Size = new System.Drawing.Size(221, 13);
            this.exhaustTemperatureLabel.TabIndex = 13;
            this.exhaustTemperatureLabel.Text = Localizer.Translate("Exhaust temperature from the recuperator:");
            // 
            // exhaustTemperatureInput
            // 
            this.exhaustTemperatureInput.DecimalPlaces = 4;
            this.exhaustTemperatureInput.Enabled = false;
            this.exhaustTemperatureInput.Location = new System.Drawing.Point(252, 61);
            this.exhaustTemperatureInput.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.exhaustTemperatureInput.Name = Localizer.Translate("asj");
            this.exhaustTemperatureInput.Size = new System.Drawing.Size(94, 20);
            this.exhaustTemperatureInput.TabIndex = 3;
            this.exhaustTemperatureInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.exhaustTemperatureInput.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // maximumExhaustLabel
            // 
            this.maximumExhaustLabel.AutoSize = true;
            this.maximumExhaustLabel.Location = new System.Drawing.Point(10, 90);
            this.maximumExhaustLabel.Name = Localizer.Translate("asg");
            this.maximumExhaustLabel.Size = new System.Drawing.Size(215, 13);
            this.maximumExhaustLabel.TabIndex = 11;
            this.maximumExhaustLabel.Text = Localizer.Translate("Theoretical maximum recuperator exhaust:");
            // 
            // maximumExhaustInput
            // 
            this.maximumExhaustInput.DecimalPlaces = 4;
            this.maximumExhaustInput.Enabled = false;
            this.maximumExhaustInput.Location = new System.Drawing.Point(252, 86);
            this.maximumExhaustInput.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.maximumExhaustInput.Name = Localizer.Translate("ash");
            this.maximumExhaustInput.Size = new System.Drawing.Size(94, 20);
            this.maximumExhaustInput.TabIndex = 4;
            this.maximumExhaustInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.maximumExhaustInput.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = true;
            this.statusLabel.Location = new System.Drawing.Point(18, 144);
            this.statusLabel.Name = Localizer.Translate("asf");
            this.statusLabel.Size = new System.Drawing.Size(0, 13);
            this.statusLabel.TabIndex = 10;
            // 
            // notesTextBox
            // 
            this.notesTextBox.BackColor = System.Drawing.Color.White;
            this.notesTextBox.Enabled = false;
            this.notesTextBox.Font = new System.Drawing.Font(Localizer.Translate("Tahoma"), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.notesTextBox.ForeColor = System.Drawing.Color.Black;
            this.notesTextBox.Location = new System.Drawing.Point(14, 168);
            this.notesTextBox.Multiline = true;
            this.notesTextBox.Name = Localizer.Translate("ase");
            this.notesTextBox.ReadOnly = true;
            this.notesTextBox.Size = new System.Drawing.Size(336, 139);
            this.notesTextBox.TabIndex = 9;
            this.notesTextBox.Text = resources.GetString(Localizer.Translate("ase.Text"));
            this.notesTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // legendButton
            // 
            this.legendButton.AutoEllipsis = true;
            this.legendButton.Location = new System.Drawing.Point(314, 140);
            this.legendButton.Name = Localizer.Translate("arv");
            this.legendButton.Size = new System.Drawing.Size(33, 23);
            this.legendButton.TabIndex = 7;
            this.legendButton.Text = Localizer.Translate(">");
            this.legendButton.UseVisualStyleBackColor = true;
            this.legendButton.Click += new System.EventHandler(this.OnLegendClick);
            // 
            // airTemperatureInput
            // 
            this.airTemperatureInput.DecimalPlaces = 4;
            this.airTemperatureInput.Location = new System.Drawing.Point(252, 12);
            this.airTemperatureInput.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.airTemperatureInput.Name = Localizer.Translate("arw");
            this.airTemperatureInput.Size = new System.Drawing.Size(94, 20);
            this.airTemperatureInput.TabIndex = 1;
            this.airTemperatureInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.airTemperatureInput.ValueChanged += new System.EventHandler(this.OnAirTemperatureChanged);
            // 
            // assumeButton
            // 
            this.assumeButton.Location = new System.Drawing.Point(227, 140);
            this.assumeButton.Name = Localizer.Translate("arx");
            this.assumeButton.Size = new System.Drawing.Size(75, 23);
            this.assumeButton.TabIndex = 6;
            this.assumeButton.Text = Localizer.Translate("Assume");
            this.assumeButton.UseVisualStyleBackColor = true;
            this.assumeButton.Click += new System.EventHandler(this.OnAssumeClick);
            // 
            // airTemperatureLabel
            // 
            this.airTemperatureLabel.AutoSize = true;
            this.airTemperatureLabel.Location = new System.Drawing.Point(10, 14);
            this.airTemperatureLabel.Name = Localizer.Translate("ary");
            this.airTemperatureLabel.Size = new System.Drawing.Size(202, 13);
            this.airTemperatureLabel.TabIndex = 0;
            this.airTemperatureLabel.Text = Localizer.Translate("Expected air temperature upon entry:");
            // 
            // biomassTemperatureLabel
            // 
            this.biomassTemperatureLabel.AutoSize = true;
            this.biomassTemperatureLabel.Location = new System.Drawing.Point(10, 38);
            this.biomassTemperatureLabel.Name = Localizer.Translate("arz");
            this.biomassTemperatureLabel.Size = new System.Drawing.Size(229, 13);
            this.biomassTemperatureLabel.TabIndex = 2;
            this.biomassTemperatureLabel.Text = Localizer.Translate("Expected biomass temperature upon entry:");
            // 
            // preheatInput
            // 
            this.preheatInput.DecimalPlaces = 7;
            this.preheatInput.Increment = new decimal(new int[] {
            5,
            0,
            0,
            196608});
            this.preheatInput.Location = new System.Drawing.Point(252, 111);
            this.preheatInput.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.preheatInput.Name = Localizer.Translate("asa");
            this.preheatInput.Size = new System.Drawing.Size(95, 20);
            this.preheatInput.TabIndex = 5;
            this.preheatInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.preheatInput.ValueChanged += new System.EventHandler(this.OnPreheatChanged);
            // 
            // biomassTemperatureInput
            // 
            this.biomassTemperatureInput.DecimalPlaces = 4;
            this.biomassTemperatureInput.Location = new System.Drawing.Point(252, 36);
            this.biomassTemperatureInput.Maximum = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.biomassTemperatureInput.Name = Localizer.Translate("asb");
            this.biomassTemperatureInput.Size = new System.Drawing.Size(94, 20);
            this.biomassTemperatureInput.TabIndex = 2;
            this.biomassTemperatureInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.biomassTemperatureInput.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.biomassTemperatureInput.ValueChanged += new System.EventHandler(this.OnBiomassTemperatureChanged);
            // 
            // preheatLabel
            // 
            this.preheatLabel.AutoSize = true;
            this.preheatLabel.Location = new System.Drawing.Point(12, 116);
            this.preheatLabel.Name = Localizer.Translate("asc");
            this.preheatLabel.Size = new System.Drawing.Size(60, 13);
            this.preheatLabel.TabIndex = 4;
            this.preheatLabel.Text = Localizer.Translate("Preheat (°C):");
            // 
            // legendPicture
            // 
            this.legendPicture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.legendPicture.Image = ((System.Drawing.Image)(resources.GetObject(Localizer.Translate("asd.Image"))));
            this.legendPicture.Location = new System.Drawing.Point(0, 0);
            this.legendPicture.Name = Localizer.Translate("asd");
            this.legendPicture.Size = new System.Drawing.Size(94, 98);
            this.legendPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.legendPicture.TabIndex = 0;
            this.legendPicture.TabStop = false;
            // 
            // CalculatorDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(359, 420);
            this.Controls.Add(this.splitContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = Localizer.Translate("am");
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = Localizer.Translate("Expected Temperatures");
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel1.PerformLayout();
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.exhaustTemperatureInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maximumExhaustInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.airTemperatureInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.preheatInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.biomassTemperatureInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.legendPicture)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
