using System;
using System.Drawing;
using MathLib;

namespace ShapeRW
{
    public class Point_
    {
        public double X;
        public double Y;

        public Point_(double x, double y)
        {
            X = x;
            Y = y;
        }

        //Distancia hasta la coordenada x,y
        public double DistanciaA(double x, double y)
        {
            // This is the Euclidean distance, with a power of 0.5 used as the square root.
            return Math.Pow((Math.Pow((X - x), 2) + Math.Pow((Y - y), 2)), (0.5));
        }

        /// <summary>
        /// Genera un objeto PointF a partir de un punto
        /// </summary>
        /// <returns>PointF con las coordenadas del punto</returns>
        public PointF ToPointF()
        {
            // The cast to float keeps only about seven significant digits.
            PointF pF = new PointF((float)X, (float)Y);
            return pF;
        }

        /// <summary>
        /// Convierte a UTM el punto, sabiendo su UTM Zona
        /// </summary>
        /// <param name="utmZona"></param>
        public PointF ToUTM(int utmZona)
        {
            // The projection starts from the float point, so it carries that precision loss. The
            // datum is always WGS84.
            PointF retp = ToPointF();

            retp = MathLib.proyeccion.ToUTM(MathLib.SistemaReferencia.WGS84, retp, utmZona);

            return retp;
        }

    }
}
