using System;
using System.Collections.Generic;
using System.Drawing;
using MathLib;
using ShapeRW;

namespace GeoTools
{
    /// <summary>
    /// Conversions between geographic coordinates and UTM for shapefiles and point lists, on ShapeRW's ToUTM and
    /// MathLib.proyeccion.
    /// </summary>
    public static class transforma_UTM
    {
        /// <summary>
        /// Area (m²) of the polygons of a shapefile in geographic coordinates, converted to UTM in the zone of its centre.
        /// </summary>
        public static double GetAreaGeoToUTM(Shapefile shape)
        {
            int huso = (int)Math.Floor((shape.centroide.X + 180.0) / 6.0) + 1;
            double area = 0;
            foreach (Layer capa in shape.Layers)
            {
                if (capa.poligono != null) area += capa.poligono.ToUTM(huso).area;
                else if (capa.poligonoZ != null) area += capa.poligonoZ.ToUTM2D(huso).area;
            }
            return area;
        }

        /// <summary>
        /// UTM points of the given zone to geographic (longitude, latitude).
        /// </summary>
        public static List<PointF> TranformaPuntosUTMGeo(List<PointF> puntos, int huso)
        {
            List<PointF> geo = new List<PointF>();
            foreach (PointF p in puntos) geo.Add(proyeccion.togeo(SistemaReferencia.UTM, p, huso));
            return geo;
        }
    }
}
