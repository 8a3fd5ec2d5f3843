/*
 * Shows a fixed list of 33 databases, each with a status text and version, and lets the user tick
 * some of them and download them. On load, and again after every install run, the list is rebuilt.
 * The rebuild asks basesclimatologicas.buscar for one online version and for each row's local
 * version, then compares the two. Pressing install locks the list and starts a worker thread. The
 * worker walks the checked rows, calls ClimateDownloader for each one and posts progress to the
 * label through Invoke. When the run ends, it rebuilds the list on the UI thread and unlocks the
 * controls.
 */
using System;
using System.Drawing;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using Properties = ClimateUpdater.Properties;

namespace ClimateData
{
    public partial class MainForm : Form
    {

        public MainForm()
        {
            InitializeComponent();
        }

        private void button_cerrar_Click(object sender, EventArgs e)
        {
            // The same resource text serves as both message and caption, and the DialogResult is
            // turned into its name so it can be compared with a resource string.
            string mensaje_resultado = MessageBox.Show((Properties.Resources.MensajeCerrarPrograma), (Properties.Resources.MensajeCerrarPrograma), MessageBoxButtons.OKCancel).ToString();

            // The program exits only when that name equals MensajeResultadoAceptar; any other
            // answer leaves the form open.
            if (mensaje_resultado == Properties.Resources.MensajeResultadoAceptar)
            {
                Application.Exit();
            }

        }

        private void button_instalar_Click(object sender, EventArgs e)
        {

            // The list is locked before the worker starts, so the checked rows cannot change while
            // Actualizar reads them; Actualizar unlocks it at the end.
            listViewBasedeDatos.Enabled = false; //Deshabilito los campos cuando se ejecuta el proceso

            // Actualizar runs on this new thread, so every change it makes to a control goes
            // through Invoke.
            Thread Proceso_Actualizar = new Thread(new ThreadStart(Actualizar));
            Proceso_Actualizar.Start();

        }

        private void Form_Main_Load(object sender, EventArgs e)
        {
            try
            {

                // AppDirectory comes from FileInfo.DirectoryName, which has no trailing separator,
                // and the resource name is appended to it as it stands.
                string IconoEvento = Program.AppDirectory + Properties.Resources.IconoEvento;
                statusImages.Images.Add(Image.FromFile(IconoEvento));
                statusImages.Images.Keys.Add(Properties.Resources.IconoEvento);

                string IconoJuntos = Program.AppDirectory + Properties.Resources.IconoJuntos;
                statusImages.Images.Add(Image.FromFile(IconoJuntos));
                statusImages.Images.Keys.Add(Properties.Resources.IconoJuntos);


                string IconoCaliente = Program.AppDirectory + Properties.Resources.IconoCaliente;
                statusImages.Images.Add(Image.FromFile(IconoCaliente));
                statusImages.Images.Keys.Add(Properties.Resources.IconoCaliente);

                //---------Cargando Datos del Control---------------------
                StringTable datosbd = new StringTable();
                int i = 0;

                // Clearing first keeps each row's index equal to the loop counter i, which the
                // Items[i] lookups below rely on.
                listViewBasedeDatos.Items.Clear();

                // The online version is fetched once and compared with every row; a result of 0
                // gives MensajeNoExiste for every row that is installed locally.
                double versionOnline = basesclimatologicas.buscar.GetOnlineVersion();

                for (i = 0; i < 33; i++) //----------------------------cantidad de BD a mostrar
                {

                    listViewBasedeDatos.Items.Add(datosbd.GetText(i));

                    double var = 0;

                    // Rows 0 to 9 are looked up as IdentificadorDatabase followed by the digit,
                    // and rows 10 to 32 by the bare number.
                    if (i < 10)
                    {
                        var = basesclimatologicas.buscar.CheckVersion(Properties.Resources.IdentificadorDatabase + i.ToString());
                    }
                    else
                    {
                        var = basesclimatologicas.buscar.CheckVersion(i.ToString());
                    }

                    // A local version of 0 gives MensajeDescargar and no version column; otherwise
                    // MensajeActualizar is used when the online version is greater, and
                    // MensajeUltimaActualizacion when it is not.
                    if (var == 0)
                    {
                        listViewBasedeDatos.Items[i].SubItems.Add(Properties.Resources.MensajeDescargar);
                    }
                    else
                    {
                        if (versionOnline == 0)
                        {
                            listViewBasedeDatos.Items[i].SubItems.Add(Properties.Resources.MensajeNoExiste);
                        }
                        else
                        {
                            if (versionOnline > var)
                            {
                                listViewBasedeDatos.Items[i].SubItems.Add(Properties.Resources.MensajeActualizar);
                            }
                            else
                            {
                                listViewBasedeDatos.Items[i].SubItems.Add(Properties.Resources.MensajeUltimaActualizacion);
                            }
                        }

                        // Here the version column is added for every nonzero local version, even
                        // when the online version is 0; for example 201503 shows as "03", the
                        // separator, then "2015".
                        listViewBasedeDatos.Items[i].SubItems.Add(var.ToString().Substring(4, 2) + Properties.Resources.Separador + var.ToString().Substring(0, 4));


                    }
                }

            }
            catch
            {
                // Any exception in loading the icons or looking up versions ends the fill, and the
                // rows added before it stay in the list.
                MessageBox.Show(Properties.Resources.MensajePorFavorVerifiqueSuConexionAInternet);
            }
        }


