using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;

namespace selroria
{
    /// <summary>
    /// TabControl for the map
    /// </summary>
    [ToolboxBitmap(typeof(TabControl))]
    public class TabMap : TabControl
    {
        /// <summary>
        /// Lists the Layers Contained
        /// </summary>
        public TreeMap TreeLayers;
        /// <summary>
        /// Path of the layers
        /// </summary>
        public TreeMap TrePath;
        /// <summary>
        /// Table property
        /// </summary>
        public atribtableAd Atribtable;
        /// <summary>
        /// Map property
        /// </summary>
        public MapaF mapa;

        /// <summary>
        /// Map asociated
        /// </summary>
        [System.ComponentModel.Category("Mapa")]
        public MapaF Mapa
        {
            get
            {
                MapaF m;
                m= this.mapa;
                return m;
            }
            set { this.mapa = value; }
        }
        /// <summary>
        /// Atribut table costrol asociated
        /// </summary>
        [System.ComponentModel.Category("Tabla")]
        public atribtableAd AtribTable
        {
            get
            {
                atribtableAd a;
                a = this.Atribtable;
                return a;
            }
            set { this.Atribtable = value; }
        }
        /// <summary>
        /// Creates the tab Map
        /// </summary>
        public TabMap()
        {
            this.Dock = DockStyle.Fill;
            this.Alignment = TabAlignment.Bottom;
        }
        /// <summary>
        /// Refresh de TABS
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            if(TreeLayers != null)
            TreeLayers.Refresh();
            if(TrePath != null)
            TrePath.Refresh();
        }
        /// <summary>
        /// Adds a map to the tree views
        /// </summary>
        public void AddMap()
        {
            TreeLayers.AddMap();
            TrePath.AddMap();
        }
        /// <summary>
        /// Adds a Layers to Views
        /// </summary>
        /// <param name="mapindex">Index of the map in the tree Index</param>
        public void AddThem(int mapindex)
        {
            TreeLayers.AddLayer(mapindex);
            TrePath.AddLayer(mapindex);
        }
        /// <summary>
        /// Removes a Layers to Views
        /// </summary>
        /// <param name="mapindex">Index of the map in the tree</param>
        /// <param name="Layerindex">Index of the layer int the tree</param>
        public void RemoveThem(int mapindex, int Layerindex)
        {
            TreeLayers.Nodes[mapindex].Nodes[Layerindex].Remove();
            TrePath.Nodes[mapindex].Nodes[Layerindex].Remove();
        }
        #region rendreing eventes

        /// <summary>
        /// OnCreateControl
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            this.TabPages.Clear();
            this.TabPages.Add("Layers");
            this.TabPages.Add(ac.jd("WűɷͣѲ"));
            TreeLayers = new TreeMap();
            TrePath = new TreeMap();
            TreeLayers.Type = TreeMap.TreeType.LayName;
            TrePath.Type = TreeMap.TreeType.LayPath;
            TreeLayers.Dock = DockStyle.Fill;
            TreeLayers.mapa = mapa;
            TreeLayers.Dock = DockStyle.Fill;
            TreeLayers.mapa = mapa;
            TreeLayers.Font = Font;
            TrePath.Dock = DockStyle.Fill;
            TrePath.mapa = mapa;
            TrePath.Dock = DockStyle.Fill;
            TrePath.mapa = mapa;
            TrePath.Font = Font;
            this.TabPages[0].Controls.Add(TreeLayers);
            this.TabPages[1].Controls.Add(TrePath);
            TreeLayers.AtribTable = Atribtable;
            TrePath.AtribTable = Atribtable;
            Refresh();
        }
        /// <summary>
        /// OnChangueSelected
        /// </summary>
        /// <param name="e">Event params</param>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if(TabCount>0)Refresh();
        }
        /// <summary>
        /// OnControlAdded
        /// </summary>
        /// <param name="e">Event params</param>
        protected override void OnControlAdded(ControlEventArgs e)
        {

            if (this.TabCount == 2)
            {
                return;
            }
            else base.OnControlAdded(e);
        }
        #endregion

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);
        }
    }
}
