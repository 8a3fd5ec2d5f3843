/*
 * Models a segment between two points together with the line y = Slope·x + Intercept through them
 * and the open box spanned by its endpoints. The constructor computes the coefficients and the box
 * once, so later changes to Start or End reach only Gradient, through UpdateGradient. Segment
 * crossing chains IsParalela, PInterseccion and the box test on both segments.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MathLib.Geometria
{
    public class DLinea
    {
        public DPunto Start, End;
        public double Gradient, Intercept, Slope;
        /// <summary>
        /// Box bounds taken from the endpoints. Every test compares strictly, so a point on the box
        /// edge is outside, and a vertical or horizontal segment, whose box has zero width or
        /// height, contains no point. For (0,0)-(2,4) the box is x in (0,2), y in (0,4).
        /// </summary>
        private double mnx, mxx, mxy, mny;

        public DLinea(DPunto inicio, DPunto fin)
        {
            this.Start = inicio;
            this.End = fin;
            List<double> tx = new List<double>();
            tx.Add(this.Start.X);
            tx.Add(this.End.X);
            List<double> tY = new List<double>();
            tY.Add(this.Start.Y);
            tY.Add(this.End.Y);
            // The two endpoint coordinates go to Funciones.GetCoefAlfaBeta. Its first item is kept
            // as Intercept and its second as Slope, and Gradient starts equal to Slope.
            Tuple<double, double> t = MathLib.Funciones.GetCoefAlfaBeta(tx.ToArray(), tY.ToArray());
            this.Intercept = t.Item1;
            this.Slope = t.Item2;
            this.Gradient = this.Slope;
            this.mnx = tx.Min();
            this.mxx = tx.Max();
            this.mxy = tY.Max();
            this.mny = tY.Min();


        }
        public bool IsInLine(DPunto punto)
        {
            if ((((((punto.X > this.mnx) && punto.X < (this.mxx))) && (punto.Y > this.mny)) && (punto.Y < this.mxy) && ((this.Slope * punto.X + this.Intercept) == punto.Y)))
            {
                return true;
            }
            else
            {
                return false;
            }

        }



        public bool ISInBox(System.Drawing.PointF punto)
        {
           
            double x = punto.X, y = punto.Y;

            if (((((x > this.mnx) && (x < this.mxx)) && ((y > this.mny) && (y < this.mxy)))
            ))
            {
                return true;
            }
            return false;
        }
        public System.Drawing.PointF PInterseccion(DLinea Linea)
        {
            System.Drawing.PointF t;

            if (this.IsParalela(Linea))
            {
                t = new System.Drawing.PointF(0f, 0f);
            }
            else
            {
                this.UpdateGradient();
                Linea.UpdateGradient();
                double x, y;
                // Sets Slope·x + Intercept equal on both lines. For y = 2x and y = -x + 3, x = (3
                // - 0) / (2 - (-1)) = 1 and y = 2.
                x = (Linea.Intercept - this.Intercept) / ((this.Slope - Linea.Slope));
                y = this.Gradient * x + this.Intercept;
                t = new System.Drawing.PointF((float)x, (float)y);
            }
            return t;
        }
        public void UpdateGradient()
        {

            this.Gradient = (this.Start.Y - this.End.Y) / (this.Start.X - this.End.X);

        }
        public System.Drawing.PointF p1 { get { return new System.Drawing.PointF((float)this.Start.X, (float)this.Start.Y); } }
        public System.Drawing.PointF p2 { get { return new System.Drawing.PointF((float)this.End.X, (float)this.End.Y); } }

        // Two segments cross where their lines meet inside both boxes.
        public Tuple<bool, System.Drawing.PointF> IsCorssingLine(DLinea Linea)
        {
            System.Drawing.PointF punto = this.PInterseccion(Linea);
            return new Tuple<bool, System.Drawing.PointF>(!this.IsParalela(Linea) && this.ISInBox(punto) && Linea.ISInBox(punto), punto);
        }
        public bool IsParalela(DLinea Linea)
        {
            // Compares the gradients exactly.
            if (this.Gradient == Linea.Gradient)
            {
                return true;
            }else{
                return false;
            }
        }
    }
}
