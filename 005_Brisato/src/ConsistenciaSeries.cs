/*
 * Runs a consistency analysis on every series in a list and collects one result per test into a
 * summary table. The constructor sends each series to one of five worker threads, or computes it
 * inline when all five are busy. It then spins until every worker has finished and copies six test
 * results per series into the summary. The Series list, the consistencias list and the Resumen
 * rows share the same index, which is how each worker knows where to write. GetTableTest later
 * rebuilds a detail table for one test from the raw series data.
 */
using System.Collections.Generic;
using System.Threading;
using MathLib;
using exartimata;
using System.Data;

namespace Brisato
{
    public class ConsistenciaSeries
    {
        /// <summary>
        /// One row per series, in Series order: column 0 is the series name and columns 1 to 6 hold
        /// the six test results.
        /// </summary>
        public DataTable Resumen;
        /// <summary>
        /// Index-aligned with Series; each slot is pre-filled with an empty Consistencia and later
        /// replaced by the computed one.
        /// </summary>
        public List<Consistencia> consistencias;

        List<Serie> Series;
        public ConsistenciaSeries(List<Serie> Series)
        {
            this.Series = Series;

            this.Resumen = new DataTable();
            this.consistencias = new List<Consistencia>();

            // Seven columns are added with an empty name and are only ever addressed by index.
            this.Resumen.Columns.Add("");
            this.Resumen.Columns.Add("");
            this.Resumen.Columns.Add("");
            this.Resumen.Columns.Add("");
            this.Resumen.Columns.Add("");
            this.Resumen.Columns.Add("");
            this.Resumen.Columns.Add("");

            int iserie = 0;

            // These five threads are never started, so each stays Unstarted until the loop
            // replaces it. An unstarted thread reports IsAlive as false, so its wait loop below
            // ends at once.
            Thread HelmertThread = new Thread(() => { iserie = 0; });
            Thread SecuenciasThread = new Thread(() => { iserie = 0; });
            Thread ManKendalThread = new Thread(() => { iserie = 0; });
            Thread AndersonThread = new Thread(() => { iserie = 0; });
            Thread TStudentThread = new Thread(() => { iserie = 0; });

            foreach (Serie item in this.Series)
            {
                // The slot and row must exist before a worker starts, because the worker writes to
                // consistencias[x] by index.
                consistencias.Add(new MathLib.Consistencia());
                Resumen.Rows.Add();
                Resumen.Rows[iserie][0] = item.Name;

                // A slot is reused when its thread is Unstarted or Stopped. Example: series 0
                // takes Helmert; if series 0 is still running when series 1 arrives, Helmert is
                // neither state, so series 1 falls through to Secuencias. A thread that finished
                // is Stopped and takes the next series again.
                if (HelmertThread.ThreadState == ThreadState.Unstarted)
                {
                    // Copying iserie into x fixes the index at this point; the lambda would
                    // otherwise read iserie after the loop has moved it on.
                    int x = iserie;
                    HelmertThread = new Thread(() =>
                        {
                            consistencias[x] = new MathLib.Consistencia(Series[x].estacion.Codigo, Series[x].Name, Series[x].Fechas, Series[x].Datos);
                        });
                    HelmertThread.Start();
                }
                else if (HelmertThread.ThreadState == ThreadState.Stopped)
                {
                    int x = iserie;
                    HelmertThread = new Thread(() =>
                        {
                            consistencias[x] = new MathLib.Consistencia(Series[x].estacion.Codigo, Series[x].Name, Series[x].Fechas, Series[x].Datos);
                        });
                    HelmertThread.Start();
                }
                else if (SecuenciasThread.ThreadState == ThreadState.Unstarted)
                {
                    int x = iserie;
                    SecuenciasThread = new Thread(() =>
                        {
                            consistencias[x] = new MathLib.Consistencia(Series[x].estacion.Codigo, Series[x].Name, Series[x].Fechas, Series[x].Datos);
                        });
                    SecuenciasThread.Start();
                }
                else if (SecuenciasThread.ThreadState == ThreadState.Stopped)
                {
                    int x = iserie;
                    SecuenciasThread = new Thread(() =>
                        {
                            consistencias[x] = new MathLib.Consistencia(Series[x].estacion.Codigo, Series[x].Name, Series[x].Fechas, Series[x].Datos);
                        });
                    SecuenciasThread.Start();
                }
                else if (ManKendalThread.ThreadState == ThreadState.Unstarted)
                {
                    int x = iserie;
                    ManKendalThread = new Thread(() =>
                        {
                            consistencias[x] = new MathLib.Consistencia(Series[x].estacion.Codigo, Series[x].Name, Series[x].Fechas, Series[x].Datos);
                        });
                    ManKendalThread.Start();
                }
                else if (ManKendalThread.ThreadState == ThreadState.Stopped)
                {
                    int x = iserie;
                    ManKendalThread = new Thread(() =>
                        {
                            consistencias[x] = new MathLib.Consistencia(Series[x].estacion.Codigo, Series[x].Name, Series[x].Fechas, Series[x].Datos);
                        });
                    ManKendalThread.Start();
                }
                else if (AndersonThread.ThreadState == ThreadState.Unstarted)
                {
                    int x = iserie;
                    AndersonThread = new Thread(() =>
                        {
                            consistencias[x] = new MathLib.Consistencia(Series[x].estacion.Codigo, Series[x].Name, Series[x].Fechas, Series[x].Datos);
                        });
                    AndersonThread.Start();
                }
                else if (AndersonThread.ThreadState == ThreadState.Stopped)
                {
                    int x = iserie;
                    AndersonThread = new Thread(() =>
                        {
                            consistencias[x] = new MathLib.Consistencia(Series[x].estacion.Codigo, Series[x].Name, Series[x].Fechas, Series[x].Datos);
                        });
                    AndersonThread.Start();
                }
                else if (TStudentThread.ThreadState == ThreadState.Unstarted)
                {
                    int x = iserie;
                    TStudentThread = new Thread(() =>
                        {
                            consistencias[x] = new MathLib.Consistencia(Series[x].estacion.Codigo, Series[x].Name, Series[x].Fechas, Series[x].Datos);
                        });
                    TStudentThread.Start();
                }
                else if (TStudentThread.ThreadState == ThreadState.Stopped)
                {
                    int x = iserie;
                    TStudentThread = new Thread(() =>
                        {
                            consistencias[x] = new MathLib.Consistencia(Series[x].estacion.Codigo, Series[x].Name, Series[x].Fechas, Series[x].Datos);
                        });
                    TStudentThread.Start();
                }
                else
                {
                    consistencias[iserie] = new MathLib.Consistencia(Series[iserie].estacion.Codigo, Series[iserie].Name, Series[iserie].Fechas, Series[iserie].Datos);
                }
                iserie++;
            }

            // A variable is only replaced once its thread is Stopped, so waiting on the latest
            // thread held in each of the five variables covers every worker started. These loops
            // spin without sleeping until IsAlive turns false.
            for (; ; ) 
            {
                if(!HelmertThread.IsAlive) break;
            }
            for (; ; ) 
            {
                if(!SecuenciasThread.IsAlive) break;
            }
            for (; ; ) 
            {
                if(!ManKendalThread.IsAlive) break;
            }
            for (; ; ) 
            {
                if(!AndersonThread.IsAlive) break;
            }
            for (; ; ) 
            {
                if(!TStudentThread.IsAlive) break;
            }

            // Runs only after all workers are done, so every slot now holds the computed
            // Consistencia and not the empty placeholder. With an empty Series list nothing is
            // dispatched and this loop does not run.
            for (iserie = 0; iserie < Series.Count; iserie++)
            {
                Resumen.Rows[iserie][1] = consistencias[iserie].HelmartAn.resultado;
                Resumen.Rows[iserie][2] = consistencias[iserie].SecuenciasA.resultado;
                Resumen.Rows[iserie][3] = consistencias[iserie].TKendall.resultado;
                Resumen.Rows[iserie][4] = consistencias[iserie].TAnderson.resultado;
                Resumen.Rows[iserie][5] = consistencias[iserie].Tstudent.resultado;
                Resumen.Rows[iserie][6] = consistencias[iserie].TCramer.resultado;
            }
        }

