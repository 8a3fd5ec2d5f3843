/*
 * Routes an inflow hydrograph through a reservoir, starting from a given initial elevation. Each
 * step adds the inflows at both ends of the step to the carried storage term 2S/Δt − O, then reads
 * elevation and outflow from a falmacena_caudal table built from the volume–elevation curve and
 * the spillways, and records time, elevation, volume and spillway outflow. The constructor runs
 * the routing at once, either at a fixed step (metodo1) or at the hydrograph's own times
 * (metodo2), and fills the public result lists and totals. GetQd, which sums spillway discharge at
 * an elevation, is used throughout. Any exception during routing sets isok to false and leaves the
 * results partly filled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MathLib;
using System.Windows.Forms;
namespace belvito
{
public class Transito
{

    /// <summary>
    /// Holds the method passed to the constructor; which routing path runs is decided by
    /// IgualAlHidrograma, not by this value.
    /// </summary>
    public metodo Metodo;
    public enum metodo
    {
        pisicina, solver
    }
    public hidrograma Hidrograma;
    public Curva_Vol_Elev Capacidades;
    public List<vertedor> Vertedores;
    /// <summary>
    /// After routing, the first entry is 0 and each later entry lines up by index with elevaciones,
    /// volumenes and gastos_transitados.
    /// </summary>
    public List<double> tiempos;
    /// <summary>
    /// gastos_transitados holds spillway outflow at each recorded elevation, volumenes the storage
    /// read from the curve, volumenese the inflow volume of each step (entry 0 is 0) and
    /// elevaciones the routed elevation.
    /// </summary>
    public List<double> gastos_transitados, volumenes, volumenese, elevaciones;
    /// <summary>
    /// volumentotale is the summed inflow volume, MaxFlow the peak of gastos_transitados and Tmax
    /// the time at which that peak occurs.
    /// </summary>
    public double volumentotale, Tmax, MaxFlow;
    /// <summary>
    /// After routing this holds only the initial outflow.
    /// </summary>
    public List<double> Discharges;
    /// <summary>
    /// GastoPico equals MaxFlow, volumentotals is the summed outflow volume, Tpico is the time of
    /// the first recorded peak and deltasim is the step in hours that was passed in.
    /// </summary>
    public double GastoPico, volumentotals, Tpico, deltasim;
    /// <summary>
    /// Becomes false when routing throws; check it before reading any results.
    /// </summary>
    public bool isok = true;

    /// <summary>
    /// delta_sim is the step in hours and gatoiniciosim is the starting elevation, which is passed
    /// to GetQd and to the curve lookups. The routing runs inside the constructor.
    /// </summary>
    public Transito(metodo Met,hidrograma Hid, 
        Curva_Vol_Elev Cap, List<vertedor> Ver, double delta_sim,double gatoiniciosim,bool IgualAlHidrograma=true)
    {
        Metodo = Met ;
        // True routes at a fixed delta_sim step; false routes at the hydrograph's own times, one
        // step per interval.
        if (IgualAlHidrograma)
            metodo1(Hid, Cap, Ver, delta_sim, gatoiniciosim);
        else
            metodo2(Hid, Cap, Ver, delta_sim, gatoiniciosim,false);
    }


    /// <summary>
    /// Fixed-step storage-indication routing: a single table built for deltat serves every step,
    /// and the storage term is carried forward through dif.
    /// </summary>
    private void metodo1(hidrograma Hid, 
        Curva_Vol_Elev Cap, List<vertedor> Ver, double delta_sim,double gatoiniciosim)
    {//metodo para obtener las eleavciones a traves de la cuva elevacion volumen
        //tomando en cuenta gastos acumulados y ecuaciones de vertedores
        try
        {

        deltasim = delta_sim;
        Vertedores = Ver;
        // An empty Ver throws at index 0, and the catch below turns that into isok false.
        double elevmin = Vertedores[0].elev;
        double elev = elevmin;
        for (int i = 1; i < Vertedores.Count; i++)
        {
            elev = Vertedores[i].elev;
            if (elev < elevmin)
            {
                elevmin = elev;
            }
        }
        Hidrograma = Hid;
        Capacidades = Cap;
        tiempos = new List<double>();
        gastos_transitados = new List<double>();
        volumenes = new List<double>();
        elevaciones = new List<double>();
        volumenese = new List<double>();
        List<double> volacumu = new List<double>();
        Discharges = new List<double>();
        volumentotale = 0;
        volumentotals = 0;
        int tt = 0;
        #region variables

        double fin, gf;
        double Qto;
        #endregion
            #region condiciones inciciales 

        gf = gatoiniciosim;
        fin = Hidrograma.tiempo[0] * 60 * 60;
        // The initial outflow is the summed spillway discharge at the starting elevation, and the
        // initial storage is read from the curve at the same elevation.
        double Hst = GetQd(gf);// H0 
        double V_st = Capacidades.GetValue(gf);// V0
        double Vst = Capacidades.GetValue(gf);//En0 = V0
            double Q_st = 0, Hzst = gf, Hzst2 = gf;

            #region listas iniciales

        // Entry 0 of each series is the starting state at time 0, with no inflow or outflow volume
        // yet.
        tiempos.Add(0); elevaciones.Add(gf); volumenese.Add(0); volacumu.Add(0); volumenes.Add(V_st); Discharges.Add(Hst);
        gastos_transitados.Add(Hst);
            #endregion
        tt = 1;
        double deltat;
        // Converts the step from hours to seconds, so that flow multiplied by deltat gives a
        // volume.
        deltat = delta_sim * 60 * 60;
        #endregion

        // The table's 2S/Δt column depends on deltat; because the step is fixed here, one table is
        // enough.
        falmacena_caudal falm = new falmacena_caudal(Capacidades, Vertedores, deltat);
        double dif = 0; double VA = 0;
        VA = falm.Get_F_almacen_Val(gf);
        // The table holds 2S/Δt + O, so subtracting twice the initial outflow gives the starting
        // storage term 2S/Δt − O.
        dif = VA - 2 * Hst;
        #region clculo de elevaciones a partir de la ecuacion de almacenamiento

        // The check runs before a step is added, so the first step that passes DuracionSimula
        // (after rounding to two decimals) is still recorded.
        while (Math.Round(tiempos[tiempos.Count - 1], 2) <= Hidrograma.DuracionSimula)
            {
                fin = fin + delta_sim;
            Qto = Hidrograma.GetGasto(fin);
            // Trapezoidal inflow volume over the step; inflows of 10 and 20 over 3600 s give
            // 54000.
            double tev = (Qto + Hidrograma.GetGasto(fin - delta_sim)) * 0.5 * deltat;
                volumenese.Add(tev);
            Q_st = Hidrograma.GetGasto(fin - delta_sim) + Qto;
            // Entrada is 2S/Δt + O at the end of the step. With inflows 10 and 20 and dif 480 it
            // is 510, and table rows of 500 at 100.00 and 520 at 100.01 give an elevation of
            // 100.005.
            double Entrada = Q_st + dif;//Entrada= Qt+Qt-1+2v/dt-Q0
            Hzst = falm.Get_F_elev(Entrada);
            #region elevaecones z

            // A negative storage term gives zero outflow without an outflow lookup.
            if (Entrada < 0)
            {
                Hst = 0;
            }
                else
            {
                Hst = falm.Get_Gasto(Entrada);
            }
            #endregion
            // Subtracting twice the outflow turns 2S/Δt + O into the 2S/Δt − O used by the next
            // step; continuing the example, an outflow of 5 gives dif 500.
            dif = Entrada - 2 * Hst;//ci=2v/dt -q
            V_st = Capacidades.GetValue(Hzst); 
            tiempos.Add(fin);
                // The recorded outflow is recomputed from the spillway equations at the
                // interpolated elevation, while the table outflow Hst is what carries the
                // recursion, so the two can differ slightly.
                Hzst2 = GetQd(Hzst);
                gastos_transitados.Add(Hzst2);
                volumenes.Add(V_st);
                elevaciones.Add(Hzst);
                // Trapezoidal outflow volume between the last two recorded outflows.
                volacumu.Add(deltat * 0.5 * Math.Abs(gastos_transitados[gastos_transitados.Count - 1] + gastos_transitados[gastos_transitados.Count - 2]));
            Vst = V_st;
                tt = tt + 1;
        }
        #endregion
            #region datos finales
        tt = tt - 1;
        MaxFlow = gastos_transitados.Max();int lll;
        lll = Estadistica.GetIndex(gastos_transitados.ToArray(), MaxFlow);
         Tmax = tiempos[lll];
        // IndexOf returns the first occurrence, so Tpico is the earliest time the peak is reached.
        int indicePico = gastos_transitados.IndexOf(MaxFlow);
        GastoPico = MaxFlow;
        Tpico = tiempos[indicePico];
        volumentotale = volumenese.Sum();
        volumentotals = volacumu.Sum();
        foreach (var item in Vertedores)
        {
            // Each spillway receives the full time and elevation series to build its own outflow
            // record.
            item.SetQ(tiempos, elevaciones);
        }
            #endregion
        }
        catch
        {
            // Any failure ends routing here, including the out-of-range exceptions thrown by the
            // table lookups; the lists keep whatever was added before it.
            isok = false;
        }

    }
    /// <summary>
    /// Same recursion as metodo1, but each step is one interval of the hydrograph, so the step
    /// length can vary and the table is rebuilt for every interval.
    /// </summary>
    private void metodo2(hidrograma Hid, 
        Curva_Vol_Elev Cap, List<vertedor> Ver, 
        double delta_sim, double gatoiniciosim, bool dumb)
    {//metodo para obtener las eleavciones a traves de la cuva elevacion volumen
        //usando los tiempos del hidrograma
        try { 
        deltasim = delta_sim;
        Vertedores = Ver;
        double elevmin = Vertedores[0].elev;
        double elev = elevmin;
        for (int i = 1; i < Vertedores.Count; i++)
        {
            elev = Vertedores[i].elev;
            if (elev < elevmin)
            {
                elevmin = elev;
            }
        }
            Hidrograma = Hid;
            Capacidades = Cap;
            tiempos = new List<double>();
            gastos_transitados = new List<double>();
            volumenes = new List<double>();
            elevaciones = new List<double>();
            volumenese = new List<double>();
            List<double> volacumu = new List<double>();
            Discharges = new List<double>();
            volumentotale = 0;
            volumentotals = 0;
            int tt = 0;
            #region variables

            double fin, gf;
            double Qto, deltat;
            #endregion
            #region condiciones inciciales 

            gf = gatoiniciosim;
            fin = Hidrograma.tiempo[0] * 60 * 60;
            double Hst = GetQd(gf);// H0 
            double V_st = Capacidades.GetValue(gf);// V0
            double Vst = Capacidades.GetValue(gf);//En0 = V0
            double Q_st = 0, Hzst = gf, Hzst2 = gf;

            #region listas iniciales

            tiempos.Add(0); elevaciones.Add(gf); volumenese.Add(0); volacumu.Add(0); volumenes.Add(V_st); Discharges.Add(Hst);
            gastos_transitados.Add(Hst);
            #endregion
            tt = 1;
            deltat = delta_sim * 60 * 60;

            #endregion

            falmacena_caudal falm = new falmacena_caudal(Capacidades, Vertedores, deltat);
            double dif = 0; double VA = 0;
            VA = falm.Get_F_almacen_Val(gf);
            dif = VA - 2 * Hst;
            #region calculo de elevaciones a partir de la ecuacion de almacenamiento con los tiempos del hidrograma

            // Starting at 1 makes each iteration cover the interval from i−1 to i; a hydrograph
            // with a single time yields only the initial state.
            for (int i = 1; i < Hidrograma.tiempo.Count; i++)
            {
                fin = Hidrograma.tiempo[i];//Tiempos
                // Interval length in seconds; hydrograph times 0, 0.5 and 1.5 h give 1800 s and
                // then 3600 s.
                deltat = (Hidrograma.tiempo[i] - Hidrograma.tiempo[i - 1]) * 60 * 60;
                // delta_sim is recovered in hours, so fin − delta_sim is the previous hydrograph
                // time.
                delta_sim = deltat / 3600;
                // A new table is built because the 2S/Δt column depends on this interval's length.
                falm = new falmacena_caudal(Capacidades, Vertedores, deltat);
                // The carried term is recomputed from the previous elevation with the new table,
                // because the previous dif was based on the previous step length.
                dif = falm.Get_F_almacen_Val(Hzst) - 2 * Hst;
                Qto = Hidrograma.GetGasto(fin);
                double tev = (Qto + Hidrograma.GetGasto(fin - delta_sim)) * 0.5 * deltat;
                volumenese.Add(tev);
                Q_st = Hidrograma.GetGasto(fin - delta_sim) + Qto;
                double Entrada = Q_st + dif;//Entrada= Qt+Qt-1+2v/dt-Q0
                Hzst = falm.Get_F_elev(Entrada);
                if (Entrada < 0)
                {
                    Hst = 0;
                }
                else
                {
                    Hst = falm.Get_Gasto(Entrada);
                }
                dif = Entrada - 2 * Hst;//ci=2v/dt -q
                V_st = Capacidades.GetValue(Hzst);
                tiempos.Add(fin);
                Hzst2 = GetQd(Hzst);
                gastos_transitados.Add(Hzst2);
                volumenes.Add(V_st);
                elevaciones.Add(Hzst);
                volacumu.Add(deltat * 0.5 * Math.Abs(gastos_transitados[gastos_transitados.Count - 1] + gastos_transitados[gastos_transitados.Count - 2]));
                Vst = V_st;
                tt = tt + 1;
            }
            #endregion
            #region datos finales
            tt--;
            MaxFlow = gastos_transitados.Max();
            int indiceMaximo = Estadistica.GetIndex(gastos_transitados.ToArray(), MaxFlow);
            Tmax = tiempos[indiceMaximo];
            int indicePico = gastos_transitados.IndexOf(MaxFlow);
            GastoPico = MaxFlow;
            Tpico = tiempos[indicePico];
            volumentotale = volumenese.Sum();
            volumentotals = volacumu.Sum();
            foreach (var item in Vertedores)
            {
                item.SetQ(tiempos, elevaciones);
            }
            #endregion
        }
        catch
        {
            isok = false;
        }
    }
    /// <summary>
    /// Solves S/Δt + O/2 = Entrada at every fixed step by moving the elevation in small increments
    /// instead of reading it straight from the table. The increment shrinks tenfold each time the
    /// residual changes sign.
    /// </summary>
    private void metodo_iterativo(hidrograma Hid, 
        Curva_Vol_Elev Cap, List<vertedor> Ver, 
        double delta_sim, double gatoiniciosim)
    {//metodo para obtener las eleavciones iterando sobre la ecuacion de almacenamiento
        //tomando en cuenta gastos acumulados y ecuaciones de vertedores
        try { 
        deltasim = delta_sim;
        Vertedores = Ver;
        double elevmin = Vertedores[0].elev;
        double elev = elevmin;
        for (int i = 1; i < Vertedores.Count; i++)
        {
            elev = Vertedores[i].elev;
            if (elev < elevmin)
            {
                elevmin = elev;
            }
        }
            Hidrograma = Hid;
            Capacidades = Cap;
            tiempos = new List<double>();
            gastos_transitados = new List<double>();
            volumenes = new List<double>();
            elevaciones = new List<double>();
            volumenese = new List<double>();
            List<double> volacumu = new List<double>();
            Discharges = new List<double>();
            volumentotale = 0;
            volumentotals = 0;
            int tt = 0;
            #region variables

            double fin, gf;
            double ee, Qto, Clvap, deltat;
            #endregion
            #region condiciones inciciales 

            gf = gatoiniciosim;
            fin = Hidrograma.tiempo[0] * 60 * 60;
            double Hst = GetQd(gf);// H0 
            double V_st = Capacidades.GetValue(gf);// V0
            double Vst = Capacidades.GetValue(gf);//En0 = V0
            // En0 keeps the previous step's elevation, and yyy is the size of each elevation move.
            double En0 = gf; double yyy = 0.005;
            ee = gf;

            #region listas iniciales

            tiempos.Add(0); elevaciones.Add(gf); volumenese.Add(0); volacumu.Add(0); volumenes.Add(V_st); Discharges.Add(Hst);
            gastos_transitados.Add(Hst);
            #endregion
            tt = 1;
            deltat = delta_sim * 60 * 60;

            #endregion

            falmacena_caudal falm = new falmacena_caudal(Capacidades, Vertedores, deltat);
            #region calculo de elevaciones a partir de la interpolacion de entradas y salidas

            // The next time is checked before stepping, so unlike metodo1 no recorded step passes
            // DuracionSimula.
            while (Math.Round(fin + delta_sim, 2) <= Hidrograma.DuracionSimula)
            {
                fin = fin + delta_sim;
                Qto = Hidrograma.GetGasto(fin);
                Clvap = (Qto + Hidrograma.GetGasto(fin - delta_sim)) * 0.5 * deltat;
                volumenese.Add(Clvap);
                yyy = 0.001;
                double Zstjr = ee;
                // Entrada is the mean inflow plus S/Δt minus half the last recorded outflow.
                double Entrada = (0.5 * (Hidrograma.GetGasto(fin - delta_sim) + Qto) + (1 * Vst / deltat - 0.5 * gastos_transitados[gastos_transitados.Count - 1]));
                double du, dz;
                // The table gives the starting guess only when Entrada is positive; otherwise ee
                // keeps the previous elevation.
                if (Entrada > 0)
                    ee = falm.Get_F_elev(Entrada);

                // If no spillway flows at the guess and the previous elevation was at or above the
                // lowest crest, the search starts from the previous elevation instead.
                if (GetQd(ee) == 0)
                {
                    if (En0 >= elevmin)
                    {
                        ee = En0; 
                    }
                }
                // du is the left side S/Δt + O/2 at the trial elevation, and dz is its gap to
                // Entrada.
                du = 1 * Capacidades.GetValue(ee) / deltat + 0.5 * GetQd(ee);
                dz = Entrada - du;
                int r = 0;
                // Iterates until the residual is within 0.0009.
                while (Math.Abs(dz) > 0.0009)
                {
                    // Moves ee by one increment in the direction of the residual's sign.
                    ee = ee + dz / Math.Abs(dz) * yyy;
                    du = 1 * Capacidades.GetValue(ee) / deltat + 0.5 * GetQd(ee);
                    // When a trial falls below the lowest crest from a previous elevation at or
                    // above it, the search restarts just above the crest. After eleven such
                    // restarts, the next one fixes ee at the crest and stops.
                    if (GetQd(ee) == 0)
                    {
                        if (En0 >= elevmin)
                        {
                            if (ee < elevmin)
                            {
                                if (r > 10)
                                {
                                    ee = elevmin;
                                    break;
                                }
                                r = r + 1;
                                ee = elevmin + Math.Abs(En0 - Zstjr) * 0.01;
                            }
                        }
                    }
                    // A sign change between the old and new residual means the root was passed.
                    // The trial returns to the last accepted elevation and the increment drops
                    // tenfold, for example from 0.001 to 0.0001.
                    if (dz / (Entrada - du) < 0)
                    {
                        ee = Zstjr; yyy = yyy / 10;
                    }
                    Zstjr = ee;
                    dz = Entrada - du;

                }
                // The accepted elevation becomes the reference for the next step.
                En0 = ee;
                V_st = Capacidades.GetValue(ee);
                tiempos.Add(fin);
                gastos_transitados.Add(GetQd(ee));
                volumenes.Add(V_st);
                elevaciones.Add(ee);
                volacumu.Add(deltat * 0.5 * Math.Abs(gastos_transitados[gastos_transitados.Count - 1] + gastos_transitados[gastos_transitados.Count - 2]));
                Vst = V_st;
                tt = tt + 1;
            }
            #endregion
            #region datos finales
            tt--;
            MaxFlow = gastos_transitados.Max();
            int indiceMaximo = Estadistica.GetIndex(gastos_transitados.ToArray(), MaxFlow);
            Tmax = tiempos[indiceMaximo];
            int indicePico = gastos_transitados.IndexOf(MaxFlow);
            GastoPico = MaxFlow;
            Tpico = tiempos[indicePico];
            volumentotale = volumenese.Sum();
            volumentotals = volacumu.Sum();
            foreach (var item in Vertedores)
            {
                item.SetQ(tiempos, elevaciones);
            }
            #endregion
        }
        catch
        {
            isok = false;
        }
    }
    /// <summary>
    /// For each hydrograph interval, adds the inflow volume to the starting volume and reads the
    /// elevation from the curve. When spillways flow at that elevation, it searches for the Z where
    /// inflow volume equals storage change plus outflow (taken at the mean of the start and trial
    /// elevations) times Δt.
    /// </summary>
    private void metodo3(hidrograma Hid, 
        Curva_Vol_Elev Cap, List<vertedor> Ver,
        double delta_sim, double gatoiniciosim, double cu)
    {//metodo para obtener las eleavciones a traves de la cuva elevacion 
        //volumen tomando en cuenta gastos acumulados y ecuaciones de vertedores
        Vertedores = Ver;
        Hidrograma = Hid;
        Capacidades = Cap;
        tiempos = new List<double>();
        gastos_transitados = new List<double>();
        volumenes = new List<double>();
        #region variables iniciales

        double gf, deltat, Clvap;
        double Vini, Vfin, Vt, Z, f0;

        #endregion
        #region condiciones inciciales 

        gf = gatoiniciosim;
        double En0 = gf;
        Vini = Capacidades.GetValue(gf);
        double yyy = 1, dz2 = -1, Zstjr = -1, Zzz = 0, dz3 = 0;
        #endregion
        #region calculo de elevaciones a partir de la interpolacion de entradas y salidas

        for (int i = 1; i < Hidrograma.tiempo.Count; i++)
        {
            deltat = (Hidrograma.tiempo[i] - Hidrograma.tiempo[i - 1]) * 60 * 60;
            // Magnitude of the trapezoidal inflow volume over the interval.
            Clvap = Math.Abs(Hidrograma.Gasto[i] + Hidrograma.Gasto[i - 1]) * 0.5 * deltat;
            Vfin = Vini + Clvap;
            Z = Capacidades.GetElev(Vfin);
            Vt = Clvap;
            if (GetQd(Z) > 0)
            {
                // f0 is inflow volume minus storage change and outflow volume; a positive value
                // moves Z up and a negative one moves it down.
                f0 = Clvap - (Vt + GetQd((En0 + Z) / 2) * deltat);
                yyy = 0.01;
                dz2 = f0 / Math.Abs(f0);
                Zstjr = dz2;
                Zzz = Z;
                dz3 = f0;
                if (Vt != 0)
                {
                    dz2 = f0 / Math.Abs(f0);
                    Zstjr = dz2;
                }
                else
                {
                    // A zero storage change sets the direction to 0 and the step to cu, which ends
                    // the loop, since cu/10 is not greater than 10·cu for a positive cu.
                    dz2 = 0;
                    Zstjr = dz2;
                    yyy = cu;
                }
                // Runs while a tenth of the step exceeds ten times cu. With yyy 0.01 and cu
                // 0.00001, 0.001 > 0.0001 holds; after one tenfold cut, 0.0001 > 0.0001 fails and
                // the loop ends.
                while (yyy / 10 > cu * 10)
                {
                    Z += dz2 * (yyy / 10);
                    Vt = Capacidades.GetValue(Z) - Capacidades.GetValue(En0);
                    f0 = Clvap - (Vt + GetQd((En0 + Z) / 2) * deltat);
                    if (Vt != 0)
                    {
                        dz2 = f0 / Math.Abs(f0);
                    }
                    else
                    {
                        dz2 = 0;
                        yyy = cu;
                    }
                    // When the direction flips, the current Z is kept if its residual is smaller
                    // than the previous one, otherwise Z returns to Zzz; either way the step drops
                    // tenfold.
                    if (dz2 != Zstjr)
                    {
                        if (Math.Abs(f0) < Math.Abs(dz3))
                        {
                            Vt = Capacidades.GetValue(Z) - Capacidades.GetValue(En0);
                            f0 = Clvap - (Vt + GetQd((En0 + Z) / 2) * deltat);
                            dz2 = f0 / Math.Abs(f0);
                            yyy = yyy / 10;
                        }
                        else
                        {
                            Z = Zzz; Vt = Capacidades.GetValue(Z) - Capacidades.GetValue(En0);
                            f0 = Clvap - (Vt + GetQd((En0 + Z) / 2) * deltat);
                            dz2 = f0 / Math.Abs(f0);
                            yyy = yyy / 10;
                        }
                    }
                    // Two substitution passes add the residual to the storage change and read the
                    // elevation back from the curve each time.
                    Vt = Vt + f0; Z = Capacidades.GetElev(Vini + Vt);
                    f0 = Clvap - (Vt + GetQd((En0 + Z) / 2) * deltat);
                    Vt = Vt + f0; Z = Capacidades.GetElev(Vini + Vt);
                    f0 = Clvap - (Vt + GetQd((En0 + Z) / 2) * deltat);
                    Zstjr = dz2; dz3 = f0;
                }
                Zstjr = dz2;
            }
            Vini = Vfin;
            En0 = Z;
        }
        #endregion
    }
    /// <summary>
    /// Returns 0 when there are no spillways. Vertedores must already be assigned, which the
    /// routing methods do before their first call.
    /// </summary>
    public double GetQd(double elev)
    {//obtiene el gasto que pasa por ssalivade loes vertedores
        double soltotal = 0;
        foreach (var item in Vertedores)
        {
            soltotal += item.GetQ(elev);
        }
        return soltotal;
    }
    /// <summary>
    /// Finds the elevation for a given outflow from the routed series: directly from a recorded
    /// entry when the index lookup allows it, otherwise by linear interpolation of recorded
    /// outflows against elevations.
    /// </summary>
    public double GetElev(double gasto)
    {
        double elev = 0;
        int in1 = MathLib.Funciones.GetIndex(gastos_transitados.ToArray(), gasto);
        // An index before the last entry returns that recorded elevation directly.
        if (in1 < gastos_transitados.Count-1)
        {
            return elevaciones[in1];
        }
        in1 = MathLib.Funciones.GetIndexMax(gastos_transitados.ToArray(), gasto);
        if (in1> gastos_transitados.Count-1)
        {
            return elevaciones[0];
        }
        elev = MathLib.Interpolacion_extra_.lineal(gasto, gastos_transitados.ToArray(), elevaciones.ToArray());
        double dif = 0;
        double qt = GetQd(elev);
        // Nudges the result by 0.001 in the direction that brings the spillway outflow toward the
        // requested value.
        if (qt>gasto)
        {
            elev = elev - 0.001;
        }
        else
        {
            elev = elev + 0.001;
        }
        int i = 0;
        while (Math.Round(elev, 3) == Math.Round(dif, 3))
        {
            if (qt > gasto)
            {
                elev -= 0.001;
            }
            else
            {
                elev += 0.001;
            }
            qt = GetQd(elev);
            if (i > 500) break;
        }
        return elev;
    }
    /// <summary>
    /// Table of elevation, spillway outflow, volume and 2S/Δt + O for one Δt. Its three lookups
    /// interpolate linearly between neighbouring rows.
    /// </summary>
    public class falmacena_caudal
    {
        //Clase para calcular valores de almacenammiento y obtener la elevaocion de transito
        Curva_Vol_Elev curva;
        List<vertedor> vertedores;
        List<double> elev;
        List<double> capa;
        List<double> gast;
        List<double> gasts;
        double deltaT;
        MathLib.AjusteCurvas.AjusteLineal ajuste;
        public falmacena_caudal(Curva_Vol_Elev Cap,List<vertedor> ver,double deltaTv)
        {
            deltaT = deltaTv;
           double eli =  Cap.Elevaciones[0];
            double elf = Cap.Elevaciones[Cap.Elevaciones.Count - 1];
            double ele = eli;
            double dele = 0.01;
            vertedores = ver;
            gast = new List<double>();
            gasts = new List<double>();
            elev = new List<double>();
            capa = new List<double>();
            curva = Cap;
            // Samples from the first curve elevation in steps of 0.01, up to but not including the
            // last; 100.00 to 100.05 gives about five rows, depending on floating-point
            // accumulation.
            while (ele < elf)
            {
                elev.Add(ele);
                double F = GetF(ele);
                gast.Add(F);
                double cap = Cap.GetValue(ele);
                capa.Add(cap);
                // For example, a volume of 1,000,000 with Δt 3600 and F 5 gives 555.56 + 5 =
                // 560.56.
                gasts.Add(2 * cap / deltaT + F);
                ele += dele;
            }
        }
        /// <summary>
        /// Builds the table on the curve's own points; elev and capa refer to the curve's lists
        /// themselves rather than copies.
        /// </summary>
        public falmacena_caudal(Curva_Vol_Elev Cap, List<vertedor> ver,double deltaTv,bool p)
        {
            deltaT = deltaTv;
            curva = Cap;
            elev = Cap.Elevaciones;
            capa = Cap.Volumenes;
            vertedores = ver;
            gast = new List<double>();
            gasts = new List<double>();
            // The first row of gasts is 0 rather than 2S/Δt + F, so inputs down to 0 pass the
            // range checks.
            gasts.Add(0);
            gast.Add(GetF(elev[0]));
            int i = 1;
            double F = 0;
            while (i < elev.Count)
            {
                F = GetF(elev[i]);
                gast.Add(F);
                gasts.Add((2 * capa[i] / deltaT) + F);
                i++;
            }
        }
        /// <summary>
        /// Maps an elevation to 2S/Δt + O by interpolating between rows id−1 and id, so the index
        /// returned must be at least 1. With rows 500 at 100.00 and 520 at 100.01, x = 100.005
        /// gives 510.
        /// </summary>
        public double Get_F_almacen_Val(double x)
        {
            double elev=0;
            // Out of range, shows a message box and then throws ArgumentException; during routing
            // the catch turns this into isok false.
            if (x < this.elev.Min<double>())
            {
                MessageBox.Show(TextLookup.Lookup(""));
                throw new ArgumentException(TextLookup.Lookup("@Ŷɱͭѳ"));
            }
            if (x > this.elev.Max<double>())
            {
                MessageBox.Show(TextLookup.Lookup(""));
                throw new ArgumentException(TextLookup.Lookup("@Ŷɱͭѳ"));
            }
            elev = 0;
            int id = Estadistica.GetIndexMax(this.elev.ToArray(), x);
            elev = this.gasts[id- 1] + ((x - this.elev[id- 1]) * ((this.gasts[id] - this.gasts[id- 1]) / (this.elev[id] - this.elev[id- 1])));
            return elev;
        }
        /// <summary>
        /// Maps a value of 2S/Δt + O to outflow. Searching gasts is only meaningful where gasts
        /// rises from row to row.
        /// </summary>
        public double Get_Gasto(double x)
        {
            double y = x;
            double X=0;
            if (y < gasts.Min())
            {
                MessageBox.Show(TextLookup.Lookup(""));
                throw new ArgumentException(TextLookup.Lookup("@Ŷɱͭѳ"));
            }
            if (y > gasts.Max())
            {
                MessageBox.Show(TextLookup.Lookup(""));
                throw new ArgumentException(TextLookup.Lookup("@Ŷɱͭѳ"));
            }
            X = 0;
            int id = Estadistica.GetIndexMax(gasts.ToArray(), y);
            X = (this.gast[id- 1] + ((x - this.gasts[id- 1]) * ((this.gast[id] - this.gast[id- 1]) / (this.gasts[id] - this.gasts[id- 1]))));

            return X;
        }
        /// <summary>
        /// Maps a value of 2S/Δt + O to elevation, using the same interpolation and range checks as
        /// Get_Gasto.
        /// </summary>
        public double Get_F_elev(double x) {
            double elev = 0;
            if (x < gasts.Min())
            {
                MessageBox.Show(TextLookup.Lookup(""));
                throw new ArgumentException(TextLookup.Lookup("@Ŷɱͭѳ"));
            }
            if (x > gasts.Max())
            {
                MessageBox.Show(TextLookup.Lookup(""));
                throw new ArgumentException(TextLookup.Lookup("@Ŷɱͭѳ"));
            }
            elev = 0;
            int id = Estadistica.GetIndexMax(gasts.ToArray(), x);
            elev = (this.elev[id- 1] + ((x - this.gasts[id- 1]) * ((this.elev[id] - this.elev[id- 1]) / (this.gasts[id] - this.gasts[id- 1]))));
            return elev;
        } 
        /// <summary>
        /// Same sum as GetQd, but over the table's own spillway list.
        /// </summary>
        private double GetF(double elev) {
            double g = 0;
            foreach (vertedor  item in vertedores)
            {
                g = g + item.GetQ(elev);
            }
            return g;
        }
    }
  
    
}
}
