/*
 * A TreeView control that shows a map object's projects as top-level nodes and each project's
 * layers as child nodes, with a color swatch image beside every layer. LoadTemMap and AddLayer
 * build nodes from the map data and write any missing swatch PNG files through the nested
 * PictureBox helper. Tree events feed back into the map: selecting a layer stores it as the
 * selected layer and binds the attribute table, checking a node toggles layer or map visibility,
 * and dragging reorders layer nodes and then the map's layer order. Double-clicking a layer opens
 * a customization dialog; its result updates the layer, rebuilds the tree and reloads the map on a
 * new thread. The mapa field must be set before nodes are loaded or events arrive, because most
 * paths use it without a null check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;


namespace selroria
{
    #region 01 TreeMap Extends
    /// <summary>
    /// Extensión del tipo TreeView en Tree Map para utilización de los datos de un MapaF
    /// </summary>
    [ToolboxBitmap(typeof(TreeMap))]
    public class TreeMap : TreeView
    {
        #region 10 Variables Puras
        /// <summary>
        /// WM_LBUTTONDBLCLK
        /// </summary>
        const int fw = 0x203;
        /// <summary>
        /// WM_RBUTTONDOWN
        /// </summary>
        const int fx = 516;

        #endregion
        #region 11 Variables TreeMap
        /// <summary>
        /// Helper that renders and saves swatch files; AddLayer, LoadTemMap and FormPersonalizaShow
        /// call im.guarda when a swatch file does not exist yet.
        /// </summary>
        public imagenc im;
        /// <summary>
        /// Source of every project and layer shown; the null check is made only in LoadTemMap and
        /// in the project-level part of OnAfterCheck.
        /// </summary>
        public MapaF mapa;
        /// <summary>
        /// Grid bound to the selected layer's attribute table whenever a layer node is selected; it
        /// may be null, and then the binding is skipped.
        /// </summary>
        public atribtableAd Atribtable;
        /// <summary>
        /// Chooses whether layer node text is the layer's Name or its Path; it is read only while
        /// nodes are built, so a change shows after the next LoadTemMap.
        /// </summary>
        public TreeType Ttype;
        
        #endregion
        #region 12 WndProc

        /// <summary>
        /// Intercepts raw mouse messages before the native tree handles them. A double click on a
        /// check box is swallowed and never reaches the base control. OnDoubleClick also returns
        /// early for that location. A right click first moves the selection to the node under the
        /// cursor, so later handlers see the clicked node as SelectedNode.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == fw)
            {
                // LParam carries the client coordinates packed in one int; Point(int) takes x from
                // the low 16 bits and y from the high 16 bits.
                var tvht = HitTest(new Point((int)m.LParam));
                if (tvht != null && tvht.Location == TreeViewHitTestLocations.StateImage)
                {
                    m.Result = IntPtr.Zero;
                    return;
                }
            }
            else if (m.Msg == fx)
            {
                var tvhti = HitTest(new Point((int)m.LParam));
                if (tvhti != null)
                    SelectedNode = tvhti.Node;
            }
            base.WndProc(ref m);
        }
        #endregion

        #region 13 Atributos

        #region 131 Tipo
        /// <summary>
        /// LayName shows each layer's Name as its node text; LayPath shows its Path.
        /// </summary>
        public enum TreeType { LayName, LayPath }
        #endregion

        #region 132 atribTable

        /// <summary>
        /// Devuelve tabla de atributos de la capa seleccionada
        /// </summary>
        [Category("Tabla")]
        public atribtableAd AtribTable { get { return Atribtable; } set { this.Atribtable = value; } }

        #endregion
        #region 133 Type
        /// <summary>
        /// Tipo
        /// </summary>
        [Category("Tipo")]
        public TreeType Type { get { return this.Ttype; } set { this.Ttype = value; } }
        #endregion

        #region 134 Mapa
        /// <summary>
        /// Mapa con lis capas que visualiza
        /// </summary>
        [Category("Mapa")]
        public MapaF Mapa { get { return this.mapa; }set { this.mapa = value; } }
        #endregion

        #endregion

        #region 14 Variables Objetos

        /// <summary>
        /// Bold 11-point font used for the selected map's project node and as the control's default
        /// font; FontNode0 serves the other project nodes and FontNodeChild every layer node.
        /// </summary>
        public Font FontNodeSelect0 = new Font(ac.jd(""),11,FontStyle.Bold);
        public Font FontNode0 = new Font(ac.jd(""), 11, FontStyle.Regular);
        public Font FontNodeChild = new Font(ac.jd(""), 10, FontStyle.Regular);
        public Font FontNodeChildSelect = new Font(ac.jd(""), 10, FontStyle.Bold);
        /// <summary>
        /// Image list attached to the tree; index 0 is the project icon added by the constructor,
        /// and each layer node built later appends one image and points its ImageIndex at that last
        /// entry, so the list grows with every rebuild.
        /// </summary>
        public ImageList ImagenesNod = new ImageList();
        ImageList il = new ImageList();  
        /// <summary>
        /// Snapshot of the sibling layer nodes taken before a drag-drop or MoverNodo reorder; it is
        /// replaced on every move and read by position while the new order is assembled.
        /// </summary>
        public List<NodeE> Nodos= new List<NodeE>();

        #endregion

        #region 15 Constructor
        /// <summary>
        /// Sets up the image list, the swatch helper, display options and the drag-and-drop
        /// handlers; no nodes are built here.
        /// </summary>
        public TreeMap()
        {
            this.DrawMode = TreeViewDrawMode.Normal;
            string carpeta = ac.jd("");
            // Falls back to a blank 16x16 bitmap when the icon file is missing, so image index 0
            // always exists for project nodes.
            ImagenesNod.Images.Add(System.IO.File.Exists(carpeta) ? Image.FromFile(carpeta) : new Bitmap(16, 16));
            ImagenesNod.Images.Keys.Add(ac.jd("1"));
            // The swatch helper is created and shown here, before any layer node can need a swatch
            // file.
            im = new imagenc();
            im.CreateControl();
            im.InitializeLifetimeService();
            im.Show();
            this.ImageList = ImagenesNod;
            this.StateImageList = null;
            this.DrawMode = TreeViewDrawMode.Normal;
            this.StateImageList = null;
            this.AllowDrop = true;
            this.FullRowSelect = true;
            this.ShowLines = false;
            this.ShowRootLines = true;
            this.ShowPlusMinus = true;
            this.HideSelection = false;
            // Drag flow: ItemDrag starts a move with the dragged node as data, DragEnter always
            // accepts a move, and DragDrop performs the reorder.
            this.ItemDrag +=new ItemDragEventHandler(this.OnItemDrag);
            this.DragEnter+=new DragEventHandler(this.OnDragEnter);
            this.DragDrop += new DragEventHandler(this.OnDragDrop);
        }
        #endregion
        #region 16 Carga Inicial

        /// <summary>
        /// Runs once the control is created; it clears any nodes added earlier and turns on check
        /// boxes, so nodes must be loaded after creation and each node's Checked state acts as a
        /// visibility toggle.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            this.Nodes.Clear();
            this.BorderStyle = BorderStyle.None;
            this.CheckBoxes = true;
            this.StateImageList = null;
            Font = FontNodeSelect0;
        }
        /// <summary>
        /// Adds a project node only for the last entry in MapasSS, so call it right after a map has
        /// been appended there. The selection step indexes nodes by SelectedMapIndex and the
        /// selected layer index, so those nodes must already be in the tree.
        /// </summary>
        public void AddMap()
        {
            int im = mapa.MapasSS.Count-1;
            NodeE dsa = new NodeE();
            dsa.Text = mapa.MapasSS[im].ProyectName;
            dsa.Checked = true;
            dsa.NodeFont = FontNodeSelect0;
            dsa.ImageIndex = 0;
            this.Nodes.Add(dsa as NodeE);
            if (mapa.SelectedMap.Layers.Count > 0)
                SelectedNode = Nodes[mapa.SelectedMapIndex].Nodes[mapa.SelectedMap.SelectedLayerIndex];
            else
                SelectedNode = Nodes[mapa.SelectedMapIndex];
        }

        /// <summary>
        /// Adds a node for layer 0 of map a at the top of that project's children, so the new layer
        /// must already sit at index 0 of that map's Layers. Any exception is reported only through
        /// a message box, and the node may then be missing or partly built.
        /// </summary>
        public void AddLayer(int a)
        {
            try
            {
                int n = 0;
                NodeE dsa = new NodeE();
                if (Ttype == TreeType.LayName)
                    dsa.Text = mapa.MapasSS[a].Layers[n].Name;
                else
                    dsa.Text = mapa.MapasSS[a].Layers[n].Path;
                dsa.Colors.Add(mapa.MapasSS[a].Layers[n].ColorLayer.Color);
                // The file path is the color's Name between two fixed strings; Color.Name is a
                // known-color name such as Red or an eight-digit hex ARGB value, so each distinct
                // color maps to one file that is written once and then reused.
                string carpeta =ac.jd("")+ dsa.Colors[0].Name.ToString() + ac.jd("*ųɬͦ");
                if (!System.IO.File.Exists(carpeta))
                    im.guarda(carpeta, dsa.Colors[0]);
                ImagenesNod.Images.Add(Image.FromFile(carpeta));
                ImagenesNod.Images.Keys.Add(dsa.Text);
                int s = ImagenesNod.Images.Count;
                dsa.Checked = true;
                dsa.NodeFont = FontNodeChild;
                dsa.ImageIndex = s-1;
                // Inserting at position 0 makes the node's display position match Layers[0], the
                // layer read above.
                this.Nodes[a].Nodes.Insert(0, dsa);
                this.Nodes[a].Expand();
                if (mapa.SelectedMap.Layers.Count > 0)
                    SelectedNode = Nodes[mapa.SelectedMapIndex].Nodes[mapa.SelectedMap.SelectedLayerIndex];
                else
                    SelectedNode = Nodes[mapa.SelectedMapIndex];
            }
            catch
            {
                MessageBox.Show(ac.jd(""));
            }
        }

        /// <summary>
        /// Overrides Refresh so that any caller, FormPersonalizaShow included, gets a full rebuild
        /// of the nodes from the map after the base repaint.
        /// </summary>
        public override void Refresh()
        {
            this.Nodes.Clear();
            base.Refresh();
            LoadTemMap();
        }

        /// <summary>
        /// Rebuilds every project and layer node from mapa, with mapa.look held true for the whole
        /// rebuild and reset to false at the end. Only the selected map's project node is checked,
        /// bold and expanded. Each layer node's check state copies its layer's Visible flag.
        /// </summary>
        public void LoadTemMap()
        {
            this.Nodes.Clear();
            if (mapa != null)
            {
                mapa.look = true;
                int c = mapa.SelectedMapIndex;
                foreach (MapaF.MapLayers b in mapa.MapasSS)
                {
                    // b.Index is used both to index MapasSS and to find the project node just
                    // added, which holds only when each map's Index equals its position in
                    // MapasSS.
                    int a = b.Index;
                    NodeE tn = new NodeE();
                    tn.Text = mapa.MapasSS[a].ProyectName;
                    if (a == c)
                    {
                        tn.Checked = true;
                        tn.NodeFont = FontNodeSelect0;
                    }
                    else
                    {
                        tn.Checked = false;
                        tn.NodeFont = FontNode0;
                    }
                    tn.ImageIndex = 0;
                    this.Nodes.Add(tn);
                    int k = b.SelectedLayerIndex;
                    for (int i = 0; i < b.Layers.Count; i++)
                    {
                        NodeE dsa = new NodeE();
                        // b.getlayer(i) turns display position i into the index used in Layers, so
                        // child nodes follow that mapping rather than the list's own order.
                        int t = b.getlayer(i);
                        if (Ttype == TreeType.LayName)
                            dsa.Text = b.Layers[t].Name;
                        else
                            dsa.Text = b.Layers[t].Path;
                        dsa.Colors.Clear();
                        dsa.Colors.Add(b.Layers[t].ColorLayer.Color);
                        string carpeta = ac.jd("")+ dsa.Colors[0].Name.ToString() + ac.jd("*ųɬͦ");
                        if (!System.IO.File.Exists(carpeta))
                            im.guarda(carpeta, dsa.Colors[0]);
                        // A new image is appended for every layer node on each rebuild, even when
                        // its swatch file already existed.
                        ImagenesNod.Images.Add(Image.FromFile(carpeta));
                        ImagenesNod.Images.Keys.Add(dsa.Text);
                        int s = ImagenesNod.Images.Count;
                        dsa.NodeFont = FontNodeChild;
                        dsa.ImageIndex = s-1;
                        Nodes[a].Nodes.Add(dsa);
                        // The check state is set after the node has been added to the tree.
                        if (b.Layers[t].Visible == true)
                            dsa.Checked = true;
                        else
                            dsa.Checked = false;
                    }
                    if (a == c)
                        tn.Expand();
                    else
                        tn.Collapse();
                }
                // Restoring the selection raises OnAfterSelect, which writes the selected layer
                // and attribute table back into the map.
                if (mapa.SelectedMap.Layers.Count > 0)
                    SelectedNode = Nodes[mapa.SelectedMapIndex].Nodes[mapa.SelectedMap.SelectedLayerIndex];
                else
                    SelectedNode = Nodes[mapa.SelectedMapIndex];
                mapa.look = false;
            }
        }
        /// <summary>
        /// Removes the child at display position i under the selected map's project node; i is a
        /// tree position, not a Layers index, and the map is not reloaded.
        /// </summary>
        public void RemoveNode(int i)
        {
            this.Nodes[mapa.SelectedMapIndex].Nodes.RemoveAt(i);
        }

        #region 161 Doble Click: Mostrar Configuración Propiedades de Vista
        /// <summary>
        /// Double clicks on a check box are ignored. Otherwise only layer nodes (Level above 0)
        /// open the customization dialog, which assumes a node is selected.
        /// </summary>
        protected override void OnDoubleClick(EventArgs e)
        {
            Point point = this.PointToClient(Cursor.Position);
            TreeViewHitTestInfo info = HitTest(point);
            if (info.Location == TreeViewHitTestLocations.StateImage)
                return;
            base.OnDoubleClick(e);
            if (SelectedNode.Level > 0)
                this.FormPersonalizaShow();
        }
        #endregion

        #region 162 Seleccionar
        /// <summary>
        /// For a layer node, converts its display position into a layer index with
        /// GetLayer_byOrder, stores both the index and the layer as the selected map's selection,
        /// and binds the attribute table. Selecting a project node only reaches the base handler.
        /// </summary>
        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            TreeNode d = SelectedNode;
            if (d != null && d.Level != 0)
            {
                int layer = SelectedNode.Index;
                int pi = mapa.GetLayer_byOrder(layer);
                mapa.SelectedMap.SelectedLayerIndex = pi;
               if (mapa.SelectedMap.Layers.Count > 0)
                {
                    mapa.SelectedMap.SelectedLayer = mapa.SelectedMap.Layers[pi];
                    if (Atribtable != null)
                    {
                        Atribtable.DataSource = mapa.SelectedMap.Layers[pi].AtribTable;
                        Atribtable.Tabla = mapa.SelectedMap.Layers[pi].AtribTable;
                        mapa.TablaSeleccion?.Refresh();
                    }
                }
                // Copying ImageIndex keeps the layer's swatch visible while selected; otherwise
                // the node falls back to the tree's selected image.
                e.Node.SelectedImageIndex = e.Node.ImageIndex;
            }
            base.OnAfterSelect(e);
        }
        #endregion  

        #region 163 Modificar

        /// <summary>
        /// A layer node's check sets Visible on the layer looked up in mapa.SelectedMap by its
        /// display position, and clears the map. A project node's check sets the whole map's
        /// visibility. Every change ends with mapa.Reload.
        /// </summary>
        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            base.OnAfterCheck(e);
            if (e.Node.Level != 0)
                if (e.Node.Checked)
                {
                    this.mapa.SelectedMap.Layers[this.mapa.GetLayer_byOrder(e.Node.Index)].Visible = true;
                    this.mapa.ClearMap();
                }
                else
                {
                    this.mapa.SelectedMap.Layers[this.mapa.GetLayer_byOrder(e.Node.Index)].Visible = false;
                    this.mapa.ClearMap();
                }
            ///Si el proyecto está chequeado entonces se muestra en el mapa y si no es al contrario
            if (e.Node.Level == 0)
                if (mapa != null)
                    this.mapa.Visible = e.Node.Checked;
            if (mapa != null)
                mapa.Reload();
        }
        /// <summary>
        /// The tree node itself is the drag data read back in OnDragDrop.
        /// </summary>
        private void OnItemDrag(object sender, ItemDragEventArgs e)
        {
            DoDragDrop(e.Item, DragDropEffects.Move);
        }
        private void OnDragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }
        private void OnDragDrop(object sender, DragEventArgs e)
        {
            // Only drops carrying data in the expected format go on.
            if (e.Data.GetDataPresent(ac.jd(""), false) == false)
            {
                return;
            }
            Point target_point = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));
            NodeE target_node = (NodeE)((TreeView)sender).GetNodeAt(target_point);

            // Drops on a project node or on empty space are ignored, and so are drops at the
            // dragged node's own position.
            if (target_node != null && target_node.Level > 0)
            {
                NodeE dragged_node = (NodeE)e.Data.GetData(ac.jd(""));
                NodeE te = target_node;
                int se = dragged_node.Index;
                int sa = target_node.Index;
                if (sa.Equals(se))
                    return;
                TreeNode parent_node = (NodeE)dragged_node.Parent;
                this.Nodos = new List<NodeE>();
                List<NodeE> tn = new List<NodeE>();
                // Every current sibling is copied into Nodos before the children are cleared, so
                // the same node objects can be added back in the new order.
                int count = target_node.Parent.Nodes.Count;
                for (int i = 0; i < count; i++)
                    this.Nodos.Add(target_node.Parent.Nodes[i] as NodeE);
                // The children rebuilt here are those of the first project node.
                this.Nodes[0].Nodes.Clear();
                // Moves the node at se to position sa and shifts the ones between. With four
                // nodes, se=1 and sa=3 give N0,N2,N3,N1; se=3 and sa=1 give N0,N3,N1,N2.
                for (int i = 0; i < count; i++)
                {
                    if (se < sa)
                    {
                        if (i < se)
                            tn.Add(Nodos[i]);
                        else if (i < sa)
                            tn.Add(Nodos[i + 1]);
                        else if (i == sa)
                            tn.Add(Nodos[se]);
                        else if (i > sa)
                            tn.Add(Nodos[i]);
                    }
                    else {
                        if (i < sa)
                            tn.Add(Nodos[i]);
                        else if (i == sa)
                            tn.Add(Nodos[se]);
                        else if (i <= se)
                            tn.Add(Nodos[i-1]);
                        else if (i > se)
                            tn.Add(Nodos[i]);
                    }
                    this.Nodes[0].Nodes.Add(tn[i]);
                }
                SelectedNode = Nodes[0].Nodes[sa];
                // The dragged layer's index is looked up by its old position se before
                // SetOrderLayer changes the map's order; SetOrderLayer then moves that layer to
                // position sa.
                int op =  mapa.GetLayer_byOrder(se);
                mapa.SetOrderLayer(op, sa);
                mapa.Reload();
                TreeNode hjk = SelectedNode;
                // Setting SelectedNode above raised OnAfterSelect before the map order changed, so
                // the selection and table binding are computed again here from the new order.
                if (hjk != null && SelectedNode.Level != 0)
                {
                    se = SelectedNode.Index;
                    int pi = mapa.GetLayer_byOrder(se);
                    mapa.SelectedMap.SelectedLayerIndex = pi;
                    if (mapa.SelectedMap.Layers.Count > 0)
                    {
                        mapa.SelectedMap.SelectedLayer = mapa.SelectedMap.Layers[pi];
                        if (Atribtable != null)
                        {
                            Atribtable.DataSource = mapa.SelectedMap.Layers[pi].AtribTable;
                            Atribtable.Tabla = mapa.SelectedMap.Layers[pi].AtribTable;
                            mapa.TablaSeleccion?.Refresh();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Performs the same reorder as a drop, but takes the positions as arguments and moves the
        /// currently selected node; se should be its current position. The attribute table is not
        /// rebound afterwards.
        /// </summary>
        public void MoverNodo(int se,int sa){
                NodeE te = (NodeE)SelectedNode;
                NodeE dragged_node =(NodeE)SelectedNode;
                if (sa.Equals(se))
                    return;
                TreeNode parent_node = (NodeE)dragged_node.Parent;
                this.Nodos = new List<NodeE>();
                List<NodeE> tn = new List<NodeE>();
                int count = te.Parent.Nodes.Count;
                for (int i = 0; i < count; i++)
                    this.Nodos.Add(te.Parent.Nodes[i] as NodeE);
                this.Nodes[0].Nodes.Clear();
                for (int i = 0; i < count; i++)
                {
                    if (se < sa)
                    {
                        if (i < se)
                            tn.Add(Nodos[i]);
                        else if (i < sa)
                            tn.Add(Nodos[i + 1]);
                        else if (i == sa)
                            tn.Add(Nodos[se]);
                        else if (i > sa)
                            tn.Add(Nodos[i]);
                    }
                    else {
                        if (i < sa)
                            tn.Add(Nodos[i]);
                        else if (i == sa)
                            tn.Add(Nodos[se]);
                        else if (i <= se)
                            tn.Add(Nodos[i-1]);
                        else if (i > se)
                            tn.Add(Nodos[i]);
                    }
                    this.Nodes[0].Nodes.Add(tn[i]);
                }
                SelectedNode = Nodes[0].Nodes[sa];
                int op =  mapa.GetLayer_byOrder(se);
                mapa.SetOrderLayer(op, sa);
                mapa.Reload();
        }

        #endregion
        #endregion

        #region 17 Funciones Adiccionales
        /// <summary>
        /// Mostrar el formulario de Personalizacion de mapa
        /// </summary>
        public void FormPersonalizaShow()
        {
            // The selected node's display position is mapped to a layer index, and only layer
            // nodes over shapefile layers open the dialog. The dialog starts with the layer's
            // color, name, size and path. On OK the layer's brush and name, the shapefile's name
            // and both size fields change, a new swatch image is attached, and the tree is
            // rebuilt.
            int o = mapa.GetLayer_byOrder(SelectedNode.Index);
            int u = SelectedNode.Level;
            string j = SelectedNode.Text;
            MapaF.MapLayer i = this.mapa.SelectedMap.Layers[o];
            if (u > 0)
            {
                if (i.Type == MapaF.MapLayerType.Shapefile)
                {
                    MapaF.MapLayerType Tc = i.LayType;
                    if (Tc == MapaF.MapLayerType.Shapefile)
                    {
                        ShapeRW.Shapefile b = i.ShapeFile;
                        Fpersonaliza p = new Fpersonaliza();
                        // Points use the point size, polylines the line size, and polygons 0;
                        // other shape types open the dialog without preset values.
                        switch (b.Tipo)
                        {
                            case ShapeRW.Shape_Tipo.Punto:
                                p.ccargavalores(i.ColorLayer.Color, b.name, b.puntozise, b.direccion);
                                break;
                            case ShapeRW.Shape_Tipo.Polilinea:
                                p.ccargavalores(i.ColorLayer.Color, b.name, b.plinezise, b.direccion);
                                break;

                            case ShapeRW.Shape_Tipo.PolilineaZ:
                                p.ccargavalores(i.ColorLayer.Color, b.name, b.plinezise, b.direccion);
                                break;

                            case ShapeRW.Shape_Tipo.Poligono:
                                p.ccargavalores(i.ColorLayer.Color, b.name, 0, b.direccion);
                                break;

                            case ShapeRW.Shape_Tipo.PoligonoZ:
                                p.ccargavalores(i.ColorLayer.Color, b.name, 0, b.direccion);
                                break;

                        }
                        p.ShowDialog();
                        if (p.DialogResult == DialogResult.OK)
                        {
                            // The dialog result gives the name in Item1, the size in Item2 and the
                            // color in Item3; Item2 is written to both the point size and the line
                            // size.
                            i.ColorLayer = new SolidBrush(p.resultado.Item3);
                            i.Name = p.resultado.Item1;
                            b.name = p.resultado.Item1;
                            b.plinezise = p.resultado.Item2;
                            b.puntozise = p.resultado.Item2;
                            Color col = i.ColorLayer.Color;
                            NodeE ss = SelectedNode as NodeE;
                            ss.Colors[0] = col;
                            string carpeta = ac.jd("") + ss.Colors[0].Name.ToString() + ac.jd("*ųɬͦ");
                            if (!System.IO.File.Exists(carpeta))
                                im.guarda(carpeta, ss.Colors[0]);
                            StateImageList = null;
                            ImagenesNod.Images.Add(Image.FromFile(carpeta));
                            ImagenesNod.Images.Keys.Add(ss.Text);
                            int sb = ImagenesNod.Images.Count;
                            SelectedNode.ImageIndex = sb-1;
                            ss.ImageIndex = sb-1;
                            if (Ttype == TreeType.LayName) ss.Text = b.name; else ss.Text = b.direccion;
                            SelectedNode = (TreeNode)ss as NodeE;
                            // The thread that reloads the map is created before the tree rebuild
                            // and started after it, so the reload runs off the UI thread once the
                            // nodes have been rebuilt.
                            Thread t31 = new Thread(new ThreadStart(sentir));
                            // The rebuild replaces the node just edited with one built from the
                            // updated map data.
                            Refresh();
                            t31.Start();
                        }
                    }
                }
            }
        }

        #endregion
        /// <summary>
        /// PictureBox fixed at 20x10 pixels. guarda draws a 24-bit bitmap of that size with a black
        /// outline and a fill in color c, saves it as PNG to path b, and keeps it as the control's
        /// Image.
        /// </summary>
        public class imagenc : PictureBox
        {
            public imagenc()
            {
                Width = 20;
                Height = 10;
            }
            public void guarda(string b, Color c)
            {
                BackColor = c;
                Bitmap bmp = new Bitmap(Width, Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                Graphics gr = Graphics.FromImage(bmp);
                SolidBrush br = new SolidBrush(c);
                gr.DrawRectangle(new Pen(Brushes.Black), 0, 0, 20, 10);
                gr.FillRectangle(br, 1, 1, 19, 9);
                Image = bmp;
                Image.Save(b, System.Drawing.Imaging.ImageFormat.Png);
            }
        }

        #region 00 Clase Node
        /// <summary>
        /// Tree node with a list of colors; AddLayer, LoadTemMap and FormPersonalizaShow keep the
        /// layer color at index 0, and its Name forms part of the swatch file path.
        /// </summary>
        public class NodeE:TreeNode
        {
            public List<Color> Colors;
            public NodeE()
            {
                this.Colors = new List<Color>();
            }
        }
        #endregion

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TreeMap));
            this.SuspendLayout();
            // 
            // this
            // 
            resources.ApplyResources(this, ac.jd("!ŰɫͫѲ"));
            this.FullRowSelect = true;
            this.HideSelection = false;
            this.ShowLines = false;
            this.ShowRootLines = false;
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Thread entry started by FormPersonalizaShow; it only calls mapa.Reload.
        /// </summary>
        private void sentir()
        {
            mapa.Reload();
        }
    }
    #endregion
}