        /// <summary>
        /// Rebuilds the list in the same way as Form_Main_Load, but without loading icons. Here the
        /// version column is added only when the online version is nonzero. Actualizar calls this
        /// on the UI thread after a run.
        /// </summary>
        private void Form_Main_CargarDatos()
        {
            try
            {
                StringTable datosbd = new StringTable();
                int i = 0;

                listViewBasedeDatos.Items.Clear();

                double versionOnline = basesclimatologicas.buscar.GetOnlineVersion();

                for (i = 0; i < 33; i++) //----------------------------cantidad de BD a mostrar
                {

                    listViewBasedeDatos.Items.Add(datosbd.GetText(i));

                    double var = 0;

                    if (i < 10)
                    {
                        var = basesclimatologicas.buscar.CheckVersion(Properties.Resources.IdentificadorDatabase + i.ToString());
                    }
                    else
                    {
                        var = basesclimatologicas.buscar.CheckVersion(i.ToString());
                    }

                    if (var == 0)
                    {
                        listViewBasedeDatos.Items[i].SubItems.Add(Properties.Resources.MensajeDescargar);
                    }
                    else
                    {
                        if (versionOnline == 0)
                        {
                            listViewBasedeDatos.Items[i].SubItems.Add(Properties.Resources.MensajeNoExiste);
                        }
                        else
                        {
                            if (versionOnline > var)
                            {
                                listViewBasedeDatos.Items[i].SubItems.Add(Properties.Resources.MensajeActualizar);
                            }
                            else
                            {
                                listViewBasedeDatos.Items[i].SubItems.Add(Properties.Resources.MensajeUltimaActualizacion);
                            }

                            listViewBasedeDatos.Items[i].SubItems.Add(var.ToString().Substring(4, 2) + Properties.Resources.Separador + var.ToString().Substring(0, 4));
                        }


                    }
                }

            }
            catch
            {
                MessageBox.Show("Espere unos minutos, error conicidente del Microservidor DataBox Porfavor intente em 5 min");
            }
        }
        //----inicio evento funcional------------------

