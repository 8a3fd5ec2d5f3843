/*
 * Keeps a set of climate stations as three parallel collections: a catalogue DataTable with rows
 * of code, name, X, Y and a third coordinate; the Estacion objects in EstacionesT; and their
 * coordinates in Ubicaciones. The constructors fill these in different ways: an empty catalogue
 * around a point, the whole local catalogue, a distance search around a point, explicit code
 * lists, or a byte array written by ToBits. The ce helper is run on most catalogues to retype
 * their columns. Later calls read EstacionesT to build distance, inverse-square, correlation and
 * mean-ratio tables, gather series, and write the locations to a point shapefile.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using basesclimatologicas;
using MathLib;
using ShapeRW;
using lanlemex;
using System.Threading.Tasks;

namespace Brisato
{
    public class Estaciones
    {
        /// <summary>
        /// Catalogue rows are read by column position: 0 is the code, 1 the name, 2 and 3 the
        /// horizontal coordinates, and 4 the third coordinate. After ce, column 0 is text and every
        /// other column is double when all of its values parse.
        /// </summary>
        public System.Data.DataTable Catalogo;
        public string ruta;
        /// <summary>
        /// Most constructors sort this list by Codigo, so its order can differ from the order of
        /// the Catalogo rows.
        /// </summary>
        public List<Estacion> EstacionesT;
        public string BaseData;
        /// <summary>
        /// Half the side of the search square, in the same UTM units as PuntoBusqueda; the distance
        /// search also uses it as the radius of the circular filter.
        /// </summary>
        public int Distancia;
        /// <summary>
        /// p1b and p2b are opposite corners of the search square in UTM, at PuntoBusqueda plus and
        /// minus Distancia on both axes; pgb1 and pgb2 are the same corners converted to geographic
        /// coordinates for the catalogue query.
        /// </summary>
        public PointF p1b = new PointF();
        public PointF p2b = new PointF();
        public PointF pgb1 = new PointF();
        public PointF pgb2 = new PointF();
        /// <summary>
        /// The search point in UTM, with a caller-supplied third coordinate; the distance and
        /// inverse-square tables use it as their "Armadura" row and column.
        /// </summary>
        public Ubicacion Centroide;
        /// <summary>
        /// Location of each station, added in catalogue order; CreaTema turns these into shapefile
        /// points, and RemoveEstacion removes from this list by the same index as from EstacionesT
        /// and Catalogo.
        /// </summary>
        public List<Ubicacion> Ubicaciones;
        /// <summary>
        /// After a constructor runs, this is always in UTM, because a geographic input is projected
        /// first.
        /// </summary>
        public PointF PuntoBusqueda;
        public int zona;
        /// <summary>
        /// Decides whether AddEstacion and the byte constructors take CoorUTM or CoorGeo from each
        /// station, and it is the first value written by ToBits.
        /// </summary>
        public SistemaReferencia SistemaRef;
        public List<Serie> SeriesConsiste;
        /// <summary>
        /// Filled only by the distance-search constructor, from each station's own Errores list.
        /// </summary>
        public List<string> Errores;
        /// <summary>
        /// Number of decimals used by Math.Round in CalculaMatCorr and CalculaVarMedias.
        /// </summary>
        public int Precision = 2;

        /// <summary>
        /// Sets up the search geometry and an empty, retyped catalogue from buscar.CatalogoBlanco,
        /// but loads no stations; AddEstacion can then append to this catalogue.
        /// </summary>
        public Estaciones(bool[] i, int k, PointF n, SistemaReferencia p, int zonaa, double centroidez, string situacion)
        {
            Errores = new List<string>();
            Precision = k;
            Ubicaciones = new List<Ubicacion>();
            EstacionesT = new List<Estacion>();
            Distancia = 0;
            PuntoBusqueda = n;
            SistemaRef = p;
            zona = zonaa;
            // The search point is projected to UTM in the given zone, so every later offset and
            // distance works in UTM units.
            if (SistemaRef == SistemaReferencia.Geo)
            {
                PuntoBusqueda = proyeccion.ToUTM(SistemaReferencia.Geo, PuntoBusqueda, zona);
            }
            Centroide = new Ubicacion(PuntoBusqueda.X, PuntoBusqueda.Y, centroidez);
            // Distancia is zero here, so both corners equal the search point; for a point (500000,
            // 2100000) both p1b and p2b are (500000, 2100000).
            p1b.X = PuntoBusqueda.X + Distancia;
            p1b.Y = PuntoBusqueda.Y + Distancia;
            p2b.X = PuntoBusqueda.X - Distancia;
            p2b.Y = PuntoBusqueda.Y - Distancia;
            pgb1 = proyeccion.togeo(SistemaReferencia.UTM, p1b, zona);
            pgb2 = proyeccion.togeo(SistemaReferencia.UTM, p2b, zona);
            List<int> params1 = new List<int>();

            foreach (var param in i)
            {
                if (param)
                {
                    params1.Add(1);
                }
                else
                {
                    params1.Add(0);
                }
            }

            Catalogo = buscar.CatalogoBlanco();
            Catalogo = ce(Catalogo);
           
        }

        /// <summary>
        /// Loads every station in the catalogue, with no spatial filter. For a Local source, the
        /// data folder under the startup path must exist, or a message box is shown and an
        /// ArgumentException is thrown.
        /// </summary>
        public Estaciones(basesclimatologicas.FuenteDatos i)
        {
            DirectoryInfo dir = new DirectoryInfo(@Application.StartupPath + @"\data");

            if (i == FuenteDatos.Local)
            {
                if (!dir.Exists)
                {
                    MessageBox.Show("Falta el directorio data necesario para la aplicacion");
                    throw new ArgumentException("Falta el directorio data necesario para la aplicacion", @Application.StartupPath + @"\data");
                }
            }
            Ubicaciones = new List<Ubicacion>();
            EstacionesT = new List<Estacion>();
            List<int> lifetodos = new List<int>();
            // Builds a 100-element array of 1 flags, in the same 0/1 form that the search
            // constructor builds from its bool array.
            for (int k = 0; k < 100; k++)
                lifetodos.Add(1);
            Catalogo = buscar.CatalogoAll(@Application.StartupPath + @"\data\", lifetodos.ToArray(), i);
            int n = Catalogo.Rows.Count;
            int j = 0;
            PointF[] Coorlist = new PointF[n];
            PointF[] CoorGeolist = new PointF[n];
            string[] NomList = new string[n];
            double Connn = p2b.X - PuntoBusqueda.X;
            while (j < Catalogo.Rows.Count)
            {
                // Coordinates are taken as stored, without the sign change and projection used by
                // the distance search, so Ubicaciones holds the raw catalogue X and Y.
                Coorlist[j].X = (float)Convert.ToDouble(Catalogo.Rows[j][2].ToString());
                Coorlist[j].Y = (float)Convert.ToDouble(Catalogo.Rows[j][3].ToString());
                Ubicaciones.Add(new Ubicacion(Coorlist[j]));
                j++;
            }
            PointF[] CoorG = new PointF[n];
            PointF[] CoorGeodesicas = CoorG;
            // An empty result only shows a message; construction continues, and ce returns the
            // empty table unchanged.
            if (Catalogo.Rows.Count == 0)
            {
                string message = "No se encontraron datos";
                MessageBox.Show(message);
            }
            for (int l = 0; l < Catalogo.Rows.Count; l++)
            {
                DataRow row = Catalogo.Rows[l];
                // Every station from this path is tagged BasesDatos.Primaria, and its location is
                // built from catalogue columns 2, 3 and 4.
                EstacionesT.Add(new Estacion(Convert.ToString(row.ItemArray[0]), row.ItemArray[1].ToString(), BasesDatos.Primaria, i, new Ubicacion(Convert.ToDouble(row.ItemArray[2]), Convert.ToDouble(row.ItemArray[3]), Convert.ToDouble(row.ItemArray[4]))));
            }
            this.Catalogo = ce(Catalogo);
            // Sorts by Codigo as a string, so "10" comes before "9". Only EstacionesT is
            // reordered; Catalogo rows and Ubicaciones keep catalogue order.
            this.EstacionesT = (from z in EstacionesT
                                orderby z.Codigo
                                select z).ToList<Estacion>();
        }

        /// <summary>
        /// Finds stations within Distancia of a point. It queries the catalogue with a square box,
        /// keeps only the rows whose UTM distance to the search point is below Distancia, then
        /// builds a fully loaded Estacion per kept row in parallel. Finally it retypes the
        /// catalogue and appends a situation column.
        /// </summary>
        public Estaciones(PointF pbc, int distan, bool[] iparams1, SistemaReferencia sistem, int zonauni, 
            BasesDatos basedat, FuenteDatos fuentedat, double armaz, Unidades unidadarm, int[] depurass, int decimals, string codsituacs)
        {
            p1b = new PointF();
            p2b = new PointF();
            pgb1 = new PointF();
            pgb2 = new PointF();
            // Precision is reset to 2 here and then replaced by the decimals argument.
            Precision = 2;

            Errores = new List<string>();
            Precision = decimals;
            Ubicaciones = new List<Ubicacion>();
            EstacionesT = new List<Estacion>();
            Distancia = distan;
            PuntoBusqueda = pbc;
            SistemaRef = sistem;
            zona = zonauni;
            if (fuentedat == FuenteDatos.Local)
            {
                DirectoryInfo dir4 = new DirectoryInfo(@Application.StartupPath + @"\data");
                if (!dir4.Exists)
                {
                    MessageBox.Show("Falta el directorio data necesario para la aplicacion");
                    throw new ArgumentException("Falta el directorio data necesario para la aplicacion", @Application.StartupPath + @"\data");
                }
            }
            if (SistemaRef == SistemaReferencia.Geo)
            {
                PuntoBusqueda = proyeccion.ToUTM(SistemaReferencia.Geo, PuntoBusqueda, zona);
            }
            Centroide = new Ubicacion(PuntoBusqueda.X, PuntoBusqueda.Y, armaz);
            // Example: with point (500000, 2100000) and Distancia 20000, p1b is (520000, 2120000)
            // and p2b is (480000, 2080000); both corners are then converted to geographic
            // coordinates for the query.
            p1b.X = PuntoBusqueda.X + Distancia;
            p1b.Y = PuntoBusqueda.Y + Distancia;
            p2b.X = PuntoBusqueda.X - Distancia;
            p2b.Y = PuntoBusqueda.Y - Distancia;
            pgb1 = proyeccion.togeo(SistemaReferencia.UTM, p1b, zona);
            pgb2 = proyeccion.togeo(SistemaReferencia.UTM, p2b, zona);
            List<int> params1 = new List<int>();
            bool[] param = iparams1;
            // Turns the bool flags into 0/1 integers for buscar.Catalogo; for example, [true,
            // false, true] becomes [1, 0, 1].
            for (int k = 0; k < param.Length; k++)
            {
                if (param[k])
                {
                    params1.Add(1);
                }
                else
                {
                    params1.Add(0);
                }
            }
            Catalogo = buscar.Catalogo(basedat.ToString(), params1.ToArray(), pgb1, pgb2, fuentedat);
            int n = Catalogo.Rows.Count;
            int j = 0;
            PointF[] Coorlist = new PointF[n];
            PointF[] CoorGeolist = new PointF[n];
            string[] NomList = new string[n];
            // p2b.X minus the search X equals minus Distancia, so Math.Abs(Connn) below is the
            // radius of the circular filter.
            double Connn = p2b.X - PuntoBusqueda.X;
            double emqqq = 0.0;
            PointF[] CoorG = new PointF[n];
            while (j < Catalogo.Rows.Count)
            {
                // The value in column 2 is negated before it is used as the geographic X, so a
                // stored 99.1 becomes -99.1.
                Coorlist[j].X = -(float)Convert.ToDouble(Catalogo.Rows[j][2].ToString());
                Coorlist[j].Y = (float)Convert.ToDouble(Catalogo.Rows[j][3].ToString());
                NomList[j] = Catalogo.Rows[j][0].ToString();
                // In either mode the distance is measured in UTM against PuntoBusqueda. In UTM
                // mode Ubicaciones receives the projected point; in Geo mode it receives the
                // negated geographic point.
                if (SistemaRef == SistemaReferencia.UTM)
                {
                    Coorlist[j] = proyeccion.ToUTM(SistemaReferencia.Geo, Coorlist[j], zona);
                    emqqq = Math.Pow(Math.Pow(Coorlist[j].X - PuntoBusqueda.X, 2.0) + Math.Pow(Coorlist[j].Y - PuntoBusqueda.Y, 2.0), 0.5);
                }
                else
                {
                    PointF puntoutm = proyeccion.ToUTM(SistemaReferencia.Geo, Coorlist[j], zona);
                    emqqq = Math.Pow(Math.Pow(puntoutm.X - PuntoBusqueda.X, 2.0) + Math.Pow(puntoutm.Y - PuntoBusqueda.Y, 2.0), 0.5);
                }
                // The test is strictly less-than, so a station exactly Distancia away is dropped,
                // and a Distancia of 0 drops every row.
                if (emqqq < Math.Abs(Connn))
                {
                    Ubicaciones.Add(new Ubicacion(Coorlist[j]));
                }
                else
                {
                    // After RemoveAt, the next row moves into index j. Decrementing j means the
                    // j++ below examines that row next; for example, removing row 3 makes the loop
                    // look at the former row 4 as row 3.
                    Catalogo.Rows.RemoveAt(j);
                    j--;
                }
                j++;
            }
            // If no row survives, the constructor returns here: EstacionesT and Errores stay
            // empty, and the catalogue is neither retyped nor given the situation column.
            if (Catalogo.Rows.Count == 0)
            {
                return;
            }
            Thread t = new Thread(delegate()
                {
                });
            Thread m = new Thread(delegate()
                {
                });
            Thread a = new Thread(delegate()
                {
                });
            Thread cdp = new Thread(delegate()
                {
                });

            // Placeholders fix the list size so that the parallel loop can assign by index instead
            // of calling Add from several threads.
            foreach (DataRow row in Catalogo.Rows)
            {
                EstacionesT.Add(new Estacion());
            }
            // Each index is written by exactly one iteration, and the catalogue rows are only
            // read. Each station receives its geographic location from raw columns 2 to 4, and its
            // UTM location from the negated column 2 projected into the zone, along with the
            // depuration values, parameter flags and decimals.
            Parallel.For(0, Catalogo.Rows.Count, delegate(int i)
                {
                    EstacionesT[i] = new Estacion(Convert.ToString(Catalogo.Rows[i].ItemArray[0]), Catalogo.Rows[i].ItemArray[1].ToString(), basedat, fuentedat, new Ubicacion(Convert.ToDouble(Catalogo.Rows[i].ItemArray[2]), Convert.ToDouble(Catalogo.Rows[i].ItemArray[3]), Convert.ToDouble(Catalogo.Rows[i].ItemArray[4])), new Ubicacion(proyeccion.ToUTM(SistemaReferencia.Geo, new PointF((float)(-1 * Convert.ToDouble(Catalogo.Rows[i].ItemArray[2])), (float)Convert.ToDouble(Catalogo.Rows[i].ItemArray[3])), zona).X, proyeccion.ToUTM(SistemaReferencia.Geo, new PointF((float)(-1 * Convert.ToDouble(Catalogo.Rows[i].ItemArray[2])), (float)Convert.ToDouble(Catalogo.Rows[i].ItemArray[3])), zona).Y, Convert.ToDouble(Catalogo.Rows[i].ItemArray[4])), depurass, iparams1, decimals);
                });
            // Errors are collected in catalogue order, which is the order before the sort below.
            using (List<Estacion>.Enumerator enumerator = EstacionesT.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    Estacion actual = enumerator.Current;
                    Errores.AddRange(actual.Errores);
                }
            }
            while (t.ThreadState == ThreadState.Running);
            while (m.ThreadState == ThreadState.Running) ;
            while (a.ThreadState == ThreadState.Running) ;
            while (cdp.ThreadState == ThreadState.Running) ;
            Catalogo = ce(Catalogo);
            // The situation column is added after ce so that it stays a string column. It is the
            // last column, so Columns.Count - 1 addresses it, and each row's value comes from
            // buscar.GetSituacion with that row's code.
            Catalogo.Columns.Add("Situación", typeof(string));
            int u = 0;
            while (u < Catalogo.Rows.Count)
            {
                string codsit = buscar.GetSituacion(Catalogo.Rows[u].ItemArray[0].ToString());
                Catalogo.Rows[u][Catalogo.Columns.Count - 1] = codsit;
                u++;
            }
            this.EstacionesT = (from z in EstacionesT
                                orderby z.Codigo
                                select z).ToList<Estacion>();
        }

        public Estaciones(FuenteDatos fuentedat, List<string> Cods, List<string> Nomss,
            int depvalmensual, int delvalyear, List<bool> Paramscods, DataTable tablaest)
        {
            List<string> codigoss = Cods.OrderBy(x => Convert.ToDouble(x)).ToList<string>();
            EstacionesT = new List<Estacion>();
            foreach (string cod in codigoss)
            {
                EstacionesT.Add(new Estacion(cod, Nomss[Cods.IndexOf(cod)], fuentedat,depvalmensual, delvalyear,Paramscods.ToArray(), 5));
            }
            Catalogo = tablaest;
            Catalogo = ce(Catalogo);
        }

          /// <summary>
          /// Creates one Estacion per code, in numeric code order. Catalogo, Ubicaciones and
          /// Errores are not set.
          /// </summary>
          public Estaciones(List<string> codigos, int tipo, int datos)
        {
            List<string> codigoss = codigos.OrderBy(x => Convert.ToDouble(x)).ToList<string>();
            int y = 0;
            EstacionesT = new List<Estacion>();
            foreach (string cod in codigoss)
            {
                EstacionesT.Add(new Estacion(cod, tipo, datos, 5));
                y++;
            }
        }

          /// <summary>
          /// Builds stations in parallel from explicit codes, for one parameter, and takes Catalogo
          /// from the caller's table, retyped by ce.
          /// </summary>
          public Estaciones(FuenteDatos fuentedat, List<string> Cods, List<string> Nomss,
              int depvalmensual, int delvalyear, Parametro param, DataTable tablaest, int decimales)
          {
              p1b = new PointF();
              p2b = new PointF();
              pgb1 = new PointF();
              pgb2 = new PointF();
              Precision = 2;

              List<string> codigoss = Cods.OrderBy(x => Convert.ToDouble(x)).ToList<string>();
              int y = 0;
              EstacionesT = new List<Estacion>();
              // y is still 0 while this loop runs, so every station is first created with
              // Nomss[0]; the loop after the sort replaces each name. The lock is needed because
              // List.Add is not thread-safe, and completion order is arbitrary, which is why the
              // list is sorted again afterwards.
              Parallel.ForEach(codigoss, delegate(string cod)
              {
                  Estacion nueva = new Estacion(cod, Nomss[y], fuentedat, depvalmensual, delvalyear, param, decimales);
                  lock (EstacionesT)
                  {
                      EstacionesT.Add(nueva);
                  }
              });
              // Numeric order on Codigo; for example, codes "9", "10", "2" end up as 2, 9, 10.
              EstacionesT = EstacionesT.OrderBy(W => Convert.ToDouble(W.Codigo)).ToList<Estacion>();
              while (y < EstacionesT.Count)
              {
                  // Each name is looked up through the code's position in the original Cods, so
                  // Nomss must run parallel to Cods.
                  EstacionesT[y].Name = Nomss[Cods.IndexOf(EstacionesT[y].Codigo)];
                  y++;
              }
              Catalogo = tablaest;
              Catalogo = ce(Catalogo);
          }

        /// <summary>
        /// Appends one station to all three collections and rewrites the shapefile. The five-value
        /// row must fit the catalogue's leading columns. Because ce is run again afterwards, a
        /// column becomes text if the new value does not parse as a number.
        /// </summary>
        public void AddEstacion(Estacion estac, string ruta)
        {
            if (SistemaRef == SistemaReferencia.UTM)
            {
                Catalogo.Rows.Add(new object[]{
				estac.Codigo,
				estac.Name,
				estac.CoorUTM.X,
				estac.CoorUTM.Y,
				estac.CoorUTM.Z
			});
                Ubicaciones.Add(estac.CoorUTM);
            }else{
                Ubicaciones.Add(estac.CoorGeo);
                Catalogo.Rows.Add(new object[]{
					estac.Codigo,
					estac.Name,
					estac.CoorGeo.X,
					estac.CoorGeo.Y,
					estac.CoorGeo.Z
		}); } 
            EstacionesT.Add(estac);
            Catalogo = ce(Catalogo);
            DataTable tabla = Catalogo.Clone();
            // The shapefile is written to ruta + ".shp" with every current location, so the output
            // reflects the whole set after the addition.
            CreaTema(ruta, Catalogo);
        }

        /// <summary>
        /// Removes the same index from EstacionesT, Ubicaciones and the catalogue rows, so the
        /// index must refer to the same station in all three. An index out of range makes the first
        /// RemoveAt throw before anything changes. The shapefile is then rewritten.
        /// </summary>
        public void RemoveEstacion(int index, string ruta)
        {
            EstacionesT.RemoveAt(index);
            Ubicaciones.RemoveAt(index);
            Catalogo.Rows.RemoveAt(index);
            Catalogo = ce(Catalogo);
            DataTable tabla = Catalogo.Clone();
            CreaTema(ruta, Catalogo);
        }

        /// <summary>
        /// Layout: 4 bytes of SistemaRef in LSB order, then, for each station, a 4-byte LSB length
        /// followed by that station's bytes. Example: stations of 10 and 12 bytes give 4 + (4 + 10)
        /// + (4 + 12) = 34 bytes. Only the reference system and the stations are stored; the
        /// catalogue and search geometry are not.
        /// </summary>
        public byte[] ToBits()
        {
            List<byte> vs = new List<byte>();
            vs.AddRange(BitWorker.GetByte(((int)SistemaRef), orden.LSB));
            using (List<Estacion>.Enumerator enumerator = EstacionesT.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    Estacion i = enumerator.Current;
                    var _est = i.ToBits();
                    byte[] b = BitWorker.GetByte(_est.Length, orden.LSB);
                    vs.AddRange(b);
                    vs.AddRange(_est);
                }
            }
            return vs.ToArray();
        }

        /// <summary>
        /// Same layout as ToBits, but it uses the station's ToBits(true); read the result back with
        /// the three-argument byte constructor, which calls Estacion(bytes, true).
        /// </summary>
        public byte[] ToBits(bool mas)
        {
            List<byte> vs = new List<byte>();
            vs.AddRange(BitWorker.GetByte(((int)SistemaRef), orden.LSB));
            using (List<Estacion>.Enumerator enumerator = EstacionesT.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    Estacion i = enumerator.Current;
                    var _est = i.ToBits(true);
                    byte[] b = BitWorker.GetByte(_est.Length, orden.LSB);
                    vs.AddRange(b);
                    vs.AddRange(_est);
                }
            }
            return vs.ToArray();
        }

        /// <summary>
        /// Reads the layout written by ToBits. Tracing 34 bytes: the first 4 give SistemaRef; at
        /// offset 4 the length is 10, so bytes 8 to 17 form a station and the offset moves to 18;
        /// there the length is 12, so bytes 22 to 33 form a station and the offset reaches 34,
        /// which stops the loop. A length that runs past the end makes GetRange throw.
        /// </summary>
        public Estaciones(byte[] est, int decmanus)
        {
            Ubicaciones = new List<Ubicacion>();
            Precision = decmanus;
            List<byte> bts = est.ToList<byte>();
            SistemaRef = (SistemaReferencia)BitWorker.ToInt32(est, 0, orden.LSB);
            int total = 0;
            int to = 4;
            byte[] bytescodigos = new byte[total];
            EstacionesT = new List<Estacion>();
            while (est.Length > to)
            {
                total = BitWorker.ToInt32(est, to, orden.LSB);
                bytescodigos = bts.GetRange(to + 4, total).ToArray();
                EstacionesT.Add(new Estacion(bytescodigos));
                to = to + 4 + total;
            }
            using (List<Estacion>.Enumerator enumerator = EstacionesT.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    Estacion i = enumerator.Current;
                    // A SistemaRef that is neither UTM nor Geo adds no locations, which leaves
                    // Ubicaciones shorter than EstacionesT.
                    if (SistemaRef == SistemaReferencia.UTM)
                    {
                        Ubicaciones.Add(i.CoorUTM);
                    }
                    if (SistemaRef == SistemaReferencia.Geo)
                    {
                        Ubicaciones.Add(i.CoorGeo);
                    }
                }
            }
        }

        /// <summary>
        /// Counterpart of ToBits(true); apart from passing true to each Estacion, it reads the same
        /// way as the two-argument byte constructor.
        /// </summary>
        public Estaciones(byte[] est, int decmanus, bool rand)
        {
            Ubicaciones = new List<Ubicacion>();
            Precision = decmanus;
            List<byte> bts = est.ToList<byte>();
            SistemaRef = (SistemaReferencia)BitWorker.ToInt32(est, 0, orden.LSB);
            int total = 0;
            int to = 4;
            byte[] bytescodigos = new byte[total];
            EstacionesT = new List<Estacion>();
            while (est.Length > to)
            {
                total = BitWorker.ToInt32(est, to, orden.LSB);
                bytescodigos = bts.GetRange(to + 4, total).ToArray();
                EstacionesT.Add(new Estacion(bytescodigos, true));
                to = to + 4 + total;
            }
            using (List<Estacion>.Enumerator enumerator = EstacionesT.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    Estacion i = enumerator.Current;
                    if (SistemaRef == SistemaReferencia.UTM)
                    {
                        Ubicaciones.Add(i.CoorUTM);
                    }
                    if (SistemaRef == SistemaReferencia.Geo)
                    {
                        Ubicaciones.Add(i.CoorGeo);
                    }
                }
            }
        }

        /// <summary>
        /// Only the two lists are created; Catalogo, Centroide and Errores stay null.
        /// </summary>
        public Estaciones()
        {
            EstacionesT = new List<Estacion>();
            Ubicaciones = new List<Ubicacion>();
        }

        private DataTable cd(DataTable tablaentrada)
        {
            DataTable salida;
            if (tablaentrada.Rows.Count == 0)
            {
                salida = tablaentrada;
            }
            else
            {
                salida = new DataTable();
                var relleno = new List<bool>();
                salida.TableName = tablaentrada.TableName;
                var Columnas = new List<string>[tablaentrada.Columns.Count];
                var datanumerica = new bool[tablaentrada.Columns.Count];
                for (int row = 0; row < Columnas.Length; row++)
                {
                    Columnas[row] = new List<string>();
                }
                for (int i = 0; i < Columnas.Length; i++)
                {
                    for (int row = 0; row < tablaentrada.Rows.Count; row++)
                    {
                        Columnas[i].Add(tablaentrada.Rows[row][i].ToString());
                    }
                }
                for (int k = 0; k < Columnas.Length; k++)
                {
                    relleno.Add(cf(Columnas[k]));
                    if (!relleno[k])
                    {
                        salida.Columns.Add(tablaentrada.Columns[k].ColumnName, Type.GetType("System.String"));
                    }
                    else
                    {
                        salida.Columns.Add(tablaentrada.Columns[k].ColumnName, System.Type.GetType("System.Double"));
                    }
                }
                for (int k = 0; k < Columnas[0].Count; k++)
                {
                    salida.Rows.Add();
                    for (int u = 0; u < Columnas.Length; u++)
                    {
                        salida.Rows[k][u] = Columnas[u][k];
                    }
                }
            }
            return salida;
        }

        /// <summary>
        /// Returns a new table with the same column names and values, in which column 0 is always a
        /// string and each other column is double only when every one of its values parses.
        /// Example: a column holding "19.4" and "20.1" becomes Double, while "19.4" and "abc" stays
        /// String. A table with no rows is returned as the same instance. Only names and values are
        /// copied, and the row count is read from column 1, so the input needs at least two
        /// columns.
        /// </summary>
        private DataTable ce(DataTable tablaentrada)
        {
            DataTable salida;
            if (tablaentrada.Rows.Count == 0)
            {
                salida = tablaentrada;
            }
            else
            {
                salida = new DataTable();
                var relleno = new List<bool>();
                salida.TableName = tablaentrada.TableName;
                var Columnas = new List<string>[tablaentrada.Columns.Count];
                var datanumerica = new bool[tablaentrada.Columns.Count];
                for (int row = 0; row < Columnas.Length; row++)
                {
                    Columnas[row] = new List<string>();
                }
                for (int i = 0; i < Columnas.Length; i++)
                {
                    for (int row = 0; row < tablaentrada.Rows.Count; row++)
                    {
                        // Cells are read through ToString, so a DBNull cell becomes an empty
                        // string, which fails to parse in cf and keeps that column as text.
                        Columnas[i].Add(tablaentrada.Rows[row][i].ToString());
                    }
                }
                relleno.Add(false);
                salida.Columns.Add(tablaentrada.Columns[0].ColumnName, System.Type.GetType("System.String"));
                for (int k = 1; k < Columnas.Length; k++)
                {
                    relleno.Add(cf(Columnas[k]));
                    if (!relleno[k])
                    {
                        salida.Columns.Add(tablaentrada.Columns[k].ColumnName, System.Type.GetType("System.String"));
                    }
                    else
                    {
                        salida.Columns.Add(tablaentrada.Columns[k].ColumnName, System.Type.GetType("System.Double"));
                    }
                }
                for (int k = 0; k < Columnas[1].Count; k++)
                {
                    salida.Rows.Add();
                    for (int u = 0; u < Columnas.Length; u++)
                    {
                        // The values are assigned as strings; for Double columns, the DataTable
                        // converts them when they are stored.
                        salida.Rows[k][u] = Columnas[u][k];
                    }
                }
            }
            return salida;
        }

        /// <summary>
        /// Returns false at the first string that Double.TryParse rejects under the current
        /// culture, including an empty string. It returns true only if all values parse, which
        /// includes an empty list.
        /// </summary>
        private bool cf(List<string> entrada)
        {
            double prueba = 0.0;
            using (List<string>.Enumerator enumerator = entrada.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    string cadena = enumerator.Current;
                    bool test;
                    bool p = test = Double.TryParse(cadena, out prueba);
                    if (!test)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Writes a PointM shapefile at rutatema + ".shp" with one point per entry of Ubicaciones,
        /// in list order, plus the given table as attributes. It does nothing when Ubicaciones is
        /// empty.
        /// </summary>
        public void CreaTema(string rutatema, DataTable tabl)
        {
            if (Ubicaciones.Count > 0)
            {
                int j2 = Ubicaciones.Count;
                bounding a = new bounding();
                Ubicacion[] U = Ubicaciones.ToArray();
                ShapeRW.Layer[] Capfinal = new ShapeRW.Layer[j2];
                int k = 0;
                // The bounding box starts at the first point and grows with each point; for
                // example, points (1, 5) and (3, 2) give X from 1 to 3 and Y from 2 to 5.
                a.Xmin = U[0].X;
                a.Xmax = U[0].X;
                a.Ymin = U[0].Y;
                a.Ymax = U[0].Y;
                while (k < j2)
                {
                    Capfinal[k] = new ShapeRW.Layer(ShapeRW.Shape_Tipo.PointM, new PointF((float)U[k].X, (float)U[k].Y));
                    if (U[k].X < a.Xmin)
                    {
                        a.Xmin = U[k].X;
                    }
                    if (U[k].X > a.Xmax)
                    {
                        a.Xmax = U[k].X;
                    }
                    if (U[k].Y < a.Ymin)
                    {
                        a.Ymin = U[k].Y;
                    }
                    if (U[k].Y > a.Ymax)
                    {
                        a.Ymax = U[k].Y;
                    }
                    k++;
                }
                string ruta = rutatema + ".shp";
                DataTable tabl2 = tabl;
                ShapeRW.crear.shapefile(ruta, tabl2, ShapeRW.Shape_Tipo.PointM, a, Capfinal);
            }
        }
        #region getseries 
        /// <summary>
        /// Gathers every series of every station, in station order and then series order, and keeps
        /// those that match the parameter, type and temporality and have at least datos values. A
        /// datos of 0 keeps every match.
        /// </summary>
        public List<Serie> GetSeries(Tipo tipoo, Parametro parametro, Temporalidad tempo, int datos)
        {
            System.Collections.Generic.List<Serie> series2 = new System.Collections.Generic.List<Serie>();
            using (System.Collections.Generic.List<Estacion>.Enumerator enumerator = EstacionesT.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    Estacion current = enumerator.Current;
                    using (System.Collections.Generic.List<Serie>.Enumerator enumerator2 = current.Series.GetEnumerator())
                    {
                        while (enumerator2.MoveNext())
                        {
                            Serie current2 = enumerator2.Current;
                            series2.Add(current2);
                        }
                    }
                }
            }
            IEnumerable<Serie> a = from i in series2
                                   where i.parametro == parametro && i.TipoS == tipoo && i.temporalidad == tempo && i.Datos.Length >= datos
                                   select i;
            List<Serie> seriesss = a.ToList<Serie>();
            return seriesss;
        }
        #endregion
        /// <summary>
        /// Builds a labelled square table. Column "Códigos" holds the labels and "Armadura" holds
        /// distances to Centroide, followed by one column per station code. Row 0 is the centroid
        /// and each following row is a station, so 2 stations give 3 rows and 4 columns. Distances
        /// use GetDistancia.DosDim on CoorUTM and are divided by 1000 when the unit is Metros, and
        /// by 1 otherwise. Repeated station codes make Columns.Add throw.
        /// </summary>
        public DataTable CalculaMatDist2D(Unidades unidad)
        {
            double x = 1.0;
            if (unidad == Unidades.Metros)
                x = 1000.0;
            DataTable matriz_distancias_euclidianas = new DataTable();
            matriz_distancias_euclidianas.Columns.Add("Códigos");
            matriz_distancias_euclidianas.Columns.Add("Armadura", typeof(double));
            matriz_distancias_euclidianas.Rows.Add(new object[] { "Armadura" });
            foreach (Estacion i in EstacionesT)
            {
                matriz_distancias_euclidianas.Columns.Add(i.Codigo, typeof(double));
                matriz_distancias_euclidianas.Rows.Add(new object[] { i.Codigo });
            }
            int index1=0,index2=0;
            matriz_distancias_euclidianas.Rows[0][1] = 0.0;
            // The first loop fills the centroid row and the Armadura column with the same values;
            // the nested loop fills every station pair, both triangles included, so the diagonal
            // holds each station's distance to itself.
            while (index2 < matriz_distancias_euclidianas.Columns.Count - 2)
            {
                matriz_distancias_euclidianas.Rows[0][index2+2] = GetDistancia.DosDim(Centroide,EstacionesT[index2].CoorUTM) / x;
                matriz_distancias_euclidianas.Rows[index2+1][1] = GetDistancia.DosDim(Centroide, EstacionesT[index2].CoorUTM) / x;
                index2++;
            }
            while (index1 < matriz_distancias_euclidianas.Rows.Count - 1)
            {
                index2=0;
                while (index2 < matriz_distancias_euclidianas.Columns.Count - 2)
                {
                    matriz_distancias_euclidianas.Rows[index1 + 1][index2 + 2] = GetDistancia.DosDim(EstacionesT[index1].CoorUTM, EstacionesT[index2].CoorUTM) / x;
                    index2++;
                }
                index1++;
            }
            return matriz_distancias_euclidianas;
        }
        /// <summary>
        /// Same table layout and unit division as CalculaMatDist2D, but each distance comes from
        /// GetDistancia.Euclidiana.
        /// </summary>
        public DataTable CalculaMatDistEuclidiana(Unidades unidad)
        {
            double x = 1.0;
            if (unidad == Unidades.Metros)
                x = 1000.0;
            DataTable matriz_distancias_euclidianas = new DataTable();
            matriz_distancias_euclidianas.Columns.Add("Códigos");
            matriz_distancias_euclidianas.Columns.Add("Armadura", typeof(double));
            matriz_distancias_euclidianas.Rows.Add(new object[] { "Armadura" });
            foreach (Estacion i in EstacionesT)
            {
                matriz_distancias_euclidianas.Columns.Add(i.Codigo, typeof(double));
                matriz_distancias_euclidianas.Rows.Add(new object[] { i.Codigo });
            }
            int index1=0,index2=0;
            matriz_distancias_euclidianas.Rows[0][1] = 0.0;
            while (index2 < matriz_distancias_euclidianas.Columns.Count - 2)
            {
                matriz_distancias_euclidianas.Rows[0][index2+2] = GetDistancia.Euclidiana(Centroide,EstacionesT[index2].CoorUTM) / x;
                matriz_distancias_euclidianas.Rows[index2+1][1] = GetDistancia.Euclidiana(Centroide, EstacionesT[index2].CoorUTM) / x;
                index2++;
            }
            while (index1 < matriz_distancias_euclidianas.Rows.Count - 1)
            {
                index2=0;
                while (index2 < matriz_distancias_euclidianas.Columns.Count - 2)
                {
                    matriz_distancias_euclidianas.Rows[index1 + 1][index2 + 2] = GetDistancia.Euclidiana(EstacionesT[index1].CoorUTM, EstacionesT[index2].CoorUTM) / x;
                    index2++;
                }
                index1++;
            }
            return matriz_distancias_euclidianas;
        }
        /// <summary>
        /// Same layout as the distance tables, but each cell is 1 divided by the squared DosDim
        /// distance, with no unit scaling; a distance of 100 gives 0.0001. The centroid's own cell
        /// is set to 0, while a zero distance elsewhere, such as the diagonal, gives positive
        /// infinity under double division.
        /// </summary>
        public DataTable CalculaMatIv()
        {
            DataTable matriz_ivs = new DataTable();
            matriz_ivs.Columns.Add("Códigos");
            matriz_ivs.Columns.Add("Armadura", typeof(double));
            matriz_ivs.Rows.Add(new object[] { "Armadura" });
            foreach (Estacion i in EstacionesT)
            {
                matriz_ivs.Columns.Add(i.Codigo, typeof(double));
                matriz_ivs.Rows.Add(new object[] { i.Codigo });
            }
            int index1 = 0, index2 = 0;
            matriz_ivs.Rows[0][1] = 0.0;
            while (index2 < matriz_ivs.Columns.Count - 2)
            {
                matriz_ivs.Rows[0][index2 + 2] = 1 / Math.Pow(GetDistancia.DosDim(Centroide, EstacionesT[index2].CoorUTM),2);
                matriz_ivs.Rows[index2 + 1][1] = 1 / Math.Pow(GetDistancia.DosDim(Centroide, EstacionesT[index2].CoorUTM), 2);
                index2++;
            }
            while (index1 < matriz_ivs.Rows.Count - 1)
            {
                index2 = 0;
                while (index2 < matriz_ivs.Columns.Count - 2)
                {
                    matriz_ivs.Rows[index1 + 1][index2 + 2] = 1 / Math.Pow(GetDistancia.DosDim(EstacionesT[index1].CoorUTM, EstacionesT[index2].CoorUTM), 2);
                    index2++;
                }
                index1++;
            }
            return matriz_ivs;
        }
        /// <summary>
        /// Inverse-square table like CalculaMatIv, but built from GetDistancia.Euclidiana
        /// distances.
        /// </summary>
        public DataTable CalculaMatIDE()
        {
            DataTable matriz_ivs = new DataTable();
            matriz_ivs.Columns.Add("Códigos");
            matriz_ivs.Columns.Add("Armadura", typeof(double));
            matriz_ivs.Rows.Add(new object[] { "Armadura" });
            foreach (Estacion i in EstacionesT)
            {
                matriz_ivs.Columns.Add(i.Codigo, typeof(double));
                matriz_ivs.Rows.Add(new object[] { i.Codigo });
            }
            int index1 = 0, index2 = 0;
            matriz_ivs.Rows[0][1] = 0.0;
            while (index2 < matriz_ivs.Columns.Count - 2)
            {
                matriz_ivs.Rows[0][index2 + 2] = 1 / Math.Pow(GetDistancia.Euclidiana(Centroide, EstacionesT[index2].CoorUTM), 2);
                matriz_ivs.Rows[index2 + 1][1] = 1 / Math.Pow(GetDistancia.Euclidiana(Centroide, EstacionesT[index2].CoorUTM), 2);
                index2++;
            }
            while (index1 < matriz_ivs.Rows.Count - 1)
            {
                index2 = 0;
                while (index2 < matriz_ivs.Columns.Count - 2)
                {
                    matriz_ivs.Rows[index1 + 1][index2 + 2] = 1 / Math.Pow(GetDistancia.Euclidiana(EstacionesT[index1].CoorUTM, EstacionesT[index2].CoorUTM), 2);
                    index2++;
                }
                index1++;
            }
            return matriz_ivs;
        }
        /// <summary>
        /// Collects the matching series from all stations in station order and builds a symmetric
        /// table with one row and one column per series, labelled by the series name, so repeated
        /// names make Columns.Add throw. Each pair is computed once, with index2 starting at
        /// index1; for 3 series that is 6 calls, including the diagonal. A NaN result is stored as
        /// 0, and every value is rounded to Precision.
        /// </summary>
        public DataTable CalculaMatCorr(Parametro parametro,Tipo tipoo,Temporalidad tempo)
        {
            DataTable matriz_correlaciones = new DataTable();
            List<Serie> seriesss = new List<Serie>();
            foreach (Estacion estac in EstacionesT)
            {
                List<Serie> seriesss2 = (from i in estac.Series 
                                         where i.parametro == parametro && i.TipoS == tipoo && i.temporalidad == tempo 
                                         select i).ToList<Serie>();
                seriesss = (from i in seriesss.Concat<Serie>(seriesss2) 
                            select i).ToList<Serie>();
            }
            matriz_correlaciones.Columns.Add("Códigos", typeof(string));
            int j = 0;
            foreach (Serie serie in seriesss)
            {
                matriz_correlaciones.Columns.Add(serie.Name, typeof(double));
                matriz_correlaciones.Rows.Add(new object[]
                {
				    
                });
                matriz_correlaciones.Rows[j][0] = serie.Name;
                j++;
            }
            int index1 = 0, index2 = 0;
            double trans = 0.0;
            while (index1 < seriesss.Count)
            {
                while (index2 < seriesss.Count)
                {
                    trans = FuncionesMultiples.GetCorrApSerieXSerie(seriesss[index1], seriesss[index2]);
                    if (double.IsNaN(trans))
                    {
                        trans = 0;
                    }
                    matriz_correlaciones.Rows[index1][index2+1] = Math.Round(trans, Precision);
                    matriz_correlaciones.Rows[index2][index1+1] = Math.Round(trans, Precision); ;
                    index2++;
                }
                index1++;
                index2 = index1;
            }
            return matriz_correlaciones;
        }
        /// <summary>
        /// Uses the same series selection as CalculaMatCorr, but labels columns with the station
        /// code and leaves column 0 of each row empty. Two selected series from one station
        /// therefore repeat a column name, which throws.
        /// </summary>
        public DataTable CalculaVarMedias(Parametro parametro, Tipo tipoo, Temporalidad tempo)
        {
            DataTable matriz_varianza = new DataTable();
            List<Serie> seriesss = new List<Serie>();
            foreach (Estacion estac in EstacionesT)
            {
                List<Serie> seriesss2 = (from i in estac.Series 
                                         where i.parametro == parametro && i.TipoS == tipoo && i.temporalidad == tempo 
                                         select i).ToList<Serie>();
                seriesss = (from i in seriesss.Concat<Serie>(seriesss2) 
                            select i).ToList<Serie>();
            }

            matriz_varianza.Columns.Add("Códigos", typeof(string));
            int j = 0;
            foreach (Serie serie in seriesss)
            {
                matriz_varianza.Columns.Add(serie.estacion.Codigo, typeof(double));
                matriz_varianza.Rows.Add(new object[]
                {
				    
                });
                j++;
            }
            int index1 = 0, index2 = 0;
            double vars=0;
            while (index1 < seriesss.Count)
            {
                while (index2 < seriesss.Count)
                {
                    // A pair in which either series has no data leaves both cells null. Otherwise
                    // the value is 100 times the ratio of the means; means of 50 and 40 give 125.
                    // It is computed once for index2 at least index1 and written to both mirrored
                    // cells.
                    if (seriesss[index1].Datos.Length != 0 && seriesss[index2].Datos.Length != 0)
                    {
                        vars = Math.Round(100.0 * (seriesss[index1].Datos.Average() / seriesss[index2].Datos.Average()), Precision);
                        matriz_varianza.Rows[index1][index2+1] = vars;
                        matriz_varianza.Rows[index2][index1+1] = vars;
                    }
                    index2++;
                }
                index1++;
                index2 = index1;
            }
            return matriz_varianza;
        }

        public DataTable CalculaConsistencia(Parametro parametro, Tipo tipoo, Temporalidad tempo)
        {
            DataTable matriz_consistencia = new DataTable();
            #region seriescorreg redefinicion series
            SeriesConsiste = new List<Serie>();
            matriz_consistencia.Columns.Add("Códigos", typeof(string));
            int j = 0;
            foreach (Serie serie in SeriesConsiste)
            {
                matriz_consistencia.Columns.Add(serie.estacion.Codigo, typeof(double));
                matriz_consistencia.Rows.Add(new object[]
                {
				    
                });
                j++;
            }
            int num1 = 0, num2 = 0;
            while (num1 < SeriesConsiste.Count)
            {
                MathLib.Consistencia cons = new Consistencia(SeriesConsiste[num1].estacion.Name,
                    SeriesConsiste[num1].Name, SeriesConsiste[num1].Fechas, SeriesConsiste[num1].Datos);
                num1++;
                num2 = num1;
            }
            #endregion       
            return matriz_consistencia;
        }

        #region graficar serie
        /// <summary>
        /// Returns the series that match the parameter, type and temporality, with no minimum
        /// length, in station order and then each station's series order.
        /// </summary>
        public List<Serie> GetSeries(Parametro parametro, Tipo tipoo, Temporalidad temp)
        {
            List<Serie> seriesss = new List<Serie>();
            foreach (Estacion estac in EstacionesT)
            {
                List<Serie> seriesunicas = (from i in estac.Series 
                                            where i.parametro == parametro && i.TipoS == tipoo && i.temporalidad == temp 
                                            select i).ToList<Serie>();
                seriesss = (from i in seriesss.Concat<Serie>(seriesunicas)
                            select i).ToList<Serie>();
            }
            return seriesss;
        }
        #endregion
    }
}
