using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using lanlemex;

namespace ShapeRW
{
    /// <summary>
    /// Lee un shapefile (.shp con su .dbf): tipo, caja, un Layer por registro y la tabla de atributos.
    /// </summary>
    public class Shapefile
    {
        public Shape_Tipo Tipo;
        public bounding Box = new bounding();
        public Layer[] Layers = new Layer[0];
        public int layerscount;
        public DBF dbf;
        public DataTable Table;
        public Point_ centroide;
        public List<PointF> Centroides = new List<PointF>();
        public string name;
        public string direccion;
        public double Area;
        // Tamaño en pixeles de los puntos y grueso de las líneas al dibujar la capa
        public int puntozise = 5;
        public int plinezise = 1;
        public List<int> selecclayer = new List<int>();

        public Shapefile(string path)
        {
            direccion = path;
            name = Path.GetFileNameWithoutExtension(path);
            List<Layer> capas = new List<Layer>();
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                // Cabecera: código y largo big-endian, el resto little-endian
                byte[] b = new byte[100];
                fs.Read(b, 0, 100);
                Tipo = (Shape_Tipo)BitWorker.ToInt32(b, 32, orden.Little);
                Box = new bounding(BitWorker.ToDouble(b, 36, orden.Little), BitWorker.ToDouble(b, 52, orden.Little),
                    BitWorker.ToDouble(b, 44, orden.Little), BitWorker.ToDouble(b, 60, orden.Little));
                Box.Zmin = BitWorker.ToDouble(b, 68, orden.Little);
                Box.Zmax = BitWorker.ToDouble(b, 76, orden.Little);
                Box.Mmin = BitWorker.ToDouble(b, 84, orden.Little);
                Box.Mmax = BitWorker.ToDouble(b, 92, orden.Little);

                while (fs.Position + 12 <= fs.Length)
                {
                    // número de registro y largo del contenido (en palabras de 16 bits), luego el tipo
                    fs.Read(b, 0, 12);
                    long siguiente = fs.Position - 4 + 2L * BitWorker.ToInt32(b, 4, orden.Big);
                    Layer capa = new Layer((Shape_Tipo)BitWorker.ToInt32(b, 8, orden.Little));
                    if (capa.tipo == Shape_Tipo.Point)
                    {
                        fs.Read(b, 0, 16);
                        capa.punto = new Point_(BitWorker.ToDouble(b, 0, orden.Little), BitWorker.ToDouble(b, 8, orden.Little));
                        capa.BoudingBox = new bounding(capa.punto.X, capa.punto.X, capa.punto.Y, capa.punto.Y);
                        capa.Centroide = capa.punto;
                    }
                    else if (capa.tipo == Shape_Tipo.PolyLineZ)
                    {
                        capa.plineaZ = new PolyLineZ_(fs);
                        capa.BoudingBox = capa.plineaZ.full;
                        capa.Centroide = capa.plineaZ.centroide;
                    }
                    else if (capa.tipo == Shape_Tipo.PolyLine || capa.tipo == Shape_Tipo.Polygon || capa.tipo == Shape_Tipo.PolygonZ)
                    {
                        // caja (Xmin, Ymin, Xmax, Ymax), número de partes y de puntos
                        fs.Read(b, 0, 40);
                        double xmin = BitWorker.ToDouble(b, 0, orden.Little), ymin = BitWorker.ToDouble(b, 8, orden.Little);
                        double xmax = BitWorker.ToDouble(b, 16, orden.Little), ymax = BitWorker.ToDouble(b, 24, orden.Little);
                        int partes = BitWorker.ToInt32(b, 32, orden.Little), puntos = BitWorker.ToInt32(b, 36, orden.Little);
                        if (capa.tipo == Shape_Tipo.PolyLine)
                        {
                            capa.plinea = new PolyLine_(xmin, xmax, ymin, ymax, partes, puntos, 4 * partes, 0, fs);
                            capa.BoudingBox = capa.plinea.full;
                            capa.Centroide = capa.plinea.centroide;
                        }
                        else if (capa.tipo == Shape_Tipo.Polygon)
                        {
                            capa.poligono = new Polygon_(xmin, xmax, ymin, ymax, partes, puntos, 4 * partes, 0, fs);
                            capa.BoudingBox = capa.poligono.full;
                            capa.Centroide = capa.poligono.centroide;
                            Area += capa.poligono.area;
                        }
                        else
                        {
                            capa.poligonoZ = new PolygonZ(xmin, xmax, ymin, ymax, partes, puntos, 4 * partes, 0, fs);
                            capa.BoudingBox = capa.poligonoZ.full;
                            capa.Centroide = capa.poligonoZ.centroide;
                            Area += capa.poligonoZ.area;
                        }
                    }
                    capas.Add(capa);
                    Centroides.Add(capa.Centroide.ToPointF());
                    fs.Position = siguiente;
                }
            }
            Layers = capas.ToArray();
            layerscount = Layers.Length;
            centroide = new Point_((Box.Xmin + Box.Xmax) / 2, (Box.Ymin + Box.Ymax) / 2);
            dbf = new DBF(Path.ChangeExtension(path, StringDecoder.DecodeString("*ŧɠͧ")), Encoding.Default);
            Table = dbf.BData;
        }

        /// <summary>
        /// Índices de los shapes de este shapefile cuyo centroide cae dentro del polígono dado.
        /// </summary>
        public List<int> SelectPolygon(Layer poligono)
        {
            List<int> seleccion = new List<int>();
            for (int i = 0; i < Layers.Length; i++)
            {
                PointF c = Layers[i].Centroide.ToPointF();
                if ((poligono.poligono != null && poligono.poligono.IsInside(c)) || (poligono.poligonoZ != null && poligono.poligonoZ.IsInside(c)))
                    seleccion.Add(i);
            }
            return seleccion;
        }
    }
}