        private void TreeViewOptimizado_AfterCheck(object sender, TreeViewEventArgs e)  //---manejador para los elemntos de los TreeView-------
        {


            // The node's new check state is copied to its direct children. If this handler is
            // attached to the tree, each child change raises AfterCheck again, so the state
            // spreads down to every descendant.
            bool check = e.Node.Checked;

            if (check == true) //---Selecciona todo los Nodos Hijos del elemento padre//---
            {
                foreach (TreeNode node in e.Node.Nodes)
                {
                    node.Checked = true;
                }

            }
            else
            {

                foreach (TreeNode node in e.Node.Nodes)
                {
                    node.Checked = false;
                }

            }
            // This pauses the UI thread for 10 ms on each call, including each call raised again
            // for a child.
            Thread.Sleep(10);

        }
        //----termino evento funcional------------------


        private void Actualizar()
        {

            // Install and select-all are disabled for the run, alongside the list locked by the
            // click handler.
            this.Invoke(new MethodInvoker(delegate () { button_instalar.Enabled = false; }));
            this.Invoke(new MethodInvoker(delegate () { checkBoxSeleccionarTodos.Enabled = false; }));
            int j = 1;
            int cuentaerror = 0;

            // This loop runs only once, with i = 0, so func is always UpdateMode.Primary and the
            // fetch branch below is always taken.
            for (int i = 0; i < 1; i++)
            {
                UpdateMode func = (UpdateMode)i;

                for (j = 0; j < listViewBasedeDatos.Items.Count; j++)
                {
                    if (listViewBasedeDatos.Items[j].Checked)
                    {
                        // Invoke blocks until the delegate has run, so the captured j is still the
                        // current row index when the label is set.
                        this.Invoke(new MethodInvoker(delegate () { label_mensaje.Text = Properties.Resources.EstadoDescargando + listViewBasedeDatos.Items[j].Text; }));

                        try
                        {
                            // The downloader is set up with the row index, then FetchDataFiles
                            // downloads it, and a message box follows for each successful row.
                            ClimateDownloader.SetupDataFolders(func, j);

                            if (i == 0)
                            {

                                ClimateDownloader.FetchDataFiles();

                                MessageBox.Show(Properties.Resources.MensajeDescargaFinalizada);

                            }


                        }
                        catch
                        {

                            this.Invoke(new MethodInvoker(delegate () { label_mensaje.Text = Properties.Resources.EstadoErrorDescarga + listViewBasedeDatos.Items[j].Text; }));

                            // A failed row is counted and followed by a 5-second pause, and the
                            // loop goes on to the next checked row.
                            cuentaerror = cuentaerror + 1;


                            Thread.Sleep(5000);
                        }

                    }
                }
            }

            // The closing steps disable install, show the error count and rebuild the list, then
            // re-enable select-all, the list and install, in that order.
            this.Invoke(new MethodInvoker(delegate () { button_instalar.Enabled = false; }));
            this.Invoke(new MethodInvoker(delegate () { button_cerrar.Text = Properties.Resources.EstadoDescargaFinalizada; }));
            this.Invoke(new MethodInvoker(delegate () { label_mensaje.Text = Properties.Resources.MensajeErroresDescarga + cuentaerror.ToString(); }));
            this.Invoke(new MethodInvoker(delegate () { Form_Main_CargarDatos(); }));
            this.Invoke(new MethodInvoker(delegate () { checkBoxSeleccionarTodos.Enabled = true; }));
            this.Invoke(new MethodInvoker(delegate () { listViewBasedeDatos.Enabled = true; }));
            this.Invoke(new MethodInvoker(delegate () { button_instalar.Enabled = true; }));

        }

        private void Form_Main_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }

        private void checkBoxSeleccionarTodos_CheckedChanged(object sender, EventArgs e)
        {
            // Rows 0 to 32 are indexed directly, so this needs all 33 rows to be present. Fewer
            // rows, after a failed load, make the indexing throw.
            bool seleccionar_todos = checkBoxSeleccionarTodos.Checked;

            for (int i = 0; i < 33; i++)
            {
                listViewBasedeDatos.Items[i].Checked = (seleccionar_todos == true) ? true : false;
            }
        }
    }
}
