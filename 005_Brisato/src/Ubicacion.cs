/*
 * Holds a three-dimensional point as doubles and converts it to a PointF or to a 24-byte buffer
 * and back.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using ShapeRW;
using lanlemex;

namespace Brisato
{
    public class Ubicacion
    {
        public double X;
        public double Y;
        public double Z;

        public Ubicacion(double i,double k,double n)
        {
            X = i;
            Y = k;
            Z = n;
        }
        /// <summary>
        /// Z is set to 0 because a PointF carries no height.
        /// </summary>
        public Ubicacion(PointF i)
        {
            X = i.X;
            Y = i.Y;
            Z = 0.0;
        }
        public Ubicacion(PointF i,double k)
        {
            X = i.X;
            Y =i.Y;
            Z = k;
        }
        /// <summary>
        /// X and Y are cast to float, so digits beyond single precision are lost.
        /// </summary>
        public PointF ToPointF()
        {
            return new PointF((float)X,(float)Y);
        }
        /// <summary>
        /// Three 8-byte doubles are read at offsets 0, 8 and 16, the layout GetBytes writes, so the
        /// buffer needs at least 24 bytes.
        /// </summary>
        public Ubicacion(byte[] i)
        {
            X = BitWorker.ToDouble(i, 0, orden.MSB);
            Y = BitWorker.ToDouble(i, 8, orden.MSB);
            Z = BitWorker.ToDouble(i, 16, orden.MSB);
        }
        public byte[] GetBytes()
        {
            List<byte> resp = new List<byte>();
            resp.AddRange(BitWorker.DoubletoByte(X, orden.MSB));
            resp.AddRange(BitWorker.DoubletoByte(Y, orden.MSB));
            resp.AddRange(BitWorker.DoubletoByte(Z, orden.MSB));
            return resp.ToArray();
        }
    }
   
}
