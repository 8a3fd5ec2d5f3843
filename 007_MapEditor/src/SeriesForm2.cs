/*
 * Lists stations from Series with their crop-soil coefficient from SeriesValues, and shows the
 * selected station's data so the coefficient can be edited, either directly or by recomputing it
 * from sun hours and mean temperature. Series and SeriesValues are parallel lists that share an
 * index, and the caller must fill both before showing the form. eventsEnabled stops the
 * ValueChanged handlers from reacting to values the code sets itself. An edited coefficient sits
 * in factorValue until Recalcular writes it into SeriesValues and rebuilds the list; Aceptar only
 * returns OK.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MathLib;
using Brisato;
using System.Collections.Generic;

namespace MapEditor
{
    public class SeriesForm2 : Form
    {
        /// <summary>
        /// These four start at 50. The sun-hours handler overwrites the first two from the
        /// up-downs, and factorValue holds the coefficient waiting to be committed.
        /// </summary>
        public double mediaPreValue = 50;
        public double conversionRate = 50;
        public double baseValue = 50;
        public double factorValue = 50;
        public List<Brisato.Serie> Series;
        public List<double> SeriesValues;
        public List<bool> SeriesFlags;
        public Brisato.Serie SelectedSeries;
        /// <summary>
        /// -1 means no row is selected, so Recalcular does nothing. ReloadStations resets it to
        /// this value.
        /// </summary>
        private int selectedIndex = -1;
        /// <summary>
        /// While false, both ValueChanged handlers do nothing. Code that writes several up-downs
        /// clears it first, so one write does not trigger another recompute.
        /// </summary>
        private bool eventsEnabled;
        private GroupBox stationsGroupBox;
        private GroupBox selectedStationGroupBox;
        private Label evaporatedLabel;
        private NumericUpDown evaporatedUpDown;
        private Label addedLabel;
        private NumericUpDown addedUpDown;
        private NumericUpDown temperatureUpDown;
        private Label temperatureLabel;
        private Label sunHoursLabel;
        private NumericUpDown coefficientUpDown;
        private NumericUpDown sunHoursUpDown;
        private Label cropLabel;
        private ListView stationsListView;
        private ColumnHeader nameColumn;
        private ColumnHeader coefficientColumn;
        private SplitContainer splitContainer;
        private TextBox infoTextBox;
        private Button toggleButton;
        private Button acceptButton;
        private PictureBox imagePictureBox;
        private ColumnHeader codeColumn;
        private Label warningLabel;
        private Button recalculateButton;

        public SeriesForm2()
        {
            eventsEnabled = false;
            InitializeComponent();
        }

        /// <summary>
        /// Shows the picture panel by widening the form to 940, or collapses it back to 375. The
        /// button arrow points the way the next click will move.
        /// </summary>
        private void ToggleButton_Click(object sender, EventArgs e)
        {
            try
            {
                bool collapsed = splitContainer.Panel2Collapsed;
                if (collapsed)
                {
                    splitContainer.Panel2Collapsed = false;
                    Width = 940;
                    splitContainer.SplitterDistance = 355;
                    toggleButton.Text = "<";
                    CenterToScreen();
                }
                else
                {
                    splitContainer.Panel2Collapsed = true;
                    Width = 375;
                    toggleButton.Text = ">";
                    CenterToScreen();
                }
            }
            catch
            {
                MessageBox.Show("Ocurrió un error al mostrar la donación. ");
            }
        }

        /// <summary>
        /// Adds one row per station: code, name, and the coefficient at the same index. A
        /// SeriesValues list shorter than Series throws, and the catch cancels the form. Setting
        /// DialogResult during Load closes the modal form.
        /// </summary>
        private void SeriesForm2_Load(object sender, EventArgs e)
        {
            try
            {
                stationsListView.Items.Clear();
                if (Series != null && Series.Count > 0)
                {
                    int i = 0;
                    foreach (var est in Series)
                    {
                        stationsListView.Items.Add(est.estacion.Codigo);
                        stationsListView.Items[i].SubItems.Add(est.Name);
                        stationsListView.Items[i].SubItems.Add(SeriesValues[i].ToString());
                        i++;
                    }
                    eventsEnabled = true;
                }
                else
                {
                    MessageBox.Show("Las estaciones no han sido cargadas en el formulario. \n\t NOTIFIQUE ESTE ERROR.");
                    DialogResult = DialogResult.Cancel;
                }
            }
            catch
            {
                MessageBox.Show("Existen problemas en el formulario. \n\t NOTIFIQUE ESTE ERROR.");
                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Loads the focused row into the up-downs. Each value must lie within its control's range:
        /// temperature 0–200, sun hours 0–365, totals 0–1000, coefficient 0–5. The added total is
        /// the Datos entry times the coefficient: 80 × 0.75 gives 60.
        /// </summary>
        private void StationsListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stationsListView.SelectedItems.Count <= 0) return;
            eventsEnabled = false;
            selectedIndex = stationsListView.FocusedItem.Index;
            SelectedSeries = Series[selectedIndex];
            temperatureUpDown.Value = (decimal)SelectedSeries.NMediaPre;
            sunHoursUpDown.Value = (decimal)SelectedSeries.estacion.ntconv;
            // GetIndex picks which Datos entry is used as the evaporated total.
            int i = Estadistica.GetIndex(SelectedSeries.Fechas.ToArray(), 2);
            evaporatedUpDown.Value = (decimal)SelectedSeries.Datos[i];
            coefficientUpDown.Value = (decimal)SeriesValues[selectedIndex];
            factorValue = SeriesValues[selectedIndex];
            addedUpDown.Value = (decimal)(SelectedSeries.Datos[i] * SeriesValues[selectedIndex]);

            eventsEnabled = true;
        }

        /// <summary>
        /// Sends sun hours and temperature to the calculator, which returns a value and a flag. A
        /// false flag marks the value as calculated. The coefficient is derived as value divided by
        /// evaporated: 60 / 80 gives 0.75. An evaporated total of 0 makes the decimal cast fail,
        /// which ends in the catch message.
        /// </summary>
        private void SunHoursUpDown_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (eventsEnabled)
                {
                    eventsEnabled = false;
                    conversionRate = (double)sunHoursUpDown.Value;
                    mediaPreValue = (double)temperatureUpDown.Value;

                    var data = Startup.SeriesCalculator.GetData(conversionRate, mediaPreValue);
                    var value = data.Item1;

                    if (!data.Item2)
                        warningLabel.Text = "Este dato es calculado";
                    else
                        warningLabel.Text = "";

                    factorValue = value / (double)evaporatedUpDown.Value;

                    addedUpDown.Value = (decimal)value;
                    coefficientUpDown.Value = (decimal)factorValue;

                    eventsEnabled = true;
                }
            }
            catch
            {
                MessageBox.Show("Ocurrió un error actualizando la información de la estación. \n\t NOTIFIQUE ESTE ERROR.");
            }
        }

        /// <summary>
        /// Recomputes only the added total, as evaporated × coefficient. Events stay enabled
        /// because addedUpDown has no handler. SeriesValues does not change until Recalcular.
        /// </summary>
        private void CoefficientUpDown_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (eventsEnabled)
                {
                    factorValue = (double)coefficientUpDown.Value;
                    addedUpDown.Value = (decimal)((double)evaporatedUpDown.Value * factorValue);
                }
            }
            catch
            {
                MessageBox.Show("Ocurrió un error actualizando la información de la estación. \n\t NOTIFIQUE ESTE ERROR.");
            }
        }

        /// <summary>
        /// Commits the pending coefficient to the selected station. The reload clears the
        /// selection, so the next edit needs a new row click.
        /// </summary>
        private void RecalculateButton_Click(object sender, EventArgs e)
        {
            if (selectedIndex < 0) return;
            SeriesValues[selectedIndex] = factorValue;
            ReloadStations();
        }

        /// <summary>
        /// Builds the same rows as Load but has no try/catch, so a short SeriesValues list throws
        /// to the caller.
        /// </summary>
        private void ReloadStations()
        {
            eventsEnabled = false;
            stationsListView.Items.Clear();
            selectedIndex = -1;

            if (Series != null && Series.Count > 0)
            {
                int i = 0;
                foreach (var est in Series)
                {
                    stationsListView.Items.Add(est.estacion.Codigo);
                    stationsListView.Items[i].SubItems.Add(est.Name);
                    stationsListView.Items[i].SubItems.Add(SeriesValues[i].ToString());
                    i++;
                }
                eventsEnabled = true;
            }
            else
            {
                MessageBox.Show("Las estaciones no han sido cargadas en el formulario. \n\t NOTIFIQUE ESTE ERROR.");
                DialogResult = DialogResult.Cancel;
            }
        }

        private void AcceptButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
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

        /// <summary>
        /// Coefficient steps are 5 at scale 3 (0.005), shown with seven decimals. The evaporated,
        /// added and temperature boxes are disabled. Panel2, which holds the picture, starts
        /// collapsed to match the "&gt;" text on the toggle button.
        /// </summary>
        private void InitializeComponent()
        {
            var listViewGroup = new System.Windows.Forms.ListViewGroup("Estaciones cargadas:", System.Windows.Forms.HorizontalAlignment.Left);
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(SeriesForm2));
            this.stationsGroupBox = new System.Windows.Forms.GroupBox();
            this.stationsListView = new System.Windows.Forms.ListView();
            this.codeColumn = new System.Windows.Forms.ColumnHeader();
            this.nameColumn = new System.Windows.Forms.ColumnHeader();
            this.coefficientColumn = new System.Windows.Forms.ColumnHeader();
            this.selectedStationGroupBox = new System.Windows.Forms.GroupBox();
            this.evaporatedLabel = new System.Windows.Forms.Label();
            this.evaporatedUpDown = new System.Windows.Forms.NumericUpDown();
            this.addedLabel = new System.Windows.Forms.Label();
            this.addedUpDown = new System.Windows.Forms.NumericUpDown();
            this.temperatureUpDown = new System.Windows.Forms.NumericUpDown();
            this.temperatureLabel = new System.Windows.Forms.Label();
            this.sunHoursLabel = new System.Windows.Forms.Label();
            this.coefficientUpDown = new System.Windows.Forms.NumericUpDown();
            this.sunHoursUpDown = new System.Windows.Forms.NumericUpDown();
            this.cropLabel = new System.Windows.Forms.Label();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.infoTextBox = new System.Windows.Forms.TextBox();
            this.toggleButton = new System.Windows.Forms.Button();
            this.acceptButton = new System.Windows.Forms.Button();
            this.imagePictureBox = new System.Windows.Forms.PictureBox();
            this.warningLabel = new System.Windows.Forms.Label();
            this.recalculateButton = new System.Windows.Forms.Button();
            this.stationsGroupBox.SuspendLayout();
            this.selectedStationGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.evaporatedUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addedUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.temperatureUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.coefficientUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sunHoursUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imagePictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // stationsGroupBox
            // 
            this.stationsGroupBox.Controls.Add(this.stationsListView);
            this.stationsGroupBox.Location = new System.Drawing.Point(4, 4);
            this.stationsGroupBox.Name = "stationsGroupBox";
            this.stationsGroupBox.Size = new System.Drawing.Size(348, 161);
            this.stationsGroupBox.TabIndex = 0;
            this.stationsGroupBox.TabStop = false;
            this.stationsGroupBox.Text = "Estaciones con estimación de evapotranspiración: ";
            // 
            // stationsListView
            // 
            this.stationsListView.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.stationsListView.AllowColumnReorder = true;
            this.stationsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.codeColumn,
            this.nameColumn,
            this.coefficientColumn});
            this.stationsListView.Font = new System.Drawing.Font("Arial", 6.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.stationsListView.FullRowSelect = true;
            this.stationsListView.GridLines = true;
            listViewGroup.Header = "ListViewGroup";
            listViewGroup.Name = "";
            this.stationsListView.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup});
            this.stationsListView.HideSelection = false;
            this.stationsListView.LabelWrap = false;
            this.stationsListView.Location = new System.Drawing.Point(14, 18);
            this.stationsListView.MultiSelect = false;
            this.stationsListView.Name = "stationsListView";
            this.stationsListView.ShowGroups = false;
            this.stationsListView.Size = new System.Drawing.Size(321, 136);
            this.stationsListView.TabIndex = 27;
            this.stationsListView.UseCompatibleStateImageBehavior = false;
            this.stationsListView.View = System.Windows.Forms.View.Details;
            this.stationsListView.SelectedIndexChanged += new System.EventHandler(this.StationsListView_SelectedIndexChanged);
            // 
            // codeColumn
            // 
            this.codeColumn.Text = "Código";
            this.codeColumn.Width = 82;
            // 
            // nameColumn
            // 
            this.nameColumn.Text = "Nombre";
            this.nameColumn.Width = 135;
            // 
            // coefficientColumn
            // 
            this.coefficientColumn.Text = "Coeficiente cultivo - suelo";
            this.coefficientColumn.Width = 100;
            // 
            // selectedStationGroupBox
            // 
            this.selectedStationGroupBox.Controls.Add(this.warningLabel);
            this.selectedStationGroupBox.Controls.Add(this.recalculateButton);
            this.selectedStationGroupBox.Controls.Add(this.evaporatedLabel);
            this.selectedStationGroupBox.Controls.Add(this.toggleButton);
            this.selectedStationGroupBox.Controls.Add(this.evaporatedUpDown);
            this.selectedStationGroupBox.Controls.Add(this.addedLabel);
            this.selectedStationGroupBox.Controls.Add(this.addedUpDown);
            this.selectedStationGroupBox.Controls.Add(this.temperatureUpDown);
            this.selectedStationGroupBox.Controls.Add(this.temperatureLabel);
            this.selectedStationGroupBox.Controls.Add(this.sunHoursLabel);
            this.selectedStationGroupBox.Controls.Add(this.coefficientUpDown);
            this.selectedStationGroupBox.Controls.Add(this.sunHoursUpDown);
            this.selectedStationGroupBox.Controls.Add(this.cropLabel);
            this.selectedStationGroupBox.Location = new System.Drawing.Point(4, 164);
            this.selectedStationGroupBox.Name = "selectedStationGroupBox";
            this.selectedStationGroupBox.Size = new System.Drawing.Size(348, 155);
            this.selectedStationGroupBox.TabIndex = 1;
            this.selectedStationGroupBox.TabStop = false;
            this.selectedStationGroupBox.Text = "Estación seleccionada: ";
            // 
            // evaporatedLabel
            // 
            this.evaporatedLabel.AutoSize = true;
            this.evaporatedLabel.Location = new System.Drawing.Point(3, 65);
            this.evaporatedLabel.Name = "evaporatedLabel";
            this.evaporatedLabel.Size = new System.Drawing.Size(188, 12);
            this.evaporatedLabel.TabIndex = 23;
            this.evaporatedLabel.Text = "Total evaporado por la estación mensual (mm): ";
            // 
            // evaporatedUpDown
            // 
            this.evaporatedUpDown.DecimalPlaces = 4;
            this.evaporatedUpDown.Enabled = false;
            this.evaporatedUpDown.Location = new System.Drawing.Point(245, 63);
            this.evaporatedUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.evaporatedUpDown.Name = "evaporatedUpDown";
            this.evaporatedUpDown.Size = new System.Drawing.Size(94, 18);
            this.evaporatedUpDown.TabIndex = 18;
            this.evaporatedUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.evaporatedUpDown.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // addedLabel
            // 
            this.addedLabel.AutoSize = true;
            this.addedLabel.Location = new System.Drawing.Point(3, 90);
            this.addedLabel.Name = "addedLabel";
            this.addedLabel.Size = new System.Drawing.Size(183, 12);
            this.addedLabel.TabIndex = 22;
            this.addedLabel.Text = "Total agregado a esta estación (mm): ";
            // 
            // addedUpDown
            // 
            this.addedUpDown.DecimalPlaces = 4;
            this.addedUpDown.Enabled = false;
            this.addedUpDown.Location = new System.Drawing.Point(245, 86);
            this.addedUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.addedUpDown.Name = "addedUpDown";
            this.addedUpDown.Size = new System.Drawing.Size(94, 18);
            this.addedUpDown.TabIndex = 19;
            this.addedUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.addedUpDown.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // temperatureUpDown
            // 
            this.temperatureUpDown.DecimalPlaces = 4;
            this.temperatureUpDown.Enabled = false;
            this.temperatureUpDown.Location = new System.Drawing.Point(245, 18);
            this.temperatureUpDown.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.temperatureUpDown.Name = "temperatureUpDown";
            this.temperatureUpDown.Size = new System.Drawing.Size(94, 18);
            this.temperatureUpDown.TabIndex = 15;
            this.temperatureUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // temperatureLabel
            // 
            this.temperatureLabel.AutoSize = true;
            this.temperatureLabel.Location = new System.Drawing.Point(3, 19);
            this.temperatureLabel.Name = "temperatureLabel";
            this.temperatureLabel.Size = new System.Drawing.Size(176, 12);
            this.temperatureLabel.TabIndex = 14;
            this.temperatureLabel.Text = "Temperatura media mensual (°C): ";
            // 
            // sunHoursLabel
            // 
            this.sunHoursLabel.AutoSize = true;
            this.sunHoursLabel.Location = new System.Drawing.Point(3, 42);
            this.sunHoursLabel.Name = "sunHoursLabel";
            this.sunHoursLabel.Size = new System.Drawing.Size(196, 12);
            this.sunHoursLabel.TabIndex = 16;
            this.sunHoursLabel.Text = "No. horas de sol promedio mensual: ";
            // 
            // coefficientUpDown
            // 
            this.coefficientUpDown.DecimalPlaces = 7;
            this.coefficientUpDown.Increment = new decimal(new int[] {
            5,
            0,
            0,
            196608});
            this.coefficientUpDown.Location = new System.Drawing.Point(245, 109);
            this.coefficientUpDown.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.coefficientUpDown.Name = "coefficientUpDown";
            this.coefficientUpDown.Size = new System.Drawing.Size(95, 18);
            this.coefficientUpDown.TabIndex = 21;
            this.coefficientUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.coefficientUpDown.ValueChanged += new System.EventHandler(this.CoefficientUpDown_ValueChanged);
            // 
            // sunHoursUpDown
            // 
            this.sunHoursUpDown.DecimalPlaces = 4;
            this.sunHoursUpDown.Location = new System.Drawing.Point(245, 40);
            this.sunHoursUpDown.Maximum = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.sunHoursUpDown.Name = "sunHoursUpDown";
            this.sunHoursUpDown.Size = new System.Drawing.Size(94, 18);
            this.sunHoursUpDown.TabIndex = 17;
            this.sunHoursUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.sunHoursUpDown.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.sunHoursUpDown.ValueChanged += new System.EventHandler(this.SunHoursUpDown_ValueChanged);
            // 
            // cropLabel
            // 
            this.cropLabel.AutoSize = true;
            this.cropLabel.Location = new System.Drawing.Point(5, 114);
            this.cropLabel.Name = "cropLabel";
            this.cropLabel.Size = new System.Drawing.Size(51, 12);
            this.cropLabel.TabIndex = 20;
            this.cropLabel.Text = "Cultivo:";
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.infoTextBox);
            this.splitContainer.Panel1.Controls.Add(this.acceptButton);
            this.splitContainer.Panel1.Controls.Add(this.stationsGroupBox);
            this.splitContainer.Panel1.Controls.Add(this.selectedStationGroupBox);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.imagePictureBox);
            this.splitContainer.Panel2Collapsed = true;
            this.splitContainer.Size = new System.Drawing.Size(358, 456);
            this.splitContainer.SplitterDistance = 329;
            this.splitContainer.TabIndex = 2;
            // 
            // infoTextBox
            // 
            this.infoTextBox.BackColor = System.Drawing.Color.White;
            this.infoTextBox.Enabled = false;
            this.infoTextBox.Font = new System.Drawing.Font("Arial", 6.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.infoTextBox.ForeColor = System.Drawing.Color.Black;
            this.infoTextBox.Location = new System.Drawing.Point(3, 347);
            this.infoTextBox.Multiline = true;
            this.infoTextBox.Name = "infoTextBox";
            this.infoTextBox.ReadOnly = true;
            this.infoTextBox.Size = new System.Drawing.Size(350, 106);
            this.infoTextBox.TabIndex = 12;
            this.infoTextBox.Text = resources.GetString("fw.Text");
            this.infoTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // toggleButton
            // 
            this.toggleButton.AutoEllipsis = true;
            this.toggleButton.Location = new System.Drawing.Point(311, 129);
            this.toggleButton.Name = "toggleButton";
            this.toggleButton.Size = new System.Drawing.Size(33, 21);
            this.toggleButton.TabIndex = 11;
            this.toggleButton.Text = ">";
            this.toggleButton.UseVisualStyleBackColor = true;
            this.toggleButton.Click += new System.EventHandler(this.ToggleButton_Click);
            // 
            // acceptButton
            // 
            this.acceptButton.Location = new System.Drawing.Point(277, 321);
            this.acceptButton.Name = "acceptButton";
            this.acceptButton.Size = new System.Drawing.Size(75, 21);
            this.acceptButton.TabIndex = 10;
            this.acceptButton.Text = "Aceptar";
            this.acceptButton.UseVisualStyleBackColor = true;
            this.acceptButton.Click += new System.EventHandler(this.AcceptButton_Click);
            // 
            // imagePictureBox
            // 
            this.imagePictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imagePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("fz.Image")));
            this.imagePictureBox.Location = new System.Drawing.Point(0, 0);
            this.imagePictureBox.Name = "imagePictureBox";
            this.imagePictureBox.Size = new System.Drawing.Size(96, 100);
            this.imagePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imagePictureBox.TabIndex = 1;
            this.imagePictureBox.TabStop = false;
            // 
            // warningLabel
            // 
            this.warningLabel.AutoSize = true;
            this.warningLabel.ForeColor = System.Drawing.Color.Red;
            this.warningLabel.Location = new System.Drawing.Point(11, 133);
            this.warningLabel.Name = "warningLabel";
            this.warningLabel.Size = new System.Drawing.Size(0, 12);
            this.warningLabel.TabIndex = 23;
            // 
            // recalculateButton
            // 
            this.recalculateButton.Location = new System.Drawing.Point(229, 130);
            this.recalculateButton.Name = "recalculateButton";
            this.recalculateButton.Size = new System.Drawing.Size(75, 21);
            this.recalculateButton.TabIndex = 24;
            this.recalculateButton.Text = "Recalcular";
            this.recalculateButton.UseVisualStyleBackColor = true;
            this.recalculateButton.Click += new System.EventHandler(this.RecalculateButton_Click);
            // 
            // SeriesForm2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(358, 456);
            this.Controls.Add(this.splitContainer);
            this.Font = new System.Drawing.Font("Arial", 6.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SeriesForm2";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Estimación de Evapotranspiración (TURC)";
            this.Load += new System.EventHandler(this.SeriesForm2_Load);
            this.stationsGroupBox.ResumeLayout(false);
            this.selectedStationGroupBox.ResumeLayout(false);
            this.selectedStationGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.evaporatedUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addedUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.temperatureUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.coefficientUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sunHoursUpDown)).EndInit();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel1.PerformLayout();
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imagePictureBox)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
