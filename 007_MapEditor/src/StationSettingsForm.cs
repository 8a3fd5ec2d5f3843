/*
 * Edits one entry of the shared Startup.Records list in a modal dialog, the entry at index
 * Startup.RetryCount. When the form loads, OnFormLoad fills the layer combo from
 * MapView.SelectedMap and copies the stored record into the controls. OnAcceptClick writes the
 * controls back into that same record and closes the form with OK. The caller must set MapView
 * before showing the form, because Load skips all filling when it is null and Accept reads the
 * map's layers. Return periods live in a private list that the key handlers keep aligned with a
 * list box. Exceptions in Load, Accept and the key handlers are caught and shown in a message box
 * instead of propagating.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using Brisato;

using selroria;

namespace MapEditor
{
    /// <summary>
    /// Dialog whose controls are created in InitializeComponent and wired there to the handlers
    /// below, including Load, Accept, Cancel, the browse buttons and the key-up handlers.
    /// </summary>
    public class StationSettingsForm : Form
    {

        /// <summary>
        /// Must be assigned by the caller before showing the form. Its SelectedMap supplies layer
        /// names on load, and layer centers and shapefiles on accept.
        /// </summary>
        public MapaF MapView;
        private TabPage generalTab;   //Extremos Generales
        private TabControl mainTabs;
        private Button acceptButton;
        private Button cancelButton;
        private Button browseLayerButton;
        private Label layerLabel;
        private Button browseProjectButton;
        private TextBox projectPathBox;
        private Label projectPathLabel;
        private TabPage thresholdsTab;
        private GroupBox annualThresholdGroup;
        private Label annualThresholdLabel2;
        private NumericUpDown annualThreshold2;
        private Label annualThresholdLabel1;
        private NumericUpDown annualThreshold1;
        private ComboBox unitsCombo;
        private Label unitsLabel;
        private ComboBox referenceSystemCombo;
        private Label referenceSystemLabel;
        private NumericUpDown decimalPlacesUpDown;
        private Label decimalPlacesLabel;
        private ComboBox layerCombo;
        private GroupBox monthlyThresholdGroup;
        private Label monthlyThresholdLabel8;
        private NumericUpDown monthlyThreshold8;
        private Label monthlyThresholdLabel7;
        private NumericUpDown monthlyThreshold7;
        private Label monthlyThresholdLabel6;
        private NumericUpDown monthlyThreshold6;
        private Label monthlyThresholdLabel5;
        private NumericUpDown monthlyThreshold5;
        private Label monthlyThresholdLabel4;
        private NumericUpDown monthlyThreshold4;
        private Label monthlyThresholdLabel3;
        private NumericUpDown monthlyThreshold3;
        private Label monthlyThresholdLabel2;
        private NumericUpDown monthlyThreshold2;
        private Label monthlyThresholdLabel1;
        private NumericUpDown monthlyThreshold1;
        private NumericUpDown thresholdUpDown;
        private Label thresholdLabel;
        private GroupBox conditionsGroup;
        /// <summary>
        /// Nine condition items whose positions 0 to 8 map to EnabledStatistics slots 1 to 9, both
        /// when loading and when accepting.
        /// </summary>
        public CheckedListBox ConditionsList;
        private GroupBox sourceGroup;
        private RadioButton secondarySourceRadio;
        private RadioButton primarySourceRadio;
        private NumericUpDown optionUpDown;
        private Label optionLabel;
        private TabPage distributionsTab;
        private GroupBox fittingGroup;
        private TextBox newPeriodBox;
        private Label addPeriodLabel;
        private ListBox returnPeriodList;
        private GroupBox distributionGroup;
        private CheckedListBox distributionList;
        private GroupBox colorGroup;
        private Label highlightColorLabel;
        private Label baseColorLabel;
        private GroupBox generalGroup;
        public CheckBox AutoCloseCheck;
        private Label resolutionLabel;
        private NumericUpDown resolutionUpDown;
        private Label smoothingWindowLabel;
        private NumericUpDown smoothingWindowUpDown;
        private Label epsilonLabel;
        private NumericUpDown epsilonUpDown;
        private GroupBox returnPeriodGroup;
        /// <summary>
        /// Starts on yellow from the constructor and is replaced by the record's HighlightColor on
        /// load; Accept reads it back with GetValue.
        /// </summary>
        public exartimata.ComboColor HighlightColorBox;
        public exartimata.ComboColor BaseColorBox;
        private RichTextBox notesBox;
        /// <summary>
        /// Set to true only by OnBrowseLayerClick. When true, Accept first adds the chosen file to
        /// the map as a layer and then reads that layer's center.
        /// </summary>
        private bool layerFromFile = false;
        /// <summary>
        /// Working copy of the return periods, kept in ascending order after each add. Entry i must
        /// match returnPeriodList item i, because deletion removes the same index from both.
        /// </summary>
        private List<double> returnPeriods = new List<double>();
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first because it creates the color boxes. The white and
        /// yellow defaults stay only when Load does not copy the record's colors, that is, when
        /// MapView is null.
        /// </summary>
        public StationSettingsForm()
        {
            InitializeComponent();
            this.BaseColorBox.ColorInicial = System.Drawing.Color.White;
            this.HighlightColorBox.ColorInicial = System.Drawing.Color.Yellow;
        }

        /// <summary>
        /// On a modal form, setting DialogResult closes it. The record in Startup.Records is left
        /// as it was.
        /// </summary>
        private void OnCancelClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Copies every control into the record at Startup.RetryCount and then closes with OK. Any
        /// exception shows a message and leaves the form open, so fields written before the failure
        /// stay changed in the record.
        /// </summary>
        private void OnAcceptClick(object sender, EventArgs e)
        {
            try
            {

                // Makes sure at least one record exists before the list is indexed by
                // Startup.RetryCount.
                if (Startup.Records.Count == 0)
                {
                    Startup.Records.Add(new AnalysisSettings());
                }
                // Without a project path the method returns early, DialogResult stays unset and
                // the dialog remains open.
                if (this.projectPathBox.Text == "")
                {
                    System.Windows.Forms.MessageBox.Show("");
                    return;
                }
                if (this.projectPathBox.Text == "")
                {
                    System.Windows.Forms.MessageBox.Show("");
                    return;
                }
                Startup.Records[Startup.RetryCount].BackgroundColor = this.BaseColorBox.GetValue();
                Startup.Records[Startup.RetryCount].HighlightColor = this.HighlightColorBox.GetValue();
                // The path is split into folder and file name, for example D:\maps\basin.hkm gives
                // Label D:\maps and Description basin. OnFormLoad rebuilds the path as Label + "\"
                // + Description + ".hkm".
                Startup.Records[Startup.RetryCount].Label = System.IO.Path.GetDirectoryName(this.projectPathBox.Text);
                Startup.Records[Startup.RetryCount].Description = System.IO.Path.GetFileNameWithoutExtension(this.projectPathBox.Text);
                MapView.SelectedMap.ProyectName = Startup.Records[Startup.RetryCount].Description;

                if (this.layerFromFile == false)
                {
                    // StartYear stores the selected layer index. Later steps use it to index
                    // MapView.SelectedMap.Layers for the centroid and the area, so a combo with
                    // nothing selected (-1) makes those lookups throw and lands in the catch.
                    Startup.Records[Startup.RetryCount].StartYear = this.layerCombo.SelectedIndex;
                }

                if (this.layerFromFile == true)
                {
                    // A browsed file is added as a new map layer before its center is read, and
                    // the centroid is written here from the layer at the stored index.
                    this.MapView.SelectedMap.AddLayer(this.layerCombo.Text);
                    Startup.Records[Startup.RetryCount].StartYear = this.layerCombo.SelectedIndex;
                    Startup.Records[Startup.RetryCount].Stations.Centroide.X = this.MapView.SelectedMap.Layers[(int)Startup.Records[Startup.RetryCount].StartYear].Center.X;
                    Startup.Records[Startup.RetryCount].Stations.Centroide.Y = this.MapView.SelectedMap.Layers[(int)Startup.Records[Startup.RetryCount].StartYear].Center.Y;
                }

                // The centroid is refreshed from the chosen layer's center whenever the station
                // set and its centroid both exist, so it also follows a layer picked from the
                // list.
                if (Startup.Records[Startup.RetryCount].Stations != null )
                {
                    if (Startup.Records[Startup.RetryCount].Stations.Centroide != null)
                    {
                        Startup.Records[Startup.RetryCount].Stations.Centroide.X = this.MapView.SelectedMap.Layers[(int)Startup.Records[Startup.RetryCount].StartYear].Center.X;
                        Startup.Records[Startup.RetryCount].Stations.Centroide.Y = this.MapView.SelectedMap.Layers[(int)Startup.Records[Startup.RetryCount].StartYear].Center.Y;

                    }

                }

                // Index 0 maps to geographic and index 1 to Cartesian units. Any other index
                // leaves the stored reference system unchanged.
                if (this.referenceSystemCombo.SelectedIndex == 0)
                {
                    Startup.Records[Startup.RetryCount].ReferenceSystem = MathLib.SistemaReferencia.Geografico;
                }
                if (this.referenceSystemCombo.SelectedIndex == 1)
                {
                    Startup.Records[Startup.RetryCount].ReferenceSystem = MathLib.SistemaReferencia.UnidadesCartesianas;
                }

                Startup.Records[Startup.RetryCount].DecimalPlaces = (int)this.decimalPlacesUpDown.Value;
                Startup.Records[Startup.RetryCount].Threshold = (double)this.thresholdUpDown.Value;
                if (Startup.Records[Startup.RetryCount].Stations != null)
                {
                    // When the station set already holds stations, the threshold is also stored as
                    // the centroid's Z value.
                    if (Startup.Records[Startup.RetryCount].Stations.EstacionesT.Count > 0)
                    {
                        Startup.Records[Startup.RetryCount].Stations.Centroide.Z = (double)this.thresholdUpDown.Value;
                    }
                }

                // Index 0 maps to metres and index 1 to kilometres, mirroring the reference-system
                // mapping above.
                if (this.unitsCombo.SelectedIndex == 0)
                {
                    Startup.Records[Startup.RetryCount].Units = MathLib.Unidades.Metros;
                }
                if (this.unitsCombo.SelectedIndex == 1)
                {
                    Startup.Records[Startup.RetryCount].Units = MathLib.Unidades.Kilometros;
                }

                // The database is always set to JMP. The data source follows the radio buttons:
                // JmpFuente when the primary radio is checked, otherwise AemetFuente.
                Startup.Records[Startup.RetryCount].Database = Brisato.BasesDatos.JMP;
                if (this.primarySourceRadio.Checked == true)
                {
                    Startup.Records[Startup.RetryCount].DataSource = basesclimatologicas.FuenteDatos.JmpFuente;
                }
                else
                {
                    Startup.Records[Startup.RetryCount].DataSource = basesclimatologicas.FuenteDatos.AemetFuente;
                }

                // Fills twelve threshold slots from the two annual and eight monthly spinners. The
                // spinner-to-slot pairing for slots 0, 1 and 4 to 11 must match the one OnFormLoad
                // uses when reading them back, or values move between spinners on every open. The
                // spinners have no decimal places, so the int cast drops nothing.
                Startup.Records[Startup.RetryCount].MonthlyThresholds[0] = (int)this.annualThreshold1.Value;
                Startup.Records[Startup.RetryCount].MonthlyThresholds[1] = (int)this.annualThreshold2.Value;
                Startup.Records[Startup.RetryCount].MonthlyThresholds[2] = (int)this.annualThreshold1.Value;
                Startup.Records[Startup.RetryCount].MonthlyThresholds[3] = (int)this.annualThreshold2.Value;
                Startup.Records[Startup.RetryCount].MonthlyThresholds[4] = (int)this.monthlyThreshold7.Value;
                Startup.Records[Startup.RetryCount].MonthlyThresholds[5] = (int)this.monthlyThreshold1.Value;
                Startup.Records[Startup.RetryCount].MonthlyThresholds[6] = (int)this.monthlyThreshold5.Value;
                Startup.Records[Startup.RetryCount].MonthlyThresholds[7] = (int)this.monthlyThreshold6.Value;
                Startup.Records[Startup.RetryCount].MonthlyThresholds[8] = (int)this.monthlyThreshold8.Value;
                Startup.Records[Startup.RetryCount].MonthlyThresholds[9] = (int)this.monthlyThreshold3.Value;
                Startup.Records[Startup.RetryCount].MonthlyThresholds[10] = (int)this.monthlyThreshold4.Value;
                Startup.Records[Startup.RetryCount].MonthlyThresholds[11] = (int)this.monthlyThreshold2.Value;
                Startup.Records[Startup.RetryCount].Option = (int)this.optionUpDown.Value;


                Startup.Records[Startup.RetryCount].ReturnPeriods = new List<double>();


                // Statistic 0 is enabled on every accept, whatever is checked in the conditions
                // list.
                Startup.Records[Startup.RetryCount].EnabledStatistics[0] = true;
                Startup.Records[Startup.RetryCount].SmoothingWindow = (int)this.smoothingWindowUpDown.Value;
                Startup.Records[Startup.RetryCount].Epsilon = (double)this.epsilonUpDown.Value;
                Startup.Records[Startup.RetryCount].Resolution = (double)this.resolutionUpDown.Value;
                // Each checked condition sets one EnabledStatistics flag from 1 to 9. This loop
                // only sets flags to true and never clears any.
                for (int i = 0; i < this.ConditionsList.CheckedItems.Count; i++)
                {
                    string item = this.ConditionsList.CheckedItems[i].ToString();
                    if (item == "")
                    {
                        Startup.Records[Startup.RetryCount].EnabledStatistics[1] = true;
                    }
                    else if (item == "")
                    {
                        Startup.Records[Startup.RetryCount].EnabledStatistics[2] = true;
                    }
                    else if (item == "")
                    {
                        Startup.Records[Startup.RetryCount].EnabledStatistics[3] = true;
                    }
                    else if (item == "")
                    {
                        Startup.Records[Startup.RetryCount].EnabledStatistics[4] = true;
                    }
                    else if (item == "")
                    {
                        Startup.Records[Startup.RetryCount].EnabledStatistics[5] = true;
                    }
                    else if (item == "")
                    {
                        Startup.Records[Startup.RetryCount].EnabledStatistics[6] = true;
                    }
                    else if (item == "")
                    {
                        Startup.Records[Startup.RetryCount].EnabledStatistics[7] = true;
                    }
                    else if (item == "")
                    {
                        Startup.Records[Startup.RetryCount].EnabledStatistics[8] = true;
                    }
                    else if (item == "")
                    {
                        Startup.Records[Startup.RetryCount].EnabledStatistics[9] = true;
                    }
                }
                // A record without stations gets an empty station set, so later readers of the
                // record find it non-null.
                if (Startup.Records[Startup.RetryCount].Stations == null)
                {
                    Startup.Records[Startup.RetryCount].Stations = new Brisato.Estaciones();
                }
                // A missing EndYear is stored as -1.
                if (!Startup.Records[Startup.RetryCount].EndYear.HasValue)
                {
                    Startup.Records[Startup.RetryCount].EndYear = -1;
                }
                // The record takes this form's list object itself, not a copy. OnFormLoad copies
                // it again with ToList on the next open.
                Startup.Records[Startup.RetryCount].ReturnPeriods = returnPeriods;
                // Copies one flag per distribution. OnFormLoad added exactly one list item per
                // ValidityFlags entry, so index i refers to the same distribution in both.
                for (int i = 0; i < Startup.Records[Startup.RetryCount].ValidityFlags.Length; i++)
                {
                    Startup.Records[Startup.RetryCount].ValidityFlags[i] = this.distributionList.GetItemChecked(i);
                }
                // Marking the record enabled makes the next OnFormLoad restore threshold, project
                // path, layer and decimal places from it.
                Startup.Records[Startup.RetryCount].IsEnabled = true;

                // Cartesian records take the shapefile area as it is. Geographic records convert
                // it through GetAreaGeoToUTM first. Both read the layer at the StartYear index.
                if (Startup.Records[Startup.RetryCount].ReferenceSystem == MathLib.SistemaReferencia.UnidadesCartesianas)
                {
                    Startup.Records[Startup.RetryCount].Tolerance = MapView.SelectedMap.Layers[(int)Startup.Records[Startup.RetryCount].StartYear].ShapeFile.Area;
                }
                else
                {
                    Startup.Records[Startup.RetryCount].Tolerance = GeoTools.transforma_UTM.GetAreaGeoToUTM(MapView.SelectedMap.Layers[(int)Startup.Records[Startup.RetryCount].StartYear].ShapeFile);
                }

                DialogResult = DialogResult.OK;

            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("");
            }
        }

        /// <summary>
        /// Toggles the entry box: each click shows it if hidden and hides it if shown.
        /// </summary>
        private void OnAddPeriodClick(object sender, EventArgs e)
        {
            if (this.newPeriodBox.Visible == true)
            {
                this.newPeriodBox.Visible = false;
                return;
            }
            this.newPeriodBox.Visible = true;
        }

        private void OnNewPeriodKeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Return)
                {
                    newPeriodBox.Visible = false;
                    int i = 0;
                    bool isNew = true;

                    // Comprobar que no esta repetido
                    double value = Convert.ToDouble(this.newPeriodBox.Text);
                    // Scans every existing entry. The loop bound is the list box count, which
                    // relies on the list box and returnPeriods having the same length. Each equal
                    // entry raises its own message.
                    for (; i < returnPeriodList.Items.Count; i++)
                    {

                        if (returnPeriods[i] == value)
                        {
                            System.Windows.Forms.MessageBox.Show("");
                            isNew = false;
                        }
                    }

                    // Only values above 1 are added. For example, 1 is rejected and 1.5 is
                    // accepted. Adding 5 to 2, 10, 100 reorders the list to 2, 5, 10, 100, and the
                    // list box is rebuilt from it so positions stay aligned.
                    if (isNew == true)
                    {
                        if (Convert.ToDouble(this.newPeriodBox.Text) > 1)
                        {
                            returnPeriods.Add(Convert.ToDouble(this.newPeriodBox.Text));
                            returnPeriods = returnPeriods.OrderBy(u => u).ToList();
                            returnPeriodList.Items.Clear();
                            foreach (double period in returnPeriods)
                            {
                                this.returnPeriodList.Items.Add(period.ToString(""));
                            }
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("");
                        }
                    }
                    // The entry box is cleared after each Enter that reaches this point, whether
                    // the value was added or rejected.
                    this.newPeriodBox.Text = "";
                }
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("");
            }
        }

        /// <summary>
        /// The project path box is read-only, so this dialog and OnFormLoad are the only ways to
        /// set it. The path changes only when the user confirms, and a file that does not exist yet
        /// can be chosen.
        /// </summary>
        private void OnBrowseProjectClick(object sender, EventArgs e)
        {
            System.Windows.Forms.SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "";
            dialog.FilterIndex = 1;
            dialog.Title = "";

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.projectPathBox.Text = dialog.FileName;
            }

        }

        /// <summary>
        /// The picked file name goes into the layer combo's text and switches Accept to the
        /// add-layer path through layerFromFile.
        /// </summary>
        private void OnBrowseLayerClick(object sender, EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "";
            dialog.FilterIndex = 1;
            dialog.Multiselect = false;
            dialog.Title = "";

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string fileName = dialog.FileName ?? "";
                this.layerCombo.Text = fileName;
                this.layerFromFile = true;
            }
        }

        /// <summary>
        /// Decimal places can be edited only for Cartesian units (index 1). This handler also runs
        /// when OnFormLoad sets the combo index, so the enabled state follows the stored record.
        /// </summary>
        private void OnReferenceSystemChanged(object sender, EventArgs e)
        {
            if (this.referenceSystemCombo.SelectedIndex == 0)
            {
                this.decimalPlacesUpDown.Enabled = false;
            }

            if (this.referenceSystemCombo.SelectedIndex == 1)
            {
                this.decimalPlacesUpDown.Enabled = true;
            }
        }

        /// <summary>
        /// Fills the controls from the record at Startup.RetryCount, but only when MapView is set.
        /// Any exception shows a message and returns Abort to the caller.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            try
            {
                if (this.MapView != null)
                {
                    //Copiando Capas
                    foreach (selroria.MapaF.MapLayer layer in MapView.SelectedMap.Layers)
                    {
                        // Layers are added in map order, so a combo index equals a layer index.
                        // StartYear relies on this.
                        this.layerCombo.Items.Add(layer.Name);
                    }

                    this.unitsCombo.SelectedIndex = 0;
                    this.ConditionsList.SetItemCheckState(0, CheckState.Checked); //Datos Diarios (Por Defecto)

                    //Lista de Distribuciones
                    for (int i = 0; i < Startup.Records[Startup.RetryCount].ValidityFlags.Length; i++)
                    {
                        this.distributionList.Items.Add(Brisato.AplicaDistribucionF.GetNameDi((Brisato.Distribuciones)i).ToString());
                        if (Startup.Records[Startup.RetryCount].ValidityFlags[i] == true)
                        {
                            this.distributionList.SetItemCheckState(i, CheckState.Checked);
                        }
                    }

                    // Threshold, path, layer and decimal places are restored only for records that
                    // a previous Accept marked as enabled.
                    if (Startup.Records[Startup.RetryCount].IsEnabled == true)
                    {
                        this.thresholdUpDown.Value = (decimal)Startup.Records[Startup.RetryCount].Threshold;
                        this.projectPathBox.Text = Startup.Records[Startup.RetryCount].Label + @"\" + Startup.Records[Startup.RetryCount].Description + ".hkm";
                        this.layerCombo.SelectedIndex = (int)Startup.Records[Startup.RetryCount].StartYear;
                        this.decimalPlacesUpDown.Value = Convert.ToDecimal(Startup.Records[Startup.RetryCount].DecimalPlaces);
                    }

                    this.ConditionsList.SetItemCheckState(0, CheckState.Checked); //Datos Diarios (Por Defecto)
                    // ToList makes a copy, so adding or deleting periods does not touch the record
                    // until Accept assigns the list.
                    returnPeriods = Startup.Records[Startup.RetryCount].ReturnPeriods.ToList();
                    this.optionUpDown.Value = (decimal)Startup.Records[Startup.RetryCount].Option;
                    this.returnPeriodList.Items.Clear();
                    // The loop variable is int, so each stored double is converted explicitly and
                    // truncated, for example 2.5 becomes 2. The delete handler later parses these
                    // items with Convert.ToInt32.
                    foreach (int valor in returnPeriods)
                    {
                        this.returnPeriodList.Items.Add(valor);
                    }
                    // Each EnabledStatistics flag k from 1 to 9 checks condition item k-1, the
                    // reverse of the mapping in Accept. Set flags only add checks; none are
                    // removed.
                    if (Startup.Records[Startup.RetryCount].EnabledStatistics[1] == true)
                    {
                        this.ConditionsList.SetItemCheckState(0, CheckState.Checked);
                    }
                    if (Startup.Records[Startup.RetryCount].EnabledStatistics[2] == true)
                    {
                        this.ConditionsList.SetItemCheckState(1, CheckState.Checked);
                    }
                    if (Startup.Records[Startup.RetryCount].EnabledStatistics[3] == true)
                    {
                        this.ConditionsList.SetItemCheckState(2, CheckState.Checked);
                    }
                    if (Startup.Records[Startup.RetryCount].EnabledStatistics[4] == true)
                    {
                        this.ConditionsList.SetItemCheckState(3, CheckState.Checked);
                    }
                    if (Startup.Records[Startup.RetryCount].EnabledStatistics[5] == true)
                    {
                        this.ConditionsList.SetItemCheckState(4, CheckState.Checked);
                    }
                    if (Startup.Records[Startup.RetryCount].EnabledStatistics[6] == true)
                    {
                        this.ConditionsList.SetItemCheckState(5, CheckState.Checked);
                    }
                    if (Startup.Records[Startup.RetryCount].EnabledStatistics[7] == true)
                    {
                        this.ConditionsList.SetItemCheckState(6, CheckState.Checked);
                    }
                    if (Startup.Records[Startup.RetryCount].EnabledStatistics[8] == true)
                    {
                        this.ConditionsList.SetItemCheckState(7, CheckState.Checked);
                    }
                    if (Startup.Records[Startup.RetryCount].EnabledStatistics[9] == true)
                    {
                        this.ConditionsList.SetItemCheckState(8, CheckState.Checked);
                    }
                    // Assigning a NumericUpDown value outside its Minimum and Maximum throws,
                    // which sends the whole load to the catch and the Abort result.
                    this.epsilonUpDown.Value = (decimal)Startup.Records[Startup.RetryCount].Epsilon;
                    this.smoothingWindowUpDown.Value = (decimal)Startup.Records[Startup.RetryCount].SmoothingWindow;
                    this.resolutionUpDown.Value = (decimal)Startup.Records[Startup.RetryCount].Resolution;

                    // Setting SelectedIndex fires OnReferenceSystemChanged, which enables or
                    // disables the decimal-places spinner to match.
                    if (Startup.Records[Startup.RetryCount].ReferenceSystem == MathLib.SistemaReferencia.UnidadesCartesianas)
                    {
                        this.referenceSystemCombo.SelectedIndex = 1;
                    }
                    if (Startup.Records[Startup.RetryCount].ReferenceSystem == MathLib.SistemaReferencia.Geografico)
                    {
                        this.referenceSystemCombo.SelectedIndex = 0;
                    }

                    // Any source other than JmpFuente selects the secondary radio.
                    if (Startup.Records[Startup.RetryCount].DataSource == basesclimatologicas.FuenteDatos.JmpFuente)
                    {
                        this.primarySourceRadio.Checked = true;
                    }
                    else
                    {
                        this.secondarySourceRadio.Checked = true;
                    }

                    // Reads back the same slots, in the same spinner pairing, that OnAcceptClick
                    // writes.
                    this.annualThreshold1.Value = (decimal)Startup.Records[Startup.RetryCount].MonthlyThresholds[0];
                    this.annualThreshold2.Value = (decimal)Startup.Records[Startup.RetryCount].MonthlyThresholds[1];
                    this.monthlyThreshold7.Value = (decimal)Startup.Records[Startup.RetryCount].MonthlyThresholds[4];
                    this.monthlyThreshold1.Value = (decimal)Startup.Records[Startup.RetryCount].MonthlyThresholds[5];
                    this.monthlyThreshold5.Value = (decimal)Startup.Records[Startup.RetryCount].MonthlyThresholds[6];
                    this.monthlyThreshold6.Value = (decimal)Startup.Records[Startup.RetryCount].MonthlyThresholds[7];
                    this.monthlyThreshold8.Value = (decimal)Startup.Records[Startup.RetryCount].MonthlyThresholds[8];
                    this.monthlyThreshold3.Value = (decimal)Startup.Records[Startup.RetryCount].MonthlyThresholds[9];
                    this.monthlyThreshold4.Value = (decimal)Startup.Records[Startup.RetryCount].MonthlyThresholds[10];
                    this.monthlyThreshold2.Value = (decimal)Startup.Records[Startup.RetryCount].MonthlyThresholds[11];
                    this.BaseColorBox.ColorInicial = Startup.Records[Startup.RetryCount].BackgroundColor;
                    this.HighlightColorBox.ColorInicial = Startup.Records[Startup.RetryCount].HighlightColor;
                }
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("");
                DialogResult = DialogResult.Abort;
            }
        }

        /// <summary>
        /// Delete removes the selected period from both returnPeriods and the list box at the same
        /// index, except the values 2, 10 and 100, which show a message instead. With no selection
        /// the index is -1, and the resulting exception is caught and shown.
        /// </summary>
        private void OnReturnPeriodListKeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Delete)
                {
                    if (Convert.ToInt32(this.returnPeriodList.Items[this.returnPeriodList.SelectedIndex].ToString()) != 2)
                    {
                        if (Convert.ToInt32(this.returnPeriodList.Items[this.returnPeriodList.SelectedIndex].ToString()) != 10)
                        {
                            if (Convert.ToInt32(this.returnPeriodList.Items[this.returnPeriodList.SelectedIndex].ToString()) != 100)
                            {
                                returnPeriods.RemoveAt(this.returnPeriodList.SelectedIndex);
                                this.returnPeriodList.Items.RemoveAt(this.returnPeriodList.SelectedIndex);
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show("");
                            }
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("");
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("");
                    }
                }
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("");
            }
        }

        /// <summary>
        /// Standard designer disposal: releases the components container, if one was created,
        /// before the base form cleans up its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region
        /// <summary>
        /// Builds and places every control and attaches the handlers. NumericUpDown setup is
        /// wrapped in BeginInit and EndInit, so Minimum, Maximum and Value can be set in any order,
        /// and layout is suspended until the end. Decimal values are built from int arrays whose
        /// fourth element carries the scale in bits 16 to 23, so {1,0,0,327680} is 1 with scale 5,
        /// or 0.00001, and {3,0,0,196608} is 0.003.
        /// </summary>
        private void InitializeComponent()
        {
            this.generalTab = new System.Windows.Forms.TabPage();
            this.generalGroup = new System.Windows.Forms.GroupBox();
            this.projectPathLabel = new System.Windows.Forms.Label();
            this.projectPathBox = new System.Windows.Forms.TextBox();
            this.optionUpDown = new System.Windows.Forms.NumericUpDown();
            this.browseProjectButton = new System.Windows.Forms.Button();
            this.optionLabel = new System.Windows.Forms.Label();
            this.layerLabel = new System.Windows.Forms.Label();
            this.thresholdUpDown = new System.Windows.Forms.NumericUpDown();
            this.browseLayerButton = new System.Windows.Forms.Button();
            this.thresholdLabel = new System.Windows.Forms.Label();
            this.referenceSystemLabel = new System.Windows.Forms.Label();
            this.layerCombo = new System.Windows.Forms.ComboBox();
            this.referenceSystemCombo = new System.Windows.Forms.ComboBox();
            this.decimalPlacesUpDown = new System.Windows.Forms.NumericUpDown();
            this.unitsLabel = new System.Windows.Forms.Label();
            this.decimalPlacesLabel = new System.Windows.Forms.Label();
            this.unitsCombo = new System.Windows.Forms.ComboBox();
            this.colorGroup = new System.Windows.Forms.GroupBox();
            this.HighlightColorBox = new exartimata.ComboColor();
            this.highlightColorLabel = new System.Windows.Forms.Label();
            this.BaseColorBox = new exartimata.ComboColor();
            this.baseColorLabel = new System.Windows.Forms.Label();
            this.mainTabs = new System.Windows.Forms.TabControl();
            this.thresholdsTab = new System.Windows.Forms.TabPage();
            this.monthlyThresholdGroup = new System.Windows.Forms.GroupBox();
            this.monthlyThresholdLabel8 = new System.Windows.Forms.Label();
            this.monthlyThreshold8 = new System.Windows.Forms.NumericUpDown();
            this.monthlyThresholdLabel7 = new System.Windows.Forms.Label();
            this.monthlyThreshold7 = new System.Windows.Forms.NumericUpDown();
            this.monthlyThresholdLabel6 = new System.Windows.Forms.Label();
            this.monthlyThreshold6 = new System.Windows.Forms.NumericUpDown();
            this.monthlyThresholdLabel5 = new System.Windows.Forms.Label();
            this.monthlyThreshold5 = new System.Windows.Forms.NumericUpDown();
            this.monthlyThresholdLabel4 = new System.Windows.Forms.Label();
            this.monthlyThreshold4 = new System.Windows.Forms.NumericUpDown();
            this.monthlyThresholdLabel3 = new System.Windows.Forms.Label();
            this.monthlyThreshold3 = new System.Windows.Forms.NumericUpDown();
            this.monthlyThresholdLabel2 = new System.Windows.Forms.Label();
            this.monthlyThreshold2 = new System.Windows.Forms.NumericUpDown();
            this.monthlyThresholdLabel1 = new System.Windows.Forms.Label();
            this.monthlyThreshold1 = new System.Windows.Forms.NumericUpDown();
            this.sourceGroup = new System.Windows.Forms.GroupBox();
            this.secondarySourceRadio = new System.Windows.Forms.RadioButton();
            this.primarySourceRadio = new System.Windows.Forms.RadioButton();
            this.conditionsGroup = new System.Windows.Forms.GroupBox();
            this.ConditionsList = new System.Windows.Forms.CheckedListBox();
            this.annualThresholdGroup = new System.Windows.Forms.GroupBox();
            this.annualThresholdLabel2 = new System.Windows.Forms.Label();
            this.annualThreshold2 = new System.Windows.Forms.NumericUpDown();
            this.annualThreshold1 = new System.Windows.Forms.NumericUpDown();
            this.annualThresholdLabel1 = new System.Windows.Forms.Label();
            this.distributionsTab = new System.Windows.Forms.TabPage();
            this.notesBox = new System.Windows.Forms.RichTextBox();
            this.returnPeriodGroup = new System.Windows.Forms.GroupBox();
            this.addPeriodLabel = new System.Windows.Forms.Label();
            this.newPeriodBox = new System.Windows.Forms.TextBox();
            this.returnPeriodList = new System.Windows.Forms.ListBox();
            this.fittingGroup = new System.Windows.Forms.GroupBox();
            this.resolutionLabel = new System.Windows.Forms.Label();
            this.resolutionUpDown = new System.Windows.Forms.NumericUpDown();
            this.smoothingWindowLabel = new System.Windows.Forms.Label();
            this.smoothingWindowUpDown = new System.Windows.Forms.NumericUpDown();
            this.epsilonLabel = new System.Windows.Forms.Label();
            this.epsilonUpDown = new System.Windows.Forms.NumericUpDown();
            this.distributionGroup = new System.Windows.Forms.GroupBox();
            this.distributionList = new System.Windows.Forms.CheckedListBox();
            this.acceptButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.AutoCloseCheck = new System.Windows.Forms.CheckBox();
            this.generalTab.SuspendLayout();
            this.generalGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optionUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thresholdUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.decimalPlacesUpDown)).BeginInit();
            this.colorGroup.SuspendLayout();
            this.mainTabs.SuspendLayout();
            this.thresholdsTab.SuspendLayout();
            this.monthlyThresholdGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.monthlyThreshold8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.monthlyThreshold7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.monthlyThreshold6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.monthlyThreshold5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.monthlyThreshold4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.monthlyThreshold3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.monthlyThreshold2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.monthlyThreshold1)).BeginInit();
            this.sourceGroup.SuspendLayout();
            this.conditionsGroup.SuspendLayout();
            this.annualThresholdGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.annualThreshold2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.annualThreshold1)).BeginInit();
            this.distributionsTab.SuspendLayout();
            this.returnPeriodGroup.SuspendLayout();
            this.fittingGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.resolutionUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.smoothingWindowUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.epsilonUpDown)).BeginInit();
            this.distributionGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // generalTab
            // 
            this.generalTab.Controls.Add(this.generalGroup);
            this.generalTab.Controls.Add(this.colorGroup);
            this.generalTab.Location = new System.Drawing.Point(4, 22);
            this.generalTab.Name = "bcy";
            this.generalTab.Padding = new System.Windows.Forms.Padding(3);
            this.generalTab.Size = new System.Drawing.Size(475, 394);
            this.generalTab.TabIndex = 0;
            this.generalTab.Text = "";
            this.generalTab.UseVisualStyleBackColor = true;
            // 
            // generalGroup
            // 
            this.generalGroup.Controls.Add(this.projectPathLabel);
            this.generalGroup.Controls.Add(this.projectPathBox);
            this.generalGroup.Controls.Add(this.optionUpDown);
            this.generalGroup.Controls.Add(this.browseProjectButton);
            this.generalGroup.Controls.Add(this.optionLabel);
            this.generalGroup.Controls.Add(this.layerLabel);
            this.generalGroup.Controls.Add(this.thresholdUpDown);
            this.generalGroup.Controls.Add(this.browseLayerButton);
            this.generalGroup.Controls.Add(this.thresholdLabel);
            this.generalGroup.Controls.Add(this.referenceSystemLabel);
            this.generalGroup.Controls.Add(this.layerCombo);
            this.generalGroup.Controls.Add(this.referenceSystemCombo);
            this.generalGroup.Controls.Add(this.decimalPlacesUpDown);
            this.generalGroup.Controls.Add(this.unitsLabel);
            this.generalGroup.Controls.Add(this.decimalPlacesLabel);
            this.generalGroup.Controls.Add(this.unitsCombo);
            this.generalGroup.Location = new System.Drawing.Point(3, 6);
            this.generalGroup.Name = "bfe";
            this.generalGroup.Size = new System.Drawing.Size(466, 200);
            this.generalGroup.TabIndex = 18;
            this.generalGroup.TabStop = false;
            this.generalGroup.Text = "";
            // 
            // projectPathLabel
            // 
            this.projectPathLabel.AutoSize = true;
            this.projectPathLabel.Location = new System.Drawing.Point(6, 16);
            this.projectPathLabel.Name = "bdg";
            this.projectPathLabel.Size = new System.Drawing.Size(91, 13);
            this.projectPathLabel.TabIndex = 0;
            this.projectPathLabel.Text = "";
            // 
            // projectPathBox
            // 
            this.projectPathBox.Location = new System.Drawing.Point(128, 13);
            this.projectPathBox.Name = "bdf";
            this.projectPathBox.ReadOnly = true;
            this.projectPathBox.Size = new System.Drawing.Size(294, 20);
            this.projectPathBox.TabIndex = 1;
            // 
            // optionUpDown
            // 
            this.optionUpDown.Location = new System.Drawing.Point(128, 173);
            this.optionUpDown.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.optionUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.optionUpDown.Name = "bes";
            this.optionUpDown.Size = new System.Drawing.Size(120, 20);
            this.optionUpDown.TabIndex = 9;
            this.optionUpDown.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // browseProjectButton
            // 
            this.browseProjectButton.Location = new System.Drawing.Point(428, 12);
            this.browseProjectButton.Name = "bde";
            this.browseProjectButton.Size = new System.Drawing.Size(25, 20);
            this.browseProjectButton.TabIndex = 2;
            this.browseProjectButton.Text = "";
            this.browseProjectButton.UseVisualStyleBackColor = true;
            this.browseProjectButton.Click += new System.EventHandler(this.OnBrowseProjectClick);
            // 
            // optionLabel
            // 
            this.optionLabel.AutoSize = true;
            this.optionLabel.Location = new System.Drawing.Point(6, 175);
            this.optionLabel.Name = "bet";
            this.optionLabel.Size = new System.Drawing.Size(56, 13);
            this.optionLabel.TabIndex = 17;
            this.optionLabel.Text = "";
            // 
            // layerLabel
            // 
            this.layerLabel.AutoSize = true;
            this.layerLabel.Location = new System.Drawing.Point(6, 43);
            this.layerLabel.Name = "bdd";
            this.layerLabel.Size = new System.Drawing.Size(99, 13);
            this.layerLabel.TabIndex = 3;
            this.layerLabel.Text = "";
            // 
            // thresholdUpDown
            // 
            this.thresholdUpDown.DecimalPlaces = 2;
            this.thresholdUpDown.Location = new System.Drawing.Point(128, 66);
            this.thresholdUpDown.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.thresholdUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.thresholdUpDown.Name = "bel";
            this.thresholdUpDown.Size = new System.Drawing.Size(120, 20);
            this.thresholdUpDown.TabIndex = 5;
            this.thresholdUpDown.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // browseLayerButton
            // 
            this.browseLayerButton.Location = new System.Drawing.Point(428, 39);
            this.browseLayerButton.Name = "bdc";
            this.browseLayerButton.Size = new System.Drawing.Size(25, 20);
            this.browseLayerButton.TabIndex = 4;
            this.browseLayerButton.Text = "";
            this.browseLayerButton.UseVisualStyleBackColor = true;
            this.browseLayerButton.Visible = false;
            this.browseLayerButton.Click += new System.EventHandler(this.OnBrowseLayerClick);
            // 
            // thresholdLabel
            // 
            this.thresholdLabel.AutoSize = true;
            this.thresholdLabel.Location = new System.Drawing.Point(6, 68);
            this.thresholdLabel.Name = "bem";
            this.thresholdLabel.Size = new System.Drawing.Size(91, 13);
            this.thresholdLabel.TabIndex = 15;
            this.thresholdLabel.Text = "";
            // 
            // referenceSystemLabel
            // 
            this.referenceSystemLabel.AutoSize = true;
            this.referenceSystemLabel.Location = new System.Drawing.Point(6, 93);
            this.referenceSystemLabel.Name = "bdq";
            this.referenceSystemLabel.Size = new System.Drawing.Size(109, 13);
            this.referenceSystemLabel.TabIndex = 8;
            this.referenceSystemLabel.Text = "";
            // 
            // layerCombo
            // 
            this.layerCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.layerCombo.FormattingEnabled = true;
            this.layerCombo.Location = new System.Drawing.Point(128, 39);
            this.layerCombo.Name = "bdt";
            this.layerCombo.Size = new System.Drawing.Size(294, 21);
            this.layerCombo.TabIndex = 3;
            // 
            // referenceSystemCombo
            // 
            this.referenceSystemCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.referenceSystemCombo.FormattingEnabled = true;
            this.referenceSystemCombo.Items.AddRange(new object[] {
            "",
            ""});
            this.referenceSystemCombo.Location = new System.Drawing.Point(128, 92);
            this.referenceSystemCombo.Name = "bdp";
            this.referenceSystemCombo.Size = new System.Drawing.Size(220, 21);
            this.referenceSystemCombo.TabIndex = 6;
            this.referenceSystemCombo.SelectedIndexChanged += new System.EventHandler(this.OnReferenceSystemChanged);
            // 
            // decimalPlacesUpDown
            // 
            this.decimalPlacesUpDown.Location = new System.Drawing.Point(128, 120);
            this.decimalPlacesUpDown.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.decimalPlacesUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.decimalPlacesUpDown.Name = "bdr";
            this.decimalPlacesUpDown.Size = new System.Drawing.Size(83, 20);
            this.decimalPlacesUpDown.TabIndex = 7;
            this.decimalPlacesUpDown.Value = new decimal(new int[] {
            14,
            0,
            0,
            0});
            // 
            // unitsLabel
            // 
            this.unitsLabel.AutoSize = true;
            this.unitsLabel.Location = new System.Drawing.Point(6, 149);
            this.unitsLabel.Name = "bdo";
            this.unitsLabel.Size = new System.Drawing.Size(52, 13);
            this.unitsLabel.TabIndex = 10;
            this.unitsLabel.Text = "";
            // 
            // decimalPlacesLabel
            // 
            this.decimalPlacesLabel.AutoSize = true;
            this.decimalPlacesLabel.Location = new System.Drawing.Point(6, 122);
            this.decimalPlacesLabel.Name = "bds";
            this.decimalPlacesLabel.Size = new System.Drawing.Size(32, 13);
            this.decimalPlacesLabel.TabIndex = 12;
            this.decimalPlacesLabel.Text = "";
            // 
            // unitsCombo
            // 
            this.unitsCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.unitsCombo.FormattingEnabled = true;
            this.unitsCombo.Items.AddRange(new object[] {
            "",
            ""});
            this.unitsCombo.Location = new System.Drawing.Point(128, 146);
            this.unitsCombo.Name = "bdn";
            this.unitsCombo.Size = new System.Drawing.Size(110, 21);
            this.unitsCombo.TabIndex = 8;
            // 
            // colorGroup
            // 
            this.colorGroup.Controls.Add(this.HighlightColorBox);
            this.colorGroup.Controls.Add(this.highlightColorLabel);
            this.colorGroup.Controls.Add(this.BaseColorBox);
            this.colorGroup.Controls.Add(this.baseColorLabel);
            this.colorGroup.Location = new System.Drawing.Point(3, 212);
            this.colorGroup.Name = "bfb";
            this.colorGroup.Size = new System.Drawing.Size(466, 50);
            this.colorGroup.TabIndex = 10;
            this.colorGroup.TabStop = false;
            this.colorGroup.Text = "";
            // 
            // HighlightColorBox
            // 
            this.HighlightColorBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.HighlightColorBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.HighlightColorBox.FormattingEnabled = true;
            this.HighlightColorBox.Items.AddRange(new object[] {
            System.Drawing.Color.Cyan,
            System.Drawing.Color.AntiqueWhite,
            System.Drawing.Color.Aqua,
            System.Drawing.Color.Aquamarine,
            System.Drawing.Color.Azure,
            System.Drawing.Color.Beige,
            System.Drawing.Color.Bisque,
            System.Drawing.Color.Black,
            System.Drawing.Color.Blue,
            System.Drawing.Color.Green,
            System.Drawing.Color.Yellow,
            System.Drawing.Color.Violet,
            System.Drawing.Color.Orange,
            System.Drawing.Color.Gray,
            System.Drawing.Color.Gold,
            System.Drawing.Color.GreenYellow,
            System.Drawing.Color.IndianRed,
            System.Drawing.Color.DeepPink,
            System.Drawing.Color.DarkRed,
            System.Drawing.Color.Coral,
            ""});
            this.HighlightColorBox.Location = new System.Drawing.Point(337, 16);
            this.HighlightColorBox.Name = "bfn";
            this.HighlightColorBox.Size = new System.Drawing.Size(121, 21);
            this.HighlightColorBox.TabIndex = 3;
            // 
            // highlightColorLabel
            // 
            this.highlightColorLabel.AutoSize = true;
            this.highlightColorLabel.Location = new System.Drawing.Point(237, 19);
            this.highlightColorLabel.Name = "bfc";
            this.highlightColorLabel.Size = new System.Drawing.Size(94, 13);
            this.highlightColorLabel.TabIndex = 6;
            this.highlightColorLabel.Text = "";
            // 
            // BaseColorBox
            // 
            this.BaseColorBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.BaseColorBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BaseColorBox.FormattingEnabled = true;
            this.BaseColorBox.Items.AddRange(new object[] {
            System.Drawing.Color.Cyan,
            System.Drawing.Color.AntiqueWhite,
            System.Drawing.Color.Aqua,
            System.Drawing.Color.Aquamarine,
            System.Drawing.Color.Azure,
            System.Drawing.Color.Beige,
            System.Drawing.Color.Bisque,
            System.Drawing.Color.Black,
            System.Drawing.Color.Blue,
            System.Drawing.Color.Green,
            System.Drawing.Color.Yellow,
            System.Drawing.Color.Violet,
            System.Drawing.Color.Orange,
            System.Drawing.Color.Gray,
            System.Drawing.Color.Gold,
            System.Drawing.Color.GreenYellow,
            System.Drawing.Color.IndianRed,
            System.Drawing.Color.DeepPink,
            System.Drawing.Color.DarkRed,
            System.Drawing.Color.Coral,
            ""});
            this.BaseColorBox.Location = new System.Drawing.Point(91, 16);
            this.BaseColorBox.Name = "bfo";
            this.BaseColorBox.Size = new System.Drawing.Size(121, 21);
            this.BaseColorBox.TabIndex = 0;
            // 
            // baseColorLabel
            // 
            this.baseColorLabel.AutoSize = true;
            this.baseColorLabel.Location = new System.Drawing.Point(6, 19);
            this.baseColorLabel.Name = "bfd";
            this.baseColorLabel.Size = new System.Drawing.Size(76, 13);
            this.baseColorLabel.TabIndex = 0;
            this.baseColorLabel.Text = "";
            // 
            // mainTabs
            // 
            this.mainTabs.Controls.Add(this.generalTab);
            this.mainTabs.Controls.Add(this.thresholdsTab);
            this.mainTabs.Controls.Add(this.distributionsTab);
            this.mainTabs.Location = new System.Drawing.Point(12, 12);
            this.mainTabs.Name = "bcz";
            this.mainTabs.SelectedIndex = 0;
            this.mainTabs.Size = new System.Drawing.Size(483, 420);
            this.mainTabs.TabIndex = 0;
            // 
            // thresholdsTab
            // 
            this.thresholdsTab.Controls.Add(this.monthlyThresholdGroup);
            this.thresholdsTab.Controls.Add(this.sourceGroup);
            this.thresholdsTab.Controls.Add(this.conditionsGroup);
            this.thresholdsTab.Controls.Add(this.annualThresholdGroup);
            this.thresholdsTab.Location = new System.Drawing.Point(4, 22);
            this.thresholdsTab.Name = "bdh";
            this.thresholdsTab.Size = new System.Drawing.Size(475, 394);
            this.thresholdsTab.TabIndex = 1;
            this.thresholdsTab.Text = "";
            this.thresholdsTab.UseVisualStyleBackColor = true;
            // 
            // monthlyThresholdGroup
            // 
            this.monthlyThresholdGroup.Controls.Add(this.monthlyThresholdLabel8);
            this.monthlyThresholdGroup.Controls.Add(this.monthlyThreshold8);
            this.monthlyThresholdGroup.Controls.Add(this.monthlyThresholdLabel7);
            this.monthlyThresholdGroup.Controls.Add(this.monthlyThreshold7);
            this.monthlyThresholdGroup.Controls.Add(this.monthlyThresholdLabel6);
            this.monthlyThresholdGroup.Controls.Add(this.monthlyThreshold6);
            this.monthlyThresholdGroup.Controls.Add(this.monthlyThresholdLabel5);
            this.monthlyThresholdGroup.Controls.Add(this.monthlyThreshold5);
            this.monthlyThresholdGroup.Controls.Add(this.monthlyThresholdLabel4);
            this.monthlyThresholdGroup.Controls.Add(this.monthlyThreshold4);
            this.monthlyThresholdGroup.Controls.Add(this.monthlyThresholdLabel3);
            this.monthlyThresholdGroup.Controls.Add(this.monthlyThreshold3);
            this.monthlyThresholdGroup.Controls.Add(this.monthlyThresholdLabel2);
            this.monthlyThresholdGroup.Controls.Add(this.monthlyThreshold2);
            this.monthlyThresholdGroup.Controls.Add(this.monthlyThresholdLabel1);
            this.monthlyThresholdGroup.Controls.Add(this.monthlyThreshold1);
            this.monthlyThresholdGroup.Location = new System.Drawing.Point(3, 80);
            this.monthlyThresholdGroup.Name = "bdu";
            this.monthlyThresholdGroup.Size = new System.Drawing.Size(463, 115);
            this.monthlyThresholdGroup.TabIndex = 9;
            this.monthlyThresholdGroup.TabStop = false;
            this.monthlyThresholdGroup.Text = "";
            // 
            // monthlyThresholdLabel8
            // 
            this.monthlyThresholdLabel8.AutoSize = true;
            this.monthlyThresholdLabel8.Location = new System.Drawing.Point(223, 94);
            this.monthlyThresholdLabel8.Name = "bdv";
            this.monthlyThresholdLabel8.Size = new System.Drawing.Size(105, 13);
            this.monthlyThresholdLabel8.TabIndex = 17;
            this.monthlyThresholdLabel8.Text = "";
            // 
            // monthlyThreshold8
            // 
            this.monthlyThreshold8.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.monthlyThreshold8.Location = new System.Drawing.Point(378, 92);
            this.monthlyThreshold8.Name = "bdw";
            this.monthlyThreshold8.Size = new System.Drawing.Size(70, 20);
            this.monthlyThreshold8.TabIndex = 16;
            this.monthlyThreshold8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.monthlyThreshold8.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // monthlyThresholdLabel7
            // 
            this.monthlyThresholdLabel7.AutoSize = true;
            this.monthlyThresholdLabel7.Location = new System.Drawing.Point(6, 94);
            this.monthlyThresholdLabel7.Name = "bdx";
            this.monthlyThresholdLabel7.Size = new System.Drawing.Size(93, 13);
            this.monthlyThresholdLabel7.TabIndex = 15;
            this.monthlyThresholdLabel7.Text = "";
            // 
            // monthlyThreshold7
            // 
            this.monthlyThreshold7.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.monthlyThreshold7.Location = new System.Drawing.Point(140, 92);
            this.monthlyThreshold7.Name = "bdy";
            this.monthlyThreshold7.Size = new System.Drawing.Size(70, 20);
            this.monthlyThreshold7.TabIndex = 14;
            this.monthlyThreshold7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.monthlyThreshold7.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // monthlyThresholdLabel6
            // 
            this.monthlyThresholdLabel6.AutoSize = true;
            this.monthlyThresholdLabel6.Location = new System.Drawing.Point(223, 68);
            this.monthlyThresholdLabel6.Name = "bdz";
            this.monthlyThresholdLabel6.Size = new System.Drawing.Size(43, 13);
            this.monthlyThresholdLabel6.TabIndex = 13;
            this.monthlyThresholdLabel6.Text = "";
            // 
            // monthlyThreshold6
            // 
            this.monthlyThreshold6.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.monthlyThreshold6.Location = new System.Drawing.Point(378, 66);
            this.monthlyThreshold6.Name = "bea";
            this.monthlyThreshold6.Size = new System.Drawing.Size(70, 20);
            this.monthlyThreshold6.TabIndex = 12;
            this.monthlyThreshold6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.monthlyThreshold6.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // monthlyThresholdLabel5
            // 
            this.monthlyThresholdLabel5.AutoSize = true;
            this.monthlyThresholdLabel5.Location = new System.Drawing.Point(9, 68);
            this.monthlyThresholdLabel5.Name = "beb";
            this.monthlyThresholdLabel5.Size = new System.Drawing.Size(43, 13);
            this.monthlyThresholdLabel5.TabIndex = 11;
            this.monthlyThresholdLabel5.Text = "";
            // 
            // monthlyThreshold5
            // 
            this.monthlyThreshold5.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.monthlyThreshold5.Location = new System.Drawing.Point(140, 66);
            this.monthlyThreshold5.Name = "bec";
            this.monthlyThreshold5.Size = new System.Drawing.Size(70, 20);
            this.monthlyThreshold5.TabIndex = 10;
            this.monthlyThreshold5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.monthlyThreshold5.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // monthlyThresholdLabel4
            // 
            this.monthlyThresholdLabel4.AutoSize = true;
            this.monthlyThresholdLabel4.Location = new System.Drawing.Point(223, 42);
            this.monthlyThresholdLabel4.Name = "bed";
            this.monthlyThresholdLabel4.Size = new System.Drawing.Size(104, 13);
            this.monthlyThresholdLabel4.TabIndex = 9;
            this.monthlyThresholdLabel4.Text = "";
            // 
            // monthlyThreshold4
            // 
            this.monthlyThreshold4.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.monthlyThreshold4.Location = new System.Drawing.Point(378, 40);
            this.monthlyThreshold4.Name = "bee";
            this.monthlyThreshold4.Size = new System.Drawing.Size(70, 20);
            this.monthlyThreshold4.TabIndex = 8;
            this.monthlyThreshold4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.monthlyThreshold4.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // monthlyThresholdLabel3
            // 
            this.monthlyThresholdLabel3.AutoSize = true;
            this.monthlyThresholdLabel3.Location = new System.Drawing.Point(9, 42);
            this.monthlyThresholdLabel3.Name = "bef";
            this.monthlyThresholdLabel3.Size = new System.Drawing.Size(105, 13);
            this.monthlyThresholdLabel3.TabIndex = 7;
            this.monthlyThresholdLabel3.Text = "";
            // 
            // monthlyThreshold3
            // 
            this.monthlyThreshold3.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.monthlyThreshold3.Location = new System.Drawing.Point(140, 40);
            this.monthlyThreshold3.Name = "beg";
            this.monthlyThreshold3.Size = new System.Drawing.Size(70, 20);
            this.monthlyThreshold3.TabIndex = 6;
            this.monthlyThreshold3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.monthlyThreshold3.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // monthlyThresholdLabel2
            // 
            this.monthlyThresholdLabel2.AutoSize = true;
            this.monthlyThresholdLabel2.Location = new System.Drawing.Point(223, 16);
            this.monthlyThresholdLabel2.Name = "beh";
            this.monthlyThresholdLabel2.Size = new System.Drawing.Size(67, 13);
            this.monthlyThresholdLabel2.TabIndex = 5;
            this.monthlyThresholdLabel2.Text = "";
            // 
            // monthlyThreshold2
            // 
            this.monthlyThreshold2.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.monthlyThreshold2.Location = new System.Drawing.Point(378, 14);
            this.monthlyThreshold2.Name = "bei";
            this.monthlyThreshold2.Size = new System.Drawing.Size(70, 20);
            this.monthlyThreshold2.TabIndex = 4;
            this.monthlyThreshold2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.monthlyThreshold2.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // monthlyThresholdLabel1
            // 
            this.monthlyThresholdLabel1.AutoSize = true;
            this.monthlyThresholdLabel1.Location = new System.Drawing.Point(9, 16);
            this.monthlyThresholdLabel1.Name = "bej";
            this.monthlyThresholdLabel1.Size = new System.Drawing.Size(67, 13);
            this.monthlyThresholdLabel1.TabIndex = 3;
            this.monthlyThresholdLabel1.Text = "";
            // 
            // monthlyThreshold1
            // 
            this.monthlyThreshold1.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.monthlyThreshold1.Location = new System.Drawing.Point(140, 14);
            this.monthlyThreshold1.Name = "bek";
            this.monthlyThreshold1.Size = new System.Drawing.Size(70, 20);
            this.monthlyThreshold1.TabIndex = 2;
            this.monthlyThreshold1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.monthlyThreshold1.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // sourceGroup
            // 
            this.sourceGroup.Controls.Add(this.secondarySourceRadio);
            this.sourceGroup.Controls.Add(this.primarySourceRadio);
            this.sourceGroup.Location = new System.Drawing.Point(3, 6);
            this.sourceGroup.Name = "bep";
            this.sourceGroup.Size = new System.Drawing.Size(463, 32);
            this.sourceGroup.TabIndex = 7;
            this.sourceGroup.TabStop = false;
            this.sourceGroup.Text = "";
            // 
            // secondarySourceRadio
            // 
            this.secondarySourceRadio.AutoSize = true;
            this.secondarySourceRadio.Location = new System.Drawing.Point(313, 12);
            this.secondarySourceRadio.Name = "beq";
            this.secondarySourceRadio.Size = new System.Drawing.Size(133, 17);
            this.secondarySourceRadio.TabIndex = 1;
            this.secondarySourceRadio.Text = "";
            this.secondarySourceRadio.UseVisualStyleBackColor = true;
            // 
            // primarySourceRadio
            // 
            this.primarySourceRadio.AutoSize = true;
            this.primarySourceRadio.Checked = true;
            this.primarySourceRadio.Location = new System.Drawing.Point(49, 12);
            this.primarySourceRadio.Name = "ber";
            this.primarySourceRadio.Size = new System.Drawing.Size(118, 17);
            this.primarySourceRadio.TabIndex = 0;
            this.primarySourceRadio.TabStop = true;
            this.primarySourceRadio.Text = "";
            this.primarySourceRadio.UseVisualStyleBackColor = true;
            // 
            // conditionsGroup
            // 
            this.conditionsGroup.Controls.Add(this.ConditionsList);
            this.conditionsGroup.Location = new System.Drawing.Point(3, 195);
            this.conditionsGroup.Name = "ben";
            this.conditionsGroup.Size = new System.Drawing.Size(463, 196);
            this.conditionsGroup.TabIndex = 0;
            this.conditionsGroup.TabStop = false;
            this.conditionsGroup.Text = "";
            // 
            // ConditionsList
            // 
            this.ConditionsList.CheckOnClick = true;
            this.ConditionsList.FormattingEnabled = true;
            this.ConditionsList.Items.AddRange(new object[] {
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            ""});
            this.ConditionsList.Location = new System.Drawing.Point(15, 19);
            this.ConditionsList.MultiColumn = true;
            this.ConditionsList.Name = "beo";
            this.ConditionsList.Size = new System.Drawing.Size(433, 169);
            this.ConditionsList.TabIndex = 0;
            this.ConditionsList.ThreeDCheckBoxes = true;
            // 
            // annualThresholdGroup
            // 
            this.annualThresholdGroup.Controls.Add(this.annualThresholdLabel2);
            this.annualThresholdGroup.Controls.Add(this.annualThreshold2);
            this.annualThresholdGroup.Controls.Add(this.annualThreshold1);
            this.annualThresholdGroup.Controls.Add(this.annualThresholdLabel1);
            this.annualThresholdGroup.Location = new System.Drawing.Point(3, 41);
            this.annualThresholdGroup.Name = "bdi";
            this.annualThresholdGroup.Size = new System.Drawing.Size(463, 37);
            this.annualThresholdGroup.TabIndex = 8;
            this.annualThresholdGroup.TabStop = false;
            this.annualThresholdGroup.Text = "";
            // 
            // annualThresholdLabel2
            // 
            this.annualThresholdLabel2.AutoSize = true;
            this.annualThresholdLabel2.Location = new System.Drawing.Point(223, 13);
            this.annualThresholdLabel2.Name = "bdj";
            this.annualThresholdLabel2.Size = new System.Drawing.Size(31, 13);
            this.annualThresholdLabel2.TabIndex = 3;
            this.annualThresholdLabel2.Text = "";
            // 
            // annualThreshold2
            // 
            this.annualThreshold2.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.annualThreshold2.Location = new System.Drawing.Point(378, 11);
            this.annualThreshold2.Name = "bdk";
            this.annualThreshold2.Size = new System.Drawing.Size(70, 20);
            this.annualThreshold2.TabIndex = 2;
            this.annualThreshold2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.annualThreshold2.Value = new decimal(new int[] {
            80,
            0,
            0,
            0});
            // 
            // annualThreshold1
            // 
            this.annualThreshold1.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.annualThreshold1.Location = new System.Drawing.Point(138, 11);
            this.annualThreshold1.Name = "bdm";
            this.annualThreshold1.Size = new System.Drawing.Size(70, 20);
            this.annualThreshold1.TabIndex = 0;
            this.annualThreshold1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.annualThreshold1.Value = new decimal(new int[] {
            80,
            0,
            0,
            0});
            // 
            // annualThresholdLabel1
            // 
            this.annualThresholdLabel1.AutoSize = true;
            this.annualThresholdLabel1.Location = new System.Drawing.Point(14, 13);
            this.annualThresholdLabel1.Name = "bdl";
            this.annualThresholdLabel1.Size = new System.Drawing.Size(38, 13);
            this.annualThresholdLabel1.TabIndex = 1;
            this.annualThresholdLabel1.Text = "";
            // 
            // distributionsTab
            // 
            this.distributionsTab.Controls.Add(this.notesBox);
            this.distributionsTab.Controls.Add(this.returnPeriodGroup);
            this.distributionsTab.Controls.Add(this.fittingGroup);
            this.distributionsTab.Controls.Add(this.distributionGroup);
            this.distributionsTab.Location = new System.Drawing.Point(4, 22);
            this.distributionsTab.Name = "beu";
            this.distributionsTab.Padding = new System.Windows.Forms.Padding(3);
            this.distributionsTab.Size = new System.Drawing.Size(475, 394);
            this.distributionsTab.TabIndex = 4;
            this.distributionsTab.Text = "";
            this.distributionsTab.UseVisualStyleBackColor = true;
            // 
            // notesBox
            // 
            this.notesBox.BackColor = System.Drawing.Color.White;
            this.notesBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.notesBox.Location = new System.Drawing.Point(3, 355);
            this.notesBox.Name = "bfp";
            this.notesBox.ReadOnly = true;
            this.notesBox.Size = new System.Drawing.Size(460, 33);
            this.notesBox.TabIndex = 11;
            this.notesBox.Text = "";
            // 
            // returnPeriodGroup
            // 
            this.returnPeriodGroup.Controls.Add(this.addPeriodLabel);
            this.returnPeriodGroup.Controls.Add(this.newPeriodBox);
            this.returnPeriodGroup.Controls.Add(this.returnPeriodList);
            this.returnPeriodGroup.Location = new System.Drawing.Point(314, 6);
            this.returnPeriodGroup.Name = "bfm";
            this.returnPeriodGroup.Size = new System.Drawing.Size(155, 244);
            this.returnPeriodGroup.TabIndex = 7;
            this.returnPeriodGroup.TabStop = false;
            this.returnPeriodGroup.Text = "";
            // 
            // addPeriodLabel
            // 
            this.addPeriodLabel.AutoSize = true;
            this.addPeriodLabel.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.addPeriodLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.addPeriodLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.addPeriodLabel.Location = new System.Drawing.Point(127, 19);
            this.addPeriodLabel.Name = "bex";
            this.addPeriodLabel.Size = new System.Drawing.Size(21, 15);
            this.addPeriodLabel.TabIndex = 4;
            this.addPeriodLabel.Text = "";
            this.addPeriodLabel.Click += new System.EventHandler(this.OnAddPeriodClick);
            // 
            // newPeriodBox
            // 
            this.newPeriodBox.BackColor = System.Drawing.Color.Silver;
            this.newPeriodBox.Location = new System.Drawing.Point(54, 19);
            this.newPeriodBox.Name = "bew";
            this.newPeriodBox.Size = new System.Drawing.Size(74, 20);
            this.newPeriodBox.TabIndex = 5;
            this.newPeriodBox.Visible = false;
            this.newPeriodBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnNewPeriodKeyUp);
            // 
            // returnPeriodList
            // 
            this.returnPeriodList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.returnPeriodList.FormattingEnabled = true;
            this.returnPeriodList.Items.AddRange(new object[] {
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            ""});
            this.returnPeriodList.Location = new System.Drawing.Point(3, 16);
            this.returnPeriodList.Name = "bey";
            this.returnPeriodList.Size = new System.Drawing.Size(149, 225);
            this.returnPeriodList.TabIndex = 3;
            this.returnPeriodList.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnReturnPeriodListKeyUp);
            // 
            // fittingGroup
            // 
            this.fittingGroup.Controls.Add(this.resolutionLabel);
            this.fittingGroup.Controls.Add(this.resolutionUpDown);
            this.fittingGroup.Controls.Add(this.smoothingWindowLabel);
            this.fittingGroup.Controls.Add(this.smoothingWindowUpDown);
            this.fittingGroup.Controls.Add(this.epsilonLabel);
            this.fittingGroup.Controls.Add(this.epsilonUpDown);
            this.fittingGroup.Location = new System.Drawing.Point(6, 256);
            this.fittingGroup.Name = "bev";
            this.fittingGroup.Size = new System.Drawing.Size(458, 93);
            this.fittingGroup.TabIndex = 6;
            this.fittingGroup.TabStop = false;
            this.fittingGroup.Text = "";
            // 
            // resolutionLabel
            // 
            this.resolutionLabel.AutoSize = true;
            this.resolutionLabel.Location = new System.Drawing.Point(6, 46);
            this.resolutionLabel.Name = "bfg";
            this.resolutionLabel.Size = new System.Drawing.Size(209, 13);
            this.resolutionLabel.TabIndex = 13;
            this.resolutionLabel.Text = "";
            // 
            // resolutionUpDown
            // 
            this.resolutionUpDown.DecimalPlaces = 8;
            this.resolutionUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            327680});
            this.resolutionUpDown.Location = new System.Drawing.Point(362, 43);
            this.resolutionUpDown.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.resolutionUpDown.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            1376256});
            this.resolutionUpDown.Name = "bfh";
            this.resolutionUpDown.Size = new System.Drawing.Size(87, 20);
            this.resolutionUpDown.TabIndex = 12;
            this.resolutionUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.resolutionUpDown.Value = new decimal(new int[] {
            4,
            0,
            0,
            393216});
            // 
            // smoothingWindowLabel
            // 
            this.smoothingWindowLabel.AutoSize = true;
            this.smoothingWindowLabel.Location = new System.Drawing.Point(6, 69);
            this.smoothingWindowLabel.Name = "bfi";
            this.smoothingWindowLabel.Size = new System.Drawing.Size(164, 13);
            this.smoothingWindowLabel.TabIndex = 11;
            this.smoothingWindowLabel.Text = "";
            // 
            // smoothingWindowUpDown
            // 
            this.smoothingWindowUpDown.Location = new System.Drawing.Point(362, 66);
            this.smoothingWindowUpDown.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.smoothingWindowUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.smoothingWindowUpDown.Name = "bfj";
            this.smoothingWindowUpDown.Size = new System.Drawing.Size(87, 20);
            this.smoothingWindowUpDown.TabIndex = 10;
            this.smoothingWindowUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.smoothingWindowUpDown.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            // 
            // epsilonLabel
            // 
            this.epsilonLabel.AutoSize = true;
            this.epsilonLabel.Location = new System.Drawing.Point(6, 22);
            this.epsilonLabel.Name = "bfk";
            this.epsilonLabel.Size = new System.Drawing.Size(195, 13);
            this.epsilonLabel.TabIndex = 9;
            this.epsilonLabel.Text = "";
            // 
            // epsilonUpDown
            // 
            this.epsilonUpDown.DecimalPlaces = 8;
            this.epsilonUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            327680});
            this.epsilonUpDown.Location = new System.Drawing.Point(362, 19);
            this.epsilonUpDown.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.epsilonUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            458752});
            this.epsilonUpDown.Name = "bfl";
            this.epsilonUpDown.Size = new System.Drawing.Size(87, 20);
            this.epsilonUpDown.TabIndex = 8;
            this.epsilonUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.epsilonUpDown.Value = new decimal(new int[] {
            3,
            0,
            0,
            196608});
            // 
            // distributionGroup
            // 
            this.distributionGroup.Controls.Add(this.distributionList);
            this.distributionGroup.Location = new System.Drawing.Point(8, 6);
            this.distributionGroup.Name = "bez";
            this.distributionGroup.Size = new System.Drawing.Size(306, 244);
            this.distributionGroup.TabIndex = 2;
            this.distributionGroup.TabStop = false;
            this.distributionGroup.Text = "";
            // 
            // distributionList
            // 
            this.distributionList.CheckOnClick = true;
            this.distributionList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.distributionList.FormattingEnabled = true;
            this.distributionList.Location = new System.Drawing.Point(3, 16);
            this.distributionList.Name = "bfa";
            this.distributionList.Size = new System.Drawing.Size(300, 225);
            this.distributionList.TabIndex = 0;
            // 
            // acceptButton
            // 
            this.acceptButton.Location = new System.Drawing.Point(326, 438);
            this.acceptButton.Name = "bda";
            this.acceptButton.Size = new System.Drawing.Size(75, 23);
            this.acceptButton.TabIndex = 1;
            this.acceptButton.Text = "";
            this.acceptButton.UseVisualStyleBackColor = true;
            this.acceptButton.Click += new System.EventHandler(this.OnAcceptClick);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(407, 438);
            this.cancelButton.Name = "bdb";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.OnCancelClick);
            // 
            // AutoCloseCheck
            // 
            this.AutoCloseCheck.AutoSize = true;
            this.AutoCloseCheck.Location = new System.Drawing.Point(12, 444);
            this.AutoCloseCheck.Name = "bff";
            this.AutoCloseCheck.Size = new System.Drawing.Size(239, 17);
            this.AutoCloseCheck.TabIndex = 3;
            this.AutoCloseCheck.Text = "";
            this.AutoCloseCheck.UseVisualStyleBackColor = false;
            // 
            // StationSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(501, 473);
            this.Controls.Add(this.AutoCloseCheck);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.acceptButton);
            this.Controls.Add(this.mainTabs);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "";
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.generalTab.ResumeLayout(false);
            this.generalGroup.ResumeLayout(false);
            this.generalGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optionUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thresholdUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.decimalPlacesUpDown)).EndInit();
            this.colorGroup.ResumeLayout(false);
            this.colorGroup.PerformLayout();
            this.mainTabs.ResumeLayout(false);
            this.thresholdsTab.ResumeLayout(false);
            this.monthlyThresholdGroup.ResumeLayout(false);
            this.monthlyThresholdGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.monthlyThreshold8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.monthlyThreshold7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.monthlyThreshold6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.monthlyThreshold5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.monthlyThreshold4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.monthlyThreshold3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.monthlyThreshold2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.monthlyThreshold1)).EndInit();
            this.sourceGroup.ResumeLayout(false);
            this.sourceGroup.PerformLayout();
            this.conditionsGroup.ResumeLayout(false);
            this.annualThresholdGroup.ResumeLayout(false);
            this.annualThresholdGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.annualThreshold2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.annualThreshold1)).EndInit();
            this.distributionsTab.ResumeLayout(false);
            this.returnPeriodGroup.ResumeLayout(false);
            this.returnPeriodGroup.PerformLayout();
            this.fittingGroup.ResumeLayout(false);
            this.fittingGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.resolutionUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.smoothingWindowUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.epsilonUpDown)).EndInit();
            this.distributionGroup.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
