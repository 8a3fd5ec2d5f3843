using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using ShapeRW;
using System.IO;
using MathLib;
using System.Linq;
using System.Data;

namespace selroria
{
    /// <summary>
    /// Map Control, with mult Shapefile support
    /// </summary>
    public partial class MapaF : Control
    {
        #region variables
        public partial class MapLayers 
        {
            /// <summary>
            /// Order a layer in the layer render
            /// </summary>
            /// <param name="index">Layer order to change</param>
            /// <param name="Neworder">New layer order</param>
            public void setorder(int index,int Neworder)
            {
                int P0 = this.getorder(index);
                int pf = Neworder;
                if (P0 == pf) return;
                List<int> previous = OrderLayers;
                OrderLayers = new List<int>();
                for (int i = 0; i < Layers.Count; i++)
                {
                    if(P0<pf)
                    {
                        if (i < P0)OrderLayers.Add(previous[i]);
                        else if(i < pf) OrderLayers.Add(previous[i + 1]);
                        else if (i == pf) OrderLayers.Add(previous[P0]);
                        else if (i > pf) OrderLayers.Add(previous[i]);
                        
                    }
                    else
                    {
                        if (i < pf) OrderLayers.Add(previous[i]);
                        else if (i == pf) OrderLayers.Add(previous[P0]);
                        else if (i <= P0) OrderLayers.Add(previous[i-1]);
                        else if (i > P0) OrderLayers.Add(previous[i]);
                    }
                }
            }
        }
        /// <summary>
        /// Type of the map layer
        /// </summary>
        public enum MapLayerType: int { Shapefile, GridASCII};
        /// <summary>
        /// A map layer, has the tools to manage the shapefile
        /// </summary>
        public class MapLayer 
        {
            /// <summary>
            /// Is the layer visible?
            /// </summary>
            public bool Visible = true;
            /// <summary>
            /// Tipo de capa
            /// </summary>
            public MapLayerType LayType;
            /// <summary>
            /// Contains the table procedated from the Table attribute
            /// </summary>
            public DataTable AtribTable;
            /// <summary>
            /// Name of the shapefile
            /// </summary>
            public string Name;
            /// <summary>
            /// Points in map to plot
            /// </summary>
            public List<TagLayer> tags;
            /// <summary>
            /// Path of the file
            /// </summary>
            public string Path;
            /// <summary>
            /// File bounding Box
            /// </summary>
            public bounding BoudingBox;             
            /// <summary>
            /// Number of layer whithin de shapefile
            /// </summary>
            public int LayerCount;
            /// <summary>
            /// Type of the layer
            /// </summary>
            public MapLayerType Type;
            /// <summary>
            /// Shape subtype Point M, Pont Z, polygon MZ...
            /// </summary>
            public Shape_Tipo SubType;
            /// <summary>
            /// Size of the layer, determined by type as PointSize and TrackSize
            /// </summary>
            public int SiezeLay;
            /// <summary>
            /// Color of the Layer
            /// </summary>
            public SolidBrush ColorLayer;
            /// <summary>
            /// Shp file, shapefile type
            /// </summary>
            public Shapefile ShapeFile; 
            /// <summary>
            /// center of the Layer
            /// </summary>
            public Point_ Center;
            /// <summary>
            /// Centroids of the layer
            /// </summary>
            public List<PointF> Centroides;
            /// <summary>
            /// Selected Layer list
            /// </summary>
            public List<int> SelectedParts;


            public MapLayer(string fileinfo, MapLayerType Type)
            {
                Path = fileinfo;
                BoudingBox = new bounding();
                SelectedParts = new List<int>();
                LayType = Type;
                if (LayType == MapLayerType.Shapefile)
                {
                    ShapeFile = new Shapefile(fileinfo);
                    AtribTable = ShapeFile.dbf.BData;
                    BoudingBox = ShapeFile.Box;
                    ColorLayer = MapaF.DefaultLayerBrush();
                    LayerCount = ShapeFile.layerscount;
                    Center = ShapeFile.centroide;
                    Name = ShapeFile.name;
                    Centroides = ShapeFile.Centroides;
                    tags = new List<TagLayer>();
                    switch (ShapeFile.Tipo)
                    {
                        case Shape_Tipo.Punto: SiezeLay = ShapeFile.puntozise; break;
                        case Shape_Tipo.Poligono: SiezeLay = 0; break;
                        case Shape_Tipo.Linea: SiezeLay = ShapeFile.plinezise; break;
                        case Shape_Tipo.LineaZ: SiezeLay = ShapeFile.plinezise; break;
                    }
                    return;
                }
            }