        /// <summary>
        /// Builds a detail table for series i and one test, recomputed from the series' dates and
        /// data, not from the stored consistencias. An i outside the list throws from the List
        /// indexer.
        /// </summary>
        public DataTable GetTableTest(int i, Consistencia.Test tipo, int alpha)
        {
            DataTable table = new DataTable();
            switch (tipo)
            {
                case Consistencia.Test.helmart:
                    table = ConsistenciaGetTable.Helmert(Series[i].Fechas, Series[i].Datos);
                    break;
                case Consistencia.Test.secuencias:
                    table = ConsistenciaGetTable.Secuencias(Series[i].Fechas, Series[i].Datos);
                    break;
                case Consistencia.Test.mankendall:
                    // alpha is passed only to the Mann-Kendall table; every other test ignores it.
                    table = ConsistenciaGetTable.ManKendallII(Series[i].Fechas, Series[i].Datos, alpha);
                    break;
                case Consistencia.Test.anderson:
                    table = ConsistenciaGetTable.Anderson(Series[i].Fechas, Series[i].Datos);
                    break;
                case Consistencia.Test.tstudent:
                    table = ConsistenciaGetTable.TStudent(Series[i].Fechas, Series[i].Datos);
                    break;
                case Consistencia.Test.cramer:
                    table = ConsistenciaGetTable.Cramer(Series[i].Fechas, Series[i].Datos);
                    break;
                // Any other value returns the empty table created at the start.
                default:
                    break;
            }

            return table;
        }
    }
}
