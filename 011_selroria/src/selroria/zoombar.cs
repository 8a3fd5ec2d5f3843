/*
 * Toolbar that switches the map's interaction mode and triggers one-off map commands. Its buttons
 * are built in OnCreateControl rather than in a constructor. Every click goes through
 * zoombar_ItemClicked, which acts only when a map is attached through Mapa and the map reports it
 * is not in use. Mode buttons write a _zoomTipo value into map.zoomtipo and then uncheck all
 * buttons. Command buttons call the map's zoom, full-screen or clear-selection methods directly.
 */
namespace selroria
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;



    public class zoombar : System.Windows.Forms.ToolStrip
    {
        /// <summary>
        /// Backing field for Mapa; while it is null, a click does nothing but show a message.
        /// </summary>
        public MapaF map;
        private ToolStripButton btnZoomMas;
        private ToolStripButton cmdButton2;
        private ToolStripButton MoveButton;
        private ToolStripButton tsbPan;
        private ToolStripButton tbSpecialEdit;
        private ToolStripButton tsbGlobo;
        private ToolStripButton tsbfullscrean;
        private ToolStripButton tsbZoomPlus;
        private ToolStripButton tbquitar;
        private ToolStripButton tsbzoomtoSelect;


        /// <summary>
        /// The category groups this property in the designer's property grid.
        /// </summary>
        [Category("Mapa")]
        public MapaF Mapa
        {
            get { return map; }
            set { map = value; }
        }   
        
        

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(zoombar));
            this.btnZoomMas = new System.Windows.Forms.ToolStripButton();
            this.cmdButton2 = new System.Windows.Forms.ToolStripButton();
            this.MoveButton = new System.Windows.Forms.ToolStripButton();
            this.tsbPan = new System.Windows.Forms.ToolStripButton();
            this.tbSpecialEdit = new System.Windows.Forms.ToolStripButton();
            this.tsbGlobo = new System.Windows.Forms.ToolStripButton();
            this.tsbZoomPlus = new System.Windows.Forms.ToolStripButton();
            this.tbquitar = new System.Windows.Forms.ToolStripButton();
            this.tsbzoomtoSelect = new System.Windows.Forms.ToolStripButton();
            this.tsbfullscrean = new System.Windows.Forms.ToolStripButton();
            this.SuspendLayout();
            // 
            // btnZoomMas
            // 
            this.btnZoomMas.CheckOnClick = true;
            this.btnZoomMas.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnZoomMas.Image = ((System.Drawing.Image)(resources.GetObject("btnZoomMas.Image")));
            this.btnZoomMas.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnZoomMas.Name = "btnZoomMas";
            this.btnZoomMas.Size = new System.Drawing.Size(23, 22);
            this.btnZoomMas.Text = "Zoom Mas";
            this.btnZoomMas.ToolTipText = "Zoom +";
            // 
            // cmdButton2
            // 
            this.cmdButton2.CheckOnClick = true;
            this.cmdButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cmdButton2.Image = ((System.Drawing.Image)(resources.GetObject("cmdButton2.Image")));
            this.cmdButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cmdButton2.Name = "cmdButton2";
            this.cmdButton2.Size = new System.Drawing.Size(23, 22);
            this.cmdButton2.Text = "Ampliacion";
            // 
            // MoveButton
            // 
            this.MoveButton.CheckOnClick = true;
            this.MoveButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.MoveButton.Image = ((System.Drawing.Image)(resources.GetObject("MoveButton.Image")));
            this.MoveButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MoveButton.Name = "MoveButton";
            this.MoveButton.Size = new System.Drawing.Size(23, 20);
            this.MoveButton.Text = "Seleccionar";
            // 
            // tsbPan
            // 
            this.tsbPan.CheckOnClick = true;
            this.tsbPan.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPan.Image = ((System.Drawing.Image)(resources.GetObject("tsbPan.Image")));
            this.tsbPan.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbPan.Name = "tsbPan";
            this.tsbPan.Size = new System.Drawing.Size(23, 20);
            this.tsbPan.Text = "Sel";
            // 
            // tbSpecialEdit
            // 
            this.tbSpecialEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbSpecialEdit.Image = ((System.Drawing.Image)(resources.GetObject("tbSpecialEdit.Image")));
            this.tbSpecialEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbSpecialEdit.Name = "tbSpecialEdit";
            this.tbSpecialEdit.Size = new System.Drawing.Size(23, 20);
            this.tbSpecialEdit.Text = "Mano";
            this.tbSpecialEdit.ToolTipText = "Mover Mapa";
            // 
            // tsbGlobo
            // 
            this.tsbGlobo.Checked = true;
            this.tsbGlobo.CheckOnClick = true;
            this.tsbGlobo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsbGlobo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbGlobo.Image = ((System.Drawing.Image)(resources.GetObject("tsbGlobo.Image")));
            this.tsbGlobo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbGlobo.Name = "tsbGlobo";
            this.tsbGlobo.Size = new System.Drawing.Size(23, 22);
            this.tsbGlobo.Text = "Globo";
            // 
            // tsbZoomPlus
            // 
            this.tsbZoomPlus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbZoomPlus.Image = ((System.Drawing.Image)(resources.GetObject("tsbZoomPlus.Image")));
            this.tsbZoomPlus.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbZoomPlus.Name = "tsbZoomPlus";
            this.tsbZoomPlus.Size = new System.Drawing.Size(23, 20);
            this.tsbZoomPlus.Text = "ZoomPlus";
            this.tsbZoomPlus.ToolTipText = "Zoom a la capa seleccionada ";
            // 
            // tbquitar
            // 
            this.tbquitar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbquitar.Image = ((System.Drawing.Image)(resources.GetObject("tbquitar.Image")));
            this.tbquitar.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbquitar.Name = "tbquitar";
            this.tbquitar.Size = new System.Drawing.Size(23, 20);
            this.tbquitar.Text = "Clear Selection";
            this.tbquitar.ToolTipText = "Clear Selection";
            // 
            // tsbzoomtoSelect
            // 
            this.tsbzoomtoSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbzoomtoSelect.Image = ((System.Drawing.Image)(resources.GetObject("tsbzoomtoSelect.Image")));
            this.tsbzoomtoSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbzoomtoSelect.Name = "tsbzoomtoSelect";
            this.tsbzoomtoSelect.Size = new System.Drawing.Size(23, 20);
            this.tsbzoomtoSelect.Text = "Zoom a la seleccion";
            this.tsbzoomtoSelect.ToolTipText = "Zoom a la seleccion";
            // 
            // tsbfullscrean
            // 
            this.tsbfullscrean.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbfullscrean.Image = ((System.Drawing.Image)(resources.GetObject("tsbfullscrean.Image")));
            this.tsbfullscrean.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbfullscrean.Name = "tsbfullscrean";
            this.tsbfullscrean.Size = new System.Drawing.Size(23, 23);
            this.tsbfullscrean.Text = "Full Screan";
            this.tsbfullscrean.ToolTipText = "Full Screan";
            // 
            // zoombar
            // 
            this.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbGlobo,
            this.btnZoomMas,
            this.cmdButton2,
            this.tsbPan,
            this.tbquitar,
            this.tsbzoomtoSelect,
            this.tsbZoomPlus,
            this.MoveButton,
            this.tsbfullscrean,
            this.tbSpecialEdit});
            this.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.zoombar_ItemClicked);
            this.ResumeLayout(false);

        }


        /// <summary>
        /// Buttons are created here, so Items stays empty until the control is first created.
        /// </summary>
        protected override void OnCreateControl()
        {
            InitializeComponent();
            this.GripStyle = ToolStripGripStyle.Hidden;

            base.OnCreateControl();
        }
        private void zoombar_ItemClicked(System.Object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e)
        {

            // While the handler runs, the strip and every item are disabled so no second click is
            // taken mid-action; both are turned back on at the end.
            this.Enabled = false;
            bool res = false;
            // If the map reports IsInUse, the click is ignored entirely.
            if (this.map == null || this.map.IsInUse == false)
            {
                this.Enabled = false;

                if (map != null)
                {
                    foreach (ToolStripItem it in this.Items)
                        it.Enabled = false;

                    if (e.ClickedItem == this.tsbGlobo)
                    {
                        map.zoomtipo = _zoomTipo.None ;
                        res = true;

                    }

                    if (e.ClickedItem == this.btnZoomMas)
                    {
                        map.zoomtipo = _zoomTipo.ZoomMas ;
                        res = true;

                    }
                    if (e.ClickedItem == this.cmdButton2)
                    {
                        map.zoomtipo = _zoomTipo.ZoomMenos;
                        res = true;
                    }

                    if (e.ClickedItem == this.MoveButton)
                    {
                        // Selection maps to SelectC, while tsbPan and tbSpecialEdit both set Pan.
                        map.zoomtipo = _zoomTipo.SelectC ;
                        res = true;

                    }

                    if (e.ClickedItem == this.tsbPan)
                    {
                        map.zoomtipo = _zoomTipo.Pan ;
                        res = true;

                    }

                    if (e.ClickedItem == this.tsbzoomtoSelect)
                    {

                        map.ZoomToSelect();

                    }

                    if (e.ClickedItem == this.tbquitar)
                    {
                        // Any exception from clearing the selection is swallowed and reported in a
                        // message box.
                        try
                        {
                            Mapa.ClearSelectPartsSelectedTheme();
                        }
                        catch
                        {
                            MessageBox.Show("No se puede seleccionar");
                           
                        }

                    }

                    if (e.ClickedItem == this.tsbZoomPlus)
                    {



                        // Zooms to the layer selected in the map's current SelectedMap.
                        map.ZoomToLayer(map.SelectedMap.SelectedLayerIndex);


                    }

                    if (e.ClickedItem == this.tsbfullscrean)
                    {



                        map.FullScrean();


                    }


                    if (e.ClickedItem == this.tbSpecialEdit)

                    {
                        map.zoomtipo = _zoomTipo.Pan;
                        res = true;

                    }
                    if (res == true)
                    {

                        // The cast to ToolStripButton holds because every item added in
                        // InitializeComponent is a ToolStripButton.
                        foreach (ToolStripButton it in this.Items)
                        {
                            it.Checked = false;
                        }

                    }
                    foreach (ToolStripItem it in this.Items)
                        it.Enabled = true;
                }

                else
                {
                   
                    // Reached only when no map is attached.
                    MessageBox.Show("Seleccione una herramienta");
                }
            }
            this.Enabled = true;
        }
    }
}