            public MapLayer(string fileinfo, MapLayerType Type, Color color)
            {
                Path = fileinfo;
                BoudingBox = new bounding();
                SelectedParts = new List<int>();
                LayType = Type;
                if (LayType == MapLayerType.Shapefile)
                {
                    ShapeFile = new Shapefile(fileinfo);
                    AtribTable = ShapeFile.dbf.BData;
                    BoudingBox = ShapeFile.Box;
                    ColorLayer = new SolidBrush(color);
                    LayerCount = ShapeFile.layerscount;
                    Center = ShapeFile.centroide;
                    Name = ShapeFile.name;
                    Centroides = ShapeFile.Centroides;
                    tags = new List<TagLayer>();
                    switch (ShapeFile.Tipo)
                    {
                        case Shape_Tipo.Punto: SiezeLay = ShapeFile.puntozise; break;
                        case Shape_Tipo.Poligono: SiezeLay = 0; break;
                        case Shape_Tipo.Linea: SiezeLay = ShapeFile.plinezise; break;
                        case Shape_Tipo.LineaZ: SiezeLay = ShapeFile.plinezise; break;
                    }
                    return;
                }

            }

            public void SwithcTheme(string p)
            {
                Path = p;
                Reload();
            }

            public void Reload()
            {
                var newl = new MapLayer(Path, MapLayerType.Shapefile);
                SelectedParts.Clear();
                AtribTable = newl.AtribTable;
                BoudingBox = newl.BoudingBox;
                Center = newl.Center;
                Centroides = newl.Centroides;
                LayerCount = newl.LayerCount;
                LayType = newl.LayType;
                Name = newl.Name;
                Path = newl.Path;
                SelectedParts = newl.SelectedParts;
                ShapeFile = newl.ShapeFile;
                SubType = newl.SubType;
                Type = newl.Type;
                this.tags.Clear();
            }
        }
        #endregion
    }
    /// <summary>
    /// Backbuffered graphics 
    /// </summary>
    public class DoubleBufferedGraphics : IDisposable
    {
        #region implementation
        private Image backBuffer;
        #endregion

        #region constructor

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="DoubleBufferedGraphics"/> class.
        /// </summary>
        public DoubleBufferedGraphics()
            : this(0, 0)
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="DoubleBufferedGraphics"/> class.
        /// </summary>
        /// <param name="width">Buffer width.</param>
        /// <param name="height">Buffer height.</param>
        public DoubleBufferedGraphics(int width, int height)
        {
            this.Height = height;
            this.Width = width;
        }

        #endregion

        #region properties

        /// <summary>
        /// Gets or sets the graphics object.
        /// </summary>
        public Graphics Graphics { get; private set; }

        /// <summary>
        /// Gets the buffer height.
        /// </summary>
        public int Height { get; private set; }

        /// <summary>
        /// Gets a value indicating whether this instance is initialized.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is initialized; otherwise,
        ///     <c>false</c>.
        /// </value>
        public bool Initialized
        {
            get
            {
                bool ret;
                ret = this.backBuffer != null;
                return ret;
            }
        }

        /// <summary>
        /// Gets the buffer width.
        /// </summary>
        public int Width { get; private set; }

        #endregion

        #region public methods

        /// <summary>
        /// Disposes the used resources.
        /// </summary>
        public void Dispose()
        {
            if (this.backBuffer != null)
            {
                this.backBuffer.Dispose();
                this.backBuffer = null;
            }

            if (this.Graphics != null)
            {
                this.Graphics.Dispose();
                this.Graphics = null;
            }
        }

        /// <summary>
        /// Initializes the back buffer.
        /// </summary>
        /// <param name="width">Buffer width.</param>
        /// <param name="height">Buffer height.</param>
        public void Initialize(int width, int height)
        {
            if ((height > 0) && (width > 0))
            {
                if ((this.Height != height) || (this.Width != width))
                {
                    this.Height = height;
                    this.Width = width;
                    this.Reset();
                }

                this.Reset();
            }
        }

        /// <summary>
        /// Renders the buffer to a graphics target.
        /// </summary>
        /// <param name="target">Graphics target.</param>
        public void Render(Graphics target)
        {
            if (this.backBuffer != null)
            {
                target.DrawImage(
                    this.backBuffer,
                    new Rectangle(0, 0, backBuffer.Width, backBuffer.Height),
                    0,
                    0,
                    this.Width,
                    this.Height,
                    GraphicsUnit.Pixel);
            }
        }

        /// <summary>
        /// Clears the buffer.
        /// </summary>
        public void Reset()
        {
            if (this.backBuffer != null)
            {
                this.backBuffer.Dispose();
                this.backBuffer = null;
            }

            if (this.Graphics != null)
            {
                this.Graphics.Dispose();
                this.Graphics = null;
            }

            this.backBuffer = new Bitmap(this.Width, this.Height);
            this.Graphics = Graphics.FromImage(this.backBuffer);
        }

        public void SetBackgroundImage(Image fondo)
        {
            if (this.backBuffer != null)
            {
                this.backBuffer.Dispose();
                this.backBuffer = null;
            }

            if (this.Graphics != null)
            {
                this.Graphics.Dispose();
                this.Graphics = null;
            }
            this.backBuffer = fondo.Clone() as System.Drawing.Image;
            if (this.backBuffer != null)
                this.Graphics = Graphics.FromImage(backBuffer);
        }

        #endregion
    }

}
