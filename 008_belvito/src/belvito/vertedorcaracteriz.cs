/*
 * Edits a vertedor in a modal dialog. verted must be set before the form loads; Load copies its
 * name, type, length, coefficient, elevation and type-specific values into the controls, and
 * btnAceptar_click replaces verted with a new instance built from them. Changing the type combo
 * relabels fields, shows or hides the opening-height and curve controls, and resizes the form.
 * Ticking checkAbierto reads a comma-separated file into Curva, and the datacargada flag keeps
 * that handler inert until Load has filled the controls.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace belvito
{
    using System.Windows.Forms;

    public partial class vertedorcaracteriz : Form
    {

        /// <summary>
        /// Read by Load to fill the controls and replaced by a new instance when Aceptar is
        /// clicked, so the caller reads the result here after an OK result.
        /// </summary>
        public vertedor verted;

        /// <summary>
        /// Stays false until every value in Load has been assigned, so setting checkAbierto.Checked
        /// from Load does not open a file dialog.
        /// </summary>
        private bool datacargada = false;
        /// <summary>
        /// Holds either the curve copied from verted.Aperturas in Load or one read from a file, and
        /// is passed to the constructor only for type index 1 with the box ticked.
        /// </summary>
        public vertedor.CurvasAperura Curva;

        #region Constructor

        public vertedorcaracteriz()
        {
            this.InitializeComponent();
        }
        #endregion

        #region Disposing

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        #endregion

        #region Events

        /// <summary>
        /// Any value outside a control's range throws and lands in the catch, which cancels the
        /// dialog; for example a Longitud of 0 is below numLong's minimum of 0.01.
        /// </summary>
        private void idtqvertmodif_Load(object sender, EventArgs e)
        {
            this.numdh.Enabled = true;
            this.lblcd.Enabled = true;
            this.cmbtipo.SelectedIndex = 0;
            try
            {
                tbxNombre.Text = this.verted.nombre;
                // The enum value is used directly as the combo index, so the enum order must match
                // the four items; this fires cmbtipo_SelectedValueChanged, which lays out the form
                // for that type.
                cmbtipo.SelectedIndex = (int)verted.Tipo_estructura;
                numLong.Value = (decimal)verted.Longitud;
                numcd.Value = (decimal)verted.DischargeCoeff;
                numelev.Value = (decimal)verted.elev;

                // Runs after the type is selected, so disabling numdh here when a curve exists
                // overrides the re-enable that selecting index 1 performs.
                if (verted.Tipo_estructura == vertedor.Tipo_elem.Vertedor_de_Cresta_Controlada)
                {
                    if (verted.Aperturas == null)
                    {
                        numdh.Value = (decimal)verted.Parametros[3];
                    }
                    else
                    {
                        Curva = verted.Aperturas;
                        checkAbierto.Checked = true;
                        tbxNombreArchivo.Text = verted.Aperturas.nombre;
                        this.numdh.Enabled = false;
                    }
                }

                // Parametros[0] to [3] replace the length, coefficient and elevation just loaded
                // from the properties, and numdh is set last so it also replaces the 0.6 that
                // index 3 writes.
                if (verted.Tipo_estructura == vertedor.Tipo_elem.Curvelt)
                {
                    numLong.Value = (decimal)verted.Parametros[0];
                    numcd.Value = (decimal)verted.Parametros[1];
                    numelev.Value = (decimal)verted.Parametros[2];
                    numdh.Value = (decimal)verted.Parametros[3];
                }
                this.datacargada = true;
            }
            catch
            {
                MessageBox.Show(TextLookup.Lookup("{<:"));
                DialogResult = DialogResult.Cancel;
            }

        }

        /// <summary>
        /// Picks a constructor overload by type index; the ticked-box test for index 1 must come
        /// before the plain index 1 test, otherwise the curve overload is never reached.
        /// </summary>
        private void btnAceptar_click(object sender, EventArgs e)
        {
            if (cmbtipo.SelectedIndex == 0)
                this.verted = new vertedor(tbxNombre.Text, (vertedor.Tipo_elem)this.cmbtipo.SelectedIndex, (double)numLong.Value, (double)this.numcd.Value, (double)this.numelev.Value);
            else if (cmbtipo.SelectedIndex == 1 && checkAbierto.Checked)
                this.verted = new vertedor(tbxNombre.Text, (vertedor.Tipo_elem)this.cmbtipo.SelectedIndex, (double)numLong.Value, (double)this.numcd.Value, (double)this.numelev.Value, Curva);
            else if (cmbtipo.SelectedIndex == 2)
                this.verted = new vertedor(tbxNombre.Text, (vertedor.Tipo_elem)this.cmbtipo.SelectedIndex, (double)numLong.Value, (double)this.numcd.Value, (double)this.numelev.Value);
            else if (cmbtipo.SelectedIndex == 1)
                this.verted = new vertedor(tbxNombre.Text, (vertedor.Tipo_elem)this.cmbtipo.SelectedIndex, (double)numLong.Value, (double)this.numcd.Value, (double)this.numelev.Value, (double)this.numdh.Value);
            else if (cmbtipo.SelectedIndex == 3)
                this.verted = new vertedor(tbxNombre.Text, (vertedor.Tipo_elem)this.cmbtipo.SelectedIndex, (double)numLong.Value, (double)this.numcd.Value, (double)this.numelev.Value, (double)this.numdh.Value, true);

            // OK is set even when no branch matched, in which case verted is left as it was.
            DialogResult = DialogResult.OK;
        }

        private void btnCancelar_click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// In every branch the buttons sit 68 pixels below the group's height and the form is 66
        /// taller than that, for example 92, then 160, then 226 for indices 0 and 2.
        /// </summary>
        private void cmbtipo_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbtipo.SelectedIndex == 0)
                {
                    lblX.Text = TextLookup.Lookup("\\{=tv");
                    lblY.Text = TextLookup.Lookup(":.6123ª0?ww{pv.");
                    lblh.Text = TextLookup.Lookup("<>u8« 2z");
                    // Hidden but left enabled; Aceptar ignores numdh for indices 0 and 2.
                    lblcd.Visible = false;
                    numdh.Visible = false;
                    checkAbierto.Visible = false;
                    tbxNombreArchivo.Visible = false;
                    gbxPuntos.Height = 92;
                    btnAceptar.Location = new System.Drawing.Point(btnAceptar.Location.X, 160);
                    btnCancelar.Location = new System.Drawing.Point(btnCancelar.Location.X, 160);
                    this.Height = 226;
                }
                else if (cmbtipo.SelectedIndex == 1)
                {
                    lblX.Text = TextLookup.Lookup("\\{=tv");
                    lblY.Text = TextLookup.Lookup(":.6123ª0?ww{pv.");
                    lblh.Text = TextLookup.Lookup("<>u8« 2z");
                    lblcd.Text = TextLookup.Lookup("+'55«º<tv=tv`!z{");
                    lblcd.Visible = true;
                    numdh.Visible = true;
                    numdh.Enabled = true;
                    lblcd.Enabled = true;
                    checkAbierto.Visible = true;
                    tbxNombreArchivo.Visible = true;
                    gbxPuntos.Height = 137;

                    btnAceptar.Location = new System.Drawing.Point(btnAceptar.Location.X, 205);
                    btnCancelar.Location = new System.Drawing.Point(btnCancelar.Location.X, 205);
                    this.Height = 271;

                }
                else if (cmbtipo.SelectedIndex == 2)
                {
                    lblX.Text = TextLookup.Lookup("\\{=tv");
                    lblY.Text = TextLookup.Lookup(":.6123ª0?ww{pv.");
                    lblh.Text = TextLookup.Lookup("<>u8« 2z");
                    lblcd.Visible = false;
                    numdh.Visible = false;
                    checkAbierto.Visible = false;
                    tbxNombreArchivo.Visible = false;
                    gbxPuntos.Height = 92;
                    btnAceptar.Location = new System.Drawing.Point(btnAceptar.Location.X, 160);
                    btnCancelar.Location = new System.Drawing.Point(btnCancelar.Location.X, 160);
                    this.Height = 226;
                }
                else if (cmbtipo.SelectedIndex == 3)
                {
                    lblX.Text = TextLookup.Lookup("\\{=tv");
                    lblY.Text = TextLookup.Lookup(":.6123ª0?ww{pv.");
                    lblh.Text = TextLookup.Lookup("<>u8« 2z");
                    lblcd.Text = TextLookup.Lookup("+'55«º<tv=tv`!z{");
                    lblcd.Visible = true;
                    numdh.Visible = true;
                    checkAbierto.Visible = false;
                    tbxNombreArchivo.Visible = false;
                    gbxPuntos.Height = 122;
                    // Resets the opening height to 0.6 every time index 3 is selected, including
                    // during Load.
                    numdh.Value = (decimal).6m;
                    btnAceptar.Location = new System.Drawing.Point(btnAceptar.Location.X, 190);
                    btnCancelar.Location = new System.Drawing.Point(btnCancelar.Location.X, 190);
                    this.Height = 256;
                }

            }
            catch
            {
                // Abort closes the modal dialog just as Cancel would.
                MessageBox.Show(TextLookup.Lookup(".+3.<«1r{<:"));
                DialogResult = DialogResult.Abort;
            }

        }

        private void checkAbierto_CheckedChanged(object sender, EventArgs e)
        {
            // Ignores changes made while Load is still filling the controls.
            if (!this.datacargada)
                return;
            try
            {
                if (checkAbierto.Checked)
                {

                    OpenFileDialog filedialog = new OpenFileDialog();
                    filedialog.SupportMultiDottedExtensions = false;
                    filedialog.FilterIndex = 0;
                    filedialog.Multiselect = false;
                    filedialog.Title = TextLookup.Lookup("}+3//56º<");
                    filedialog.CheckFileExists = true;

                    // Unchecking after a cancelled dialog fires this handler again, which runs the
                    // unchecked branch as well.
                    if (filedialog.ShowDialog() == DialogResult.OK)
                    {

                        string lfichero = filedialog.FileName;
                        if (lfichero == null)
                        {
                            lfichero = TextLookup.Lookup("");
                        }

                        StreamReader leer = new StreamReader(lfichero);

                        List<double> pAngulo = new List<double>();
                        List<double> pCoef = new List<double>();

                        // The first line is discarded as a header; an empty file leaves both lists
                        // empty.
                        string linea = leer.ReadLine();
                        linea = leer.ReadLine();
                        while (linea != null)
                        {
                            // Each line is split on commas, column 0 going to pAngulo and column 1
                            // to pCoef, so "10,0.65" adds 10 and 0.65 in a culture using a dot; a
                            // line without a comma or with a bad number throws into the catch
                            // below.
                            string[] partes = linea.Split(new char[] { ',' });
                            if (partes[1].ToString() != TextLookup.Lookup(""))
                            {
                                pAngulo.Add(Convert.ToDouble(partes[0].ToString()));
                                pCoef.Add(Convert.ToDouble(partes[1].ToString()));
                            }
                            linea = leer.ReadLine();
                        }
                        // SafeFileName has no directory, so only the bare file name is stored as
                        // the curve name and shown.
                        this.Curva = new vertedor.CurvasAperura(filedialog.SafeFileName, pAngulo, pCoef);
                        tbxNombreArchivo.Text = filedialog.SafeFileName;
                        numdh.Enabled = false;
                    }
                    else
                    {
                        checkAbierto.Checked = false;
                        this.Curva = null;
                        numdh.Enabled = true;
                        tbxNombreArchivo.Text = "";
                    }

                }
                else
                {
                    this.Curva = null;
                    numdh.Enabled = true;
                    tbxNombreArchivo.Text = "";
                }

            }
            catch
            {
                // The box stays ticked and Curva keeps its previous value after a failed read.
                numdh.Enabled = true;
                MessageBox.Show(TextLookup.Lookup(";𷰰0:761283«28«5{=<"));
            }

        }
        #endregion
    }
}
