using Line = MathLib.Geometria.DLinea;
using Punto2D = MathLib.Geometria.DPunto;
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

        private void AgrupaLineas()
        {
            int control = 1;
            //Genera las líneas pasadas en puntos
            List<Line> listLines = new List<Line>();
            // n points give n - 1 segments. With fewer than two points no segment is built, and
            // the scan below does nothing.
            while (control < Points.Count)
            {
                //Genero una línea
                Line l = new Line(new Punto2D(Points[control - 1].X, Points[control - 1].Y),
                                  new Punto2D(Points[control].X, Points[control].Y));
                //Añado la línea recién generada a la lista de líneas
                listLines.Add(l);
                control++;
            }

            control = 0;
            //Recorro cada línea
            while (control < listLines.Count)
            {
                //Seleccionamos cada línea de la lista
                Line current = listLines[control];
                //Índices de las líneas que cortan a la línea actual
                List<int> IndexPointComparados = new List<int>();
                //Puntos de corte encontrados
                List<PointF> ClasificadosP = new List<PointF>();
                int naci = 0;
                while (naci < listLines.Count)
                {
                    //No se compara la línea consigo misma
                    if (control != naci)
                    {
                        Tuple<bool, PointF> res = current.IsCorssingLine(listLines[naci]);

                        if (res.Item1)
                        {
                            IndexPointComparados.Add(naci);
                            ClasificadosP.Add(res.Item2);
                        }
                    }
                    naci++;
                }
                //Si hay más de un punto que casa con la línea actual
                if (IndexPointComparados.Count > 1)
                {
                    naci = 0;
                    bool flag = false;
                    // Crossing points are checked in pairs, stepping by two. Only two consecutive
                    // equal points, found through two different segments, trigger a rebuild.
                    while (naci + 1 < IndexPointComparados.Count)
                    {
                        if (ClasificadosP[naci] == ClasificadosP[naci + 1])
                        {
                            //No se tratan los cortes entre la primera y la última línea
                            if (!(IndexPointComparados[naci] == 0 && IndexPointComparados[naci + 1] == listLines.Count - 1) &&
                                !(IndexPointComparados[naci + 1] == 0 && IndexPointComparados[naci] == listLines.Count - 1))
                            {
                                //Reconstruye los puntos saltando el bucle entre las dos líneas
                                Points = new List<PointF>();
                                if (listLines.Count > 0)
                                {
                                    Points.Add(listLines[0].p1);
                                    int idx = 0;
                                    while (idx < listLines.Count)
                                    {
                                        // On reaching the first crossing segment, the crossing
                                        // point is added and idx jumps to the second segment,
                                        // whose end point is added too.
                                        // After the increment, the points between the two segments
                                        // are skipped and the loop is cut out.
                                        if (idx == IndexPointComparados[naci])
                                        {
                                            Points.Add(ClasificadosP[naci]);
                                            idx = IndexPointComparados[naci + 1];
                                            Points.Add(listLines[idx].p2);
                                            flag = true;
                                        }
                                        else
                                        {
                                            Points.Add(listLines[idx].p2);
                                        }
                                        idx++;
                                    }
                                }
                            }
                        }
                        naci += 2;
                    }

                    //Si se han modificado los puntos, se vuelven a generar las líneas
                    if (flag)
                    {
                        control = 1;
                        listLines = new List<Line>();
                        while (control < Points.Count)
                        {
                            Line l = new Line(new Punto2D(Points[control - 1].X, Points[control - 1].Y),
                                              new Punto2D(Points[control].X, Points[control].Y));
                            listLines.Add(l);
                            control++;
                        }
                        control = 0;
                    }
                }
                control++;
            }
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
