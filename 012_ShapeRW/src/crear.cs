/*
 * Writes a set of Layer shapes to disk in the ESRI shapefile layout: a main file of geometry
 * records, a companion .shx index, and an attribute table written by DBF.WriteDBF. shapefile
 * serializes each Layer with SHP_ELEMENT and records, per record, where it starts and how long its
 * content is, measured in 16-bit words. It then builds the shared 100-byte header with HEADER and
 * writes it in front of the records, and once more in front of the index entries. HEADER reads the
 * static fields tipo, bound and largo_archivo, so shapefile must set all three before each HEADER
 * call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.IO;
using System.Runtime.CompilerServices;
using lanlemex;

namespace ShapeRW
{
    /// <summary>
    /// Extent of a layer. Xmin/Xmax/Ymin/Ymax go into the file header and records; Z and M stay 0
    /// unless set directly.
    /// </summary>
    public class bounding
    {
        public double Xmin;
        public double Xmax;
        public double Ymin;
        public double Ymax;
        public double Zmin;
        public double Zmax;
        public double Mmin;
        public double Mmax;

        public bounding()
        { }

        /// <summary>
        /// Only the planar extent is set here; Zmin, Zmax, Mmin and Mmax keep their default of 0,
        /// which HEADER writes as is.
        /// </summary>
        public bounding(double _Xmin, double _Xmax, double _Ymin, double _Ymax)
        {
            Xmin = _Xmin;
            Xmax = _Xmax;
            Ymin = _Ymin;
            Ymax = _Ymax;
        }
    }


    /// <summary>
    /// Keeps its working state in static fields shared between shapefile and HEADER, so one write
    /// must finish before the next begins.
    /// </summary>
    public static class crear
    {
        /// <summary>
        /// Total file length in 16-bit words, as the header stores it; it is recomputed before each
        /// HEADER call (main file, then index).
        /// </summary>
        static int largo_archivo = 100;
        static bounding bound = new bounding();
        /// <summary>
        /// Byte buffer for whichever file is being assembled; it is replaced with a new list before
        /// each file.
        /// </summary>
        static List<byte> crlf = new List<byte>();
        /// <summary>
        /// Per record, the position where the record starts in the main file, in words.
        /// </summary>
        static int[] contentLength = new int[0];
        /// <summary>
        /// Per record, the content length in words, not counting the 8-byte record header.
        /// </summary>
        static int[] offset = new int[0];

        /// <summary>
        /// 9994 and 1000 are the fixed file code and version numbers the shapefile header carries.
        /// </summary>
        private const int _codigo = 9994;
        private const int _NoUsados = 0;
        private const int _version = 1000;
        private static Shape_Tipo tipo;

        // One call at a time: the record tables are static fields (MainForm.Lifecycle runs this on its own thread)
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void shapefile(string path, DataTable dbf, Shape_Tipo _tipo, bounding lims, Layer[] shape)
        {
            // HEADER reads these statics, so they must be stored before it runs.
            tipo = _tipo;
            bound = lims;

            Shape_Tipo auxTipo = Shape_Tipo.Null;

            int parts = shape.Count();

            contentLength = new int[parts];
            offset = new int[parts];

            int i = 0;
            
            int inicio;
            List<byte> registros = new List<byte>();
            while(i<parts)
            {
                // Start position in words: the 100-byte header is 50 words, plus the bytes already
                // written. If record 1 is a point (28 bytes), record 2 starts at 50 + 14 = 64.
                contentLength[i] = 50+registros.Count()/2;
                auxTipo = shape[i].tipo;
                inicio = registros.Count();
                // Records are numbered from 1, so record i is passed i+1.
                registros.AddRange(SHP_ELEMENT(shape[i],i+1).ToList());
                // Bytes just added minus the 8-byte record header, halved; a point gives (28 - 8)
                // / 2 = 10.
                offset[i] = (registros.Count()-inicio-8)/2;
                i++;
            }

            // Header plus records, in words; for one point that is (100 + 28) / 2 = 64.
            largo_archivo = (100+registros.Count())/2;

            crlf = new List<byte>();
            crlf.AddRange(HEADER());
            crlf.AddRange(registros);
            File.WriteAllBytes(path, crlf.ToArray());

            // The replace yields "shx", so the index shares the main file's base name.
            path = Path.ChangeExtension(path, ".".Replace(".", "shx"));

            crlf = new List<byte>();
            // Each index entry is two ints (8 bytes, 4 words) after the 50-word header; three
            // records give 50 + 12 = 62.
            largo_archivo = 50+4*shape.Count();

            crlf.AddRange(HEADER());
            for (i=0; i< parts; i++)
            {
                // Each entry holds the record's start position and then its content length, both
                // big-endian, in record order.
                crlf.AddRange(BitWorker.GetByte(contentLength[i], orden.Big));
                crlf.AddRange(BitWorker.GetByte(offset[i], orden.Big));
            }
            
            File.WriteAllBytes(path, crlf.ToArray());
            
            // The extension replaces ".shx" on path, so the attribute table gets the same base
            // name; it is written with the system default encoding.
            string dbfPath = Path.ChangeExtension(path, StringDecoder.DecodeString("*ŧɠͧ"));
            DBF.WriteDBF(dbfPath, dbf, Encoding.Default);
        }

        // One call at a time: the record tables are static fields (MainForm.Lifecycle runs this on its own thread)
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static void shapefile(string path, DataTable dbf, Shape_Tipo _tipo, bounding lims, Layer[] shape, bool posible_memo)
        {
            // Runs exactly the same steps as the overload above, producing the same three files.
            tipo = _tipo;
            bound = lims;

            Shape_Tipo auxTipo = Shape_Tipo.Null;

            int parts = shape.Count();

            contentLength = new int[parts];
            offset = new int[parts];

            int i = 0;

            int inicio;
            List<byte> registros = new List<byte>();
            while (i < parts)
            {
                contentLength[i] = 50 + registros.Count() / 2;
                auxTipo = shape[i].tipo;
                inicio = registros.Count();
                registros.AddRange(SHP_ELEMENT(shape[i], i + 1).ToList());
                offset[i] = (registros.Count() - inicio - 8) / 2;
                i++;
            }

            largo_archivo = (100 + registros.Count()) / 2;

            crlf = new List<byte>();
            crlf.AddRange(HEADER());
            crlf.AddRange(registros);
            File.WriteAllBytes(path, crlf.ToArray());

            path = Path.ChangeExtension(path, ".".Replace(".", "shx"));

            crlf = new List<byte>();
            largo_archivo = 50 + 4 * shape.Count();

            crlf.AddRange(HEADER());
            for (i = 0; i < parts; i++)
            {
                crlf.AddRange(BitWorker.GetByte(contentLength[i], orden.Big));
                crlf.AddRange(BitWorker.GetByte(offset[i], orden.Big));
            }

            File.WriteAllBytes(path, crlf.ToArray());

            string dbfPath = Path.ChangeExtension(path, StringDecoder.DecodeString("*ŧɠͧ"));
            DBF.WriteDBF(dbfPath, dbf, Encoding.Default);
        }

        /// <summary>
        /// Returns a with an "ñ" added at both ends.
        /// </summary>
        static string ñ(string a)
        { return "%".Replace("%", "ñ") + a + "%".Replace("%", "ñ"); }

        static string ñ_cambio(string pathIn)
        {
            // Replaces every "ñ" in the path with "Ħ".
            pathIn = pathIn.Replace("&".Replace("&", "ñ"), "%".Replace("%", "Ħ"));
            return pathIn;
        }

        /// <summary>
        /// Builds the 100-byte header: file code, five zero ints and the length in words are
        /// big-endian; version, shape type and the eight extent doubles (X/Y min, X/Y max, Z range,
        /// M range) are little-endian.
        /// </summary>
        static List<byte> HEADER()
        {
            List<byte> result = new List<byte>();

            result.AddRange(BitWorker.GetByte((int)_codigo, orden.Big).ToList());

            result.AddRange(BitWorker.GetByte((int)_NoUsados, orden.Big).ToList());
            result.AddRange(BitWorker.GetByte((int)_NoUsados, orden.Big).ToList());
            result.AddRange(BitWorker.GetByte((int)_NoUsados, orden.Big).ToList());
            result.AddRange(BitWorker.GetByte((int)_NoUsados, orden.Big));
            result.AddRange(BitWorker.GetByte((int)_NoUsados, orden.Big));

            result.AddRange(BitWorker.GetByte(largo_archivo, orden.Big));

            result.AddRange(BitWorker.GetByte(_version, orden.Little));


            result.AddRange(BitWorker.GetByte((int)tipo, orden.Little));

            result.AddRange(BitWorker.DoubletoByte(bound.Xmin, orden.Little));
            result.AddRange(BitWorker.DoubletoByte(bound.Ymin, orden.Little));
            result.AddRange(BitWorker.DoubletoByte(bound.Xmax, orden.Little));
            result.AddRange(BitWorker.DoubletoByte(bound.Ymax, orden.Little));
            result.AddRange(BitWorker.DoubletoByte(bound.Zmin, orden.Little));
            result.AddRange(BitWorker.DoubletoByte(bound.Zmax, orden.Little));
            result.AddRange(BitWorker.DoubletoByte(bound.Mmin, orden.Little));
            result.AddRange(BitWorker.DoubletoByte(bound.Mmax, orden.Little));

            return result;
        }
        /// <summary>
        /// Serializes one Layer as a record: a big-endian record number and content length, then
        /// little-endian content. Types other than Point, Polygon and PolyLine add nothing, and the
        /// list comes back empty.
        /// </summary>
        static List<byte> SHP_ELEMENT(Layer aux, int num)
        {
            List<byte> result = new List<byte>();
            int contentLength = 0;
            if (aux.tipo == Shape_Tipo.Point)
            {
                // Shape type (4 bytes) plus X and Y (16 bytes) is 20 bytes, or 10 words.
                contentLength = 10;

                result.AddRange(BitWorker.GetByte(num, orden.Big).ToList());
                result.AddRange(BitWorker.GetByte(contentLength, orden.Big).ToList());
                result.AddRange(BitWorker.GetByte((int)aux.tipo, orden.Little).ToList());
                result.AddRange(BitWorker.DoubletoByte(aux.punto.X, orden.Little).ToList());
                result.AddRange(BitWorker.DoubletoByte(aux.punto.Y, orden.Little).ToList());
            }
            if (aux.tipo == Shape_Tipo.Polygon)
            {
                // 44 fixed content bytes (type, box, part count, point count) plus 4 per part
                // index and 16 per point, halved. One part with 5 points gives (52 + 4 + 80 - 8) /
                // 2 = 64. The length counts every entry of limites, while the loop below writes
                // partes entries, so the two must agree for the length to match the bytes written.
                contentLength = (52 + aux.poligono.limites.Count() * 4 + aux.poligono.puntos.Count() * 16 - 8) / 2;

                result.AddRange(BitWorker.GetByte(num, orden.Big).ToList());
                result.AddRange(BitWorker.GetByte(contentLength, orden.Big).ToList());
                result.AddRange(BitWorker.GetByte((int)aux.tipo, orden.Little));
                result.AddRange(BitWorker.DoubletoByte(aux.poligono.full.Xmin, orden.Little));
                result.AddRange(BitWorker.DoubletoByte(aux.poligono.full.Ymin, orden.Little));
                result.AddRange(BitWorker.DoubletoByte(aux.poligono.full.Xmax, orden.Little));
                result.AddRange(BitWorker.DoubletoByte(aux.poligono.full.Ymax, orden.Little));
                result.AddRange(BitWorker.GetByte(aux.poligono.partes, orden.Little));
                result.AddRange(BitWorker.GetByte(aux.poligono.puntos.Count(), orden.Little));

                // Each limites entry is the index in puntos where that part begins.
                for (int iParts = 0; iParts < aux.poligono.partes; iParts++)
                    result.AddRange(BitWorker.GetByte(aux.poligono.limites[iParts], orden.Little));

                for (int iPuntos = 0; iPuntos < aux.poligono.puntos.Count(); iPuntos++) //laco por puntos
                {
                    result.AddRange(BitWorker.DoubletoByte(aux.poligono.puntos[iPuntos].X, orden.Little));
                    result.AddRange(BitWorker.DoubletoByte(aux.poligono.puntos[iPuntos].Y, orden.Little));
                }
            }
            if (aux.tipo == Shape_Tipo.PolyLine)
            {
                // Same layout and length rule as the polygon case, using the plinea data.
                contentLength = (52 + aux.plinea.limites.Count() * 4 + aux.plinea.puntos.Count() * 16 - 8) / 2;

                result.AddRange(BitWorker.GetByte(num, orden.Big).ToList());
                result.AddRange(BitWorker.GetByte(contentLength, orden.Big).ToList());
                result.AddRange(BitWorker.GetByte((int)aux.tipo, orden.Little));
                result.AddRange(BitWorker.DoubletoByte(aux.plinea.full.Xmin, orden.Little));
                result.AddRange(BitWorker.DoubletoByte(aux.plinea.full.Ymin, orden.Little));
                result.AddRange(BitWorker.DoubletoByte(aux.plinea.full.Xmax, orden.Little));
                result.AddRange(BitWorker.DoubletoByte(aux.plinea.full.Ymax, orden.Little));
                result.AddRange(BitWorker.GetByte(aux.plinea.partes, orden.Little));
                result.AddRange(BitWorker.GetByte(aux.plinea.puntos.Count(), orden.Little));

                for (int iParts = 0; iParts < aux.plinea.partes; iParts++)
                    result.AddRange(BitWorker.GetByte(aux.plinea.limites[iParts], orden.Little));

                for (int iPuntos = 0; iPuntos < aux.plinea.puntos.Count(); iPuntos++) //laco por puntos
                {
                    result.AddRange(BitWorker.DoubletoByte(aux.plinea.puntos[iPuntos].X, orden.Little));
                    result.AddRange(BitWorker.DoubletoByte(aux.plinea.puntos[iPuntos].Y, orden.Little));
                }

                
            }
            return result;
        }
    }
}
