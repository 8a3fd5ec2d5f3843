using System;
using System.Collections.Generic;
using System.Linq;
using MathLib;
using System.Drawing;
using Surface;
using exartimata;

namespace Surface
{
    public class CSpline
    {
        public double z;
        public List<PointF> Points;
        public List<PointF> Interpoint;
        public CSpline()
        {

        }
        //Interpola la línea con PointF[]
        public CSpline(PointF[] interpoints, double Cota, double Tension, int numSection)
        {
            // A tension of zero keeps the input points as they are, with no interpolation.
            if (Tension == 0)
                this.Points = interpoints.ToList();
            else
                this.Points = _CSpline.GeneraSHermit(interpoints, numSection, Tension).ToList();

            this.Interpoint = interpoints.ToList();
            this.Interpoint = this.Points;
            this.z = Cota;
        }
    }

    public class LineZ
    {
        public double z;
        public List<PointF> Points;
        public bool IsUsed;

        public LineZ(PointF[] a, double b, int c, bool g)
        {
            this.Points = a.ToList();
            this.IsUsed = false;
            this.z = b;
        }

        public LineZ(PointF[] a, double b)
        {
            this.Points = a.ToList();
            this.IsUsed = false;
            this.z = b;
        }

        public List<PointF> GetPoints()
        {
            // The caller gets a copy, so changes to the returned list do not change Points.
            List<PointF> _Temp = new List<PointF>();

            foreach (var item in Points)
            {
                _Temp.Add(item);
            }

            return _Temp;
        }
    }

    public static partial class _CSpline
    {
        //Calcular una distancia entre dos puntos
        private static double GetDistance(PointF a, PointF b)
        {
            // Euclidean distance; for example, (0,0) to (3,4) gives 5.
            return Math.Pow(Math.Pow(a.X - b.X, 2) + Math.Pow(a.Y - b.Y, 2), .5);
        }



        //b - c extremos de la curva
        //a - g puntos de control para las tangentes
        //i como entrada
        //m escala
        public static PointF PointCurva(PointF a, PointF b, PointF c, PointF g, double i, double m)
        {
            // Hermite blend of the segment from b to c. At i = 0 every term but the b basis
            // vanishes, so the result is b; at i = 1 only the c basis is left, so the result is c.
            // The m terms shape the tangents from a and g, and m = 0 gives a plain cubic ease from
            // b to c.
            var x = new PointF
            {
                X = (float)(m * (-1 * Math.Pow(i, 3) + 2 * Math.Pow(i, 2) - 1 * Math.Pow(i, 1)) * a.X + 
                            m * (-1 * Math.Pow(i, 3) + Math.Pow(i, 2)) * b.X +
                            (2 * Math.Pow(i, 3) - 3 * Math.Pow(i, 2) + 1) * b.X +
                            m * (Math.Pow(i, 3) - 2 * Math.Pow(i, 2) + i) * c.X +
                            (-2 * Math.Pow(i, 3) + 3 * Math.Pow(i, 2)) * c.X + 
                            m * ((Math.Pow(i, 3)) - (Math.Pow(i, 2))) * g.X),
                Y = (float)(m * (-1 * Math.Pow(i, 3) + 2 * Math.Pow(i, 2) - 1 * Math.Pow(i, 1)) * a.Y +
                            m * (-1 * Math.Pow(i, 3) + Math.Pow(i, 2)) * b.Y +
                            (2 * Math.Pow(i, 3) - 3 * Math.Pow(i, 2) + 1) * b.Y +
                            m * (Math.Pow(i, 3) - 2 * Math.Pow(i, 2) + i) * c.Y +
                            (-2 * Math.Pow(i, 3) + 3 * Math.Pow(i, 2)) * c.Y +
                            m * ((Math.Pow(i, 3)) - (Math.Pow(i, 2))) * g.Y)
            };

        return x;
        }

        public static PointF PointCurvaV_0(PointF a, PointF b, PointF c, PointF g, double i)
        {
            //a,g Extremos

            PointF _R = new PointF();

            // The powers are computed once and shared by X and Y.
            double pow2 = i * i;

            double pow3 = pow2 * i;


            // Uniform Catmull-Rom. At i = 0 this is 0.5 * 2b = b. At i = 1 the coefficients of a,
            // b and g cancel and leave c. For collinear a=0, b=1, c=2, g=3 and i = 0.5 the result
            // is 1.5, so evenly spaced points give linear motion.
            _R.X = (float)(0.5f * (2 * b.X +
                                  (-a.X + c.X) * (i) +
                                  (2 * a.X - 5 * b.X + 4 * c.X - g.X) * pow2 +
                                  (-a.X + 3 * b.X - 3 * c.X + g.X) * pow3));

            _R.Y = (float)(0.5f * 
                                   (2 * b.Y + 
                                   (-a.Y + c.Y) * (i) +
                                    (2 * a.Y - 5 * b.Y + 4 * c.Y - g.Y) * pow2 +
                                    (-a.Y + 3 * b.Y - 3 * c.Y + g.Y) * pow3));
            return _R;
    }
    }

    public class Thissen
    {
        public List<Triangulacion> Triangulaciones;

        public Thissen()
        {
        }
    }
}
