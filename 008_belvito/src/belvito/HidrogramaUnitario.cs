/*
 * Models one runoff hydrograph and answers the flow at any time through GetVal. The five-argument
 * constructor builds a rational-type shape from two-point AjusteLineal segments. That shape is a
 * triangle, or a trapezoid when Tlluv exceeds Tconc. The longer constructors derive excess rain
 * from retention and losses and scale it into PeakFlow. They then build either a HUT triangle or,
 * for HU_SCS, a spline-smoothed table in ratio units. Constructors fix Tipo_H, the times and the
 * segments once, and GetVal only reads them.
 */
using System.Drawing;
using MathLib;
using static MathLib.AjusteCurvas;
using System.Collections.Generic; 
using System;
using Surface;
using System.Linq;


namespace belvito
{
    public class HidrogramaUnitario
    {
        /// <summary>
        /// Zero means no plateau. Only the rational constructor's Tlluv &gt; Tconc branch sets it,
        /// and GetVal's rational branch tests it for zero to choose between the triangle and the
        /// trapezoid.
        /// </summary>
        public double PlateauEndTime = 0;

        
        
        
        public double PeakHeight;
        /// <summary>
        /// Holds hp in the rational constructor but MaximaInfiltraccion in the longer constructors.
        /// </summary>
        double retention;
        public double StartTime;
        public double EndTime;
        public double PeakTime;
        public double BaseTime;
        double peakFactor;
        double coefficient;
        public double PeakFlow;
        /// <summary>
        /// Used as scratch point lists while the segments are built and replaced with fresh lists
        /// afterwards. For HU_SCS they keep the spline points, in time-ratio and flow-ratio units,
        /// that GetVal interpolates.
        /// </summary>
        public List<double> Xval;
        public List<double> Yval;
        public double escurrim_acumul;
        public TipoHid Tipo_H;
        public double Delta_escurrim;
        public double delta_perdida;
        public double ExcessRain;
        double rainDuration;
        /// <summary>
        /// Absolute time of the peak, StartTime plus PeakTime, while PeakTime is measured from
        /// StartTime. The rational constructor starts at 0, so the two match there.
        /// </summary>
        public double Tmax;
        AjusteLineal risingLimb;
        AjusteLineal plateau; 
        AjusteLineal fallingLimb;
        /// <summary>
        /// Passed to CSpline in BuildScsHydrograph. It stays 0.5 unless the twelve-argument
        /// constructor supplies another value.
        /// </summary>
        double splineFactor=0.5;
        /// <summary>
        /// Every name after HU_CLARK has the same underlying value as Racional, so a Tipo_H set
        /// from any of them compares equal to Racional and GetVal treats it as the rational shape.
        /// </summary>
        public enum TipoHid { HUT,HU_SCS,Racional, HU_CLARK,
            // Names HydrographForm uses for the rational case (no effective rain, single block, Ce/tc table)
            Bimodal = Racional, NumMuestral = Racional, SCSALT = Racional, EscurrimientoRetardado = Racional, Directo = Racional, Triangular = Racional }
        /// <summary>
        /// Multiplies PeakTime into BaseTime, which places EndTime.
        /// </summary>
        double baseTimeFactor;
        /// <summary>
        /// Flow is X times AbsInicial (kept as coefficient) times the intensity hp over a duration,
        /// with the 1e3*1e3/3600 and /1000 factors applied as written. The three branches differ by
        /// how Tlluv compares with Tconc.
        /// </summary>
        public HidrogramaUnitario(double X,double Tconc,double Tlluv, double hp, double AbsInicial)
        {
            Tipo_H = TipoHid.Racional;
            
            // Rain shorter than Tconc: the peak comes at Tlluv, the end at Tconc+Tlluv, and the
            // flow is reduced by PeakTime/EndTime. Example: X=2, AbsInicial=0.5, hp=10, Tconc=1,
            // Tlluv=0.5. Then 2*0.5*1e6/3600 = 277.78, times 10/1 = 2777.8, /1000 = 2.778, and
            // times 0.5/1.5 this gives a PeakFlow of 0.926.
            if (Tlluv < Tconc)
            {
                StartTime = 0;
                PeakTime = Tlluv;
                rainDuration = Tlluv;
                PeakHeight = hp;
                retention = hp;
                EndTime = Tconc+rainDuration;
                coefficient = AbsInicial;
                Tmax = PeakTime;
                PeakFlow = (PeakTime/EndTime)*((X * coefficient * 1e3 * 1e3 / 3600.0) * (hp / Tconc)) / 1000;
                Xval = new List<double>();
                Yval = new List<double>();
                Xval.Add(StartTime);
                Yval.Add(0);
                Xval.Add(Tmax);
                Yval.Add(PeakFlow);

                // The rising segment comes from (StartTime,0) and (Tmax,PeakFlow), and fresh lists
                // are then made for the falling segment.
                risingLimb = new AjusteLineal(Xval, Yval);
                Xval = new List<double>();
                Yval = new List<double>();
                Xval.Add(Tmax);
                Yval.Add(PeakFlow);
                Xval.Add(EndTime);
                Yval.Add(0);


                fallingLimb = new AjusteLineal(Xval, Yval);
                Xval = new List<double>();
                Yval = new List<double>();

            }
            else if (Tconc == Tlluv)
            {
                // Equal durations give a symmetric triangle that peaks at Tconc and ends at
                // 2*Tconc, with no PeakTime/EndTime reduction of the flow.
                StartTime = 0;
                PeakTime = Tconc;
                rainDuration = Tlluv;
                PeakHeight = hp;
                retention = hp;
                EndTime = 2 * Tconc;
                Tmax = PeakTime;
                coefficient = AbsInicial;
                PeakFlow = (X * coefficient * 1e3 * 1e3 / 3600.0) * (hp / Tconc) / 1000;
                Xval = new List<double>();
                Yval = new List<double>();
                Xval.Add(StartTime);
                Yval.Add(0);
                Xval.Add(Tmax);
                Yval.Add(PeakFlow);

                risingLimb = new AjusteLineal(Xval, Yval);
                Xval = new List<double>();
                Yval = new List<double>();
                Xval.Add(Tmax);
                Yval.Add(PeakFlow);
                Xval.Add(EndTime);
                Yval.Add(0);


                fallingLimb = new AjusteLineal(Xval, Yval);
                Xval = new List<double>();
                Yval = new List<double>();
            }
            else
            {
                // Rain longer than Tconc: flow rises until Tconc, holds PeakFlow until Tlluv, then
                // falls to zero at Tconc+Tlluv. The intensity is hp/Tlluv. Example: Tconc=1 and
                // Tlluv=3 give a rise over 0–1, a plateau over 1–3 and a fall over 3–4.
                StartTime = 0;
                PeakTime = Tconc;
                PlateauEndTime = Tlluv; 
                rainDuration = Tlluv;
                PeakHeight = hp;
                retention = hp;
                EndTime = Tconc+rainDuration;
                Tmax = PeakTime;
                coefficient = AbsInicial;
                PeakFlow = (X * coefficient * 1e3 * 1e3 / 3600.0) * (hp / Tlluv) / 1000;
                Xval = new List<double>();
                Yval = new List<double>();
                Xval.Add(StartTime);
                Yval.Add(0);
                Xval.Add(Tmax);
                Yval.Add(PeakFlow);

                risingLimb = new AjusteLineal(Xval, Yval);
                Xval = new List<double>();
                Yval = new List<double>();
                // The falling segment starts at PlateauEndTime rather than Tmax, so it begins
                // where the plateau ends.
                Xval.Add(PlateauEndTime);
                Yval.Add(PeakFlow);
                Xval.Add(EndTime);
                Yval.Add(0);


                fallingLimb = new AjusteLineal(Xval, Yval);
                Xval = new List<double>();
                Yval = new List<double>();
                
                // After this branch, Xval and Yval are left holding the two plateau points.
                Xval.Add(Tmax);
                Yval.Add(PeakFlow);
                Xval.Add(PlateauEndTime);
                Yval.Add(PeakFlow);


                plateau = new AjusteLineal(Xval, Yval);
            }
            
        }

        /// <summary>
        /// Derives excess rain from retention and losses, scales it by peakFactor into PeakFlow and
        /// places the shape in absolute time from Tinicio. Only HUT and HU_SCS get a shape built
        /// here.
        /// </summary>
        public HidrogramaUnitario(TipoHid Tipo,int ID_Met,double MaximaInfiltraccion,double hp,double PerdInicial,double CoefEscurrimiento, double Long, double DuracionLluvia, double Tinicio, double CoefHumedad, double Tiempo_concentracion)
        {
            if (ID_Met == 0)
                baseTimeFactor = 2.25;
            if (ID_Met == 1)
                baseTimeFactor = 8.0 / 3.0;
            if (ID_Met == 2)
                baseTimeFactor = 3.25;
            if (ID_Met == 3)
                baseTimeFactor = 4.33;
            if (ID_Met == 4)
                baseTimeFactor = 6.5;
            if (ID_Met == 5)
                baseTimeFactor = 13;
            baseTimeFactor = 8.0 / 3.0;
            coefficient = CoefHumedad;
            rainDuration = DuracionLluvia;
            // Example: DuracionLluvia=2 and Tiempo_concentracion=5 give 1+3 = 4. With
            // baseTimeFactor 8/3, BaseTime is then about 10.67.
            PeakTime = rainDuration / 2.0 + 0.6 * Tiempo_concentracion;
            BaseTime = baseTimeFactor * PeakTime;
            if (Tipo == TipoHid.HUT)
            {
                // peakFactor divides by PeakTime, so a zero PeakTime makes the factor, and hence
                // PeakFlow, infinite or NaN.
                peakFactor = 0.208333333345597 * coefficient / PeakTime;
            }
            else
                peakFactor = 0.208333333345597 * coefficient / PeakTime;


            Tipo_H = Tipo;
            PeakHeight = hp;
            retention = MaximaInfiltraccion;
            // Accumulated runoff is (S−Ia)²/(S+4Ia), with S=MaximaInfiltraccion and
            // Ia=PerdInicial. It is zero when S ≤ Ia. Example: S=50 and Ia=10 give 1600/90 =
            // 17.78.
            if (MaximaInfiltraccion > PerdInicial)
                escurrim_acumul = Math.Pow(retention - PerdInicial, 2) / (MaximaInfiltraccion + 4.0 * PerdInicial);
            else
                escurrim_acumul = 0;
            // Continuing the example with CoefEscurrimiento=2, hp=20 and Long=5: Delta_escurrim is
            // 15.78 and delta_perdida is 4.22. That is not above Long, so ExcessRain = 15.78 − (5
            // − 4.22) = 15.0.
            Delta_escurrim = escurrim_acumul - CoefEscurrimiento;
            if (hp > Delta_escurrim)
                delta_perdida = hp - Delta_escurrim;
            else
                delta_perdida = 0;
            if (delta_perdida > Long)
                ExcessRain = Delta_escurrim;
            else
                ExcessRain = Delta_escurrim - (Long - delta_perdida);
            // A negative Delta_escurrim or a large shortfall against Long would give negative
            // excess, so it is floored at zero.
            if (ExcessRain < 0)
                ExcessRain = 0;
            PeakFlow = ExcessRain * peakFactor;
            // This second floor covers a negative peakFactor, which a negative CoefHumedad or
            // PeakTime produces.
            if (PeakFlow < 0)
            {
                PeakFlow = 0;
            }
            // All shape times are absolute, offset by Tinicio.
            StartTime = Tinicio;
            EndTime = Tinicio + BaseTime;
            Tmax = Tinicio + PeakTime;
            Xval = new List<double>();
            Yval = new List<double>();
            // HUT gives the triangle (Tinicio,0)–(Tmax,PeakFlow)–(EndTime,0), built from two
            // segments.
            if (Tipo_H == TipoHid.HUT)
            {
                Xval.Add(Tinicio); Yval.Add(0); Xval.Add(Tmax); Yval.Add(PeakFlow);
                risingLimb = new AjusteLineal(Xval, Yval);
                Xval = new List<double>();
                Yval = new List<double>();
                Xval.Add(Tmax); Yval.Add(PeakFlow); Xval.Add(EndTime); Yval.Add(0);
                fallingLimb = new AjusteLineal(Xval, Yval);
                Xval = new List<double>();
                Yval = new List<double>();
            }

            // HU_SCS keeps StartTime, Tmax and PeakFlow for scaling in GetVal, and the curve
            // itself goes into Xval/Yval.
            if(Tipo_H == TipoHid.HU_SCS)
            {
                BuildScsHydrograph();
            }
        }

        /// <summary>
        /// Follows the same steps as the previous constructor, but with a caller-chosen
        /// splineFactor and different peak constants.
        /// </summary>
        public HidrogramaUnitario(TipoHid Tipo, int ID_Met, double MaximaInfiltraccion, double hp, double PerdInicial, double CoefEscurrimiento, double Long, double DuracionLluvia, double Tinicio, double CoefHumedad, double Tiempo_concentracion, double splineFactor)
        {
            if (ID_Met == 0)
                baseTimeFactor = 2.25;
            if (ID_Met == 1)
                baseTimeFactor = 8.0 / 3.0;
            if (ID_Met == 2)
                baseTimeFactor = 3.25;
            if (ID_Met == 3)
                baseTimeFactor = 4.33;
            if (ID_Met == 4)
                baseTimeFactor = 6.5;
            if (ID_Met == 5)
                baseTimeFactor = 13;
            baseTimeFactor = 8.0 / 3.0;
            // Must be set before BuildScsHydrograph runs below, since that method reads the field.
            this.splineFactor = splineFactor;
            coefficient = CoefHumedad;
            rainDuration = DuracionLluvia;
            PeakTime = rainDuration / 2.0 + 0.6 * Tiempo_concentracion;
            BaseTime = baseTimeFactor * PeakTime;
            if (Tipo == TipoHid.HUT)
            {
                peakFactor = (1.0/4.8) * coefficient / PeakTime;
            }
            else
                peakFactor = 0.208083202 * coefficient / PeakTime;
            Tipo_H = Tipo;
            PeakHeight = hp;
            retention = MaximaInfiltraccion;
            if (MaximaInfiltraccion > PerdInicial)
                escurrim_acumul = Math.Pow(retention - PerdInicial, 2) / (MaximaInfiltraccion + 4.0 * PerdInicial);
            else
                escurrim_acumul = 0;
            Delta_escurrim = escurrim_acumul - CoefEscurrimiento;
            if (hp > Delta_escurrim)
                delta_perdida = hp - Delta_escurrim;
            else
                delta_perdida = 0;
            if (delta_perdida > Long)
                ExcessRain = Delta_escurrim;
            else
                ExcessRain = Delta_escurrim - (Long - delta_perdida);
            if (ExcessRain < 0)
                ExcessRain = 0;
            PeakFlow = ExcessRain * peakFactor;
            if (PeakFlow < 0)
            {
                PeakFlow = 0;
            }
            StartTime = Tinicio;
            EndTime = Tinicio + BaseTime;
            Tmax = Tinicio + PeakTime;
            Xval = new List<double>();
            Yval = new List<double>();
            if (Tipo_H == TipoHid.HUT)
            {
                Xval.Add(Tinicio); Yval.Add(0); Xval.Add(Tmax); Yval.Add(PeakFlow);
                risingLimb = new AjusteLineal(Xval, Yval);
                Xval = new List<double>();
                Yval = new List<double>();
                Xval.Add(Tmax); Yval.Add(PeakFlow); Xval.Add(EndTime); Yval.Add(0);
                fallingLimb = new AjusteLineal(Xval, Yval);
                Xval = new List<double>();
                Yval = new List<double>();
            }

            if (Tipo_H == TipoHid.HU_SCS)
            {
                BuildScsHydrograph();
            }
        }

        
        


        /// <summary>
        /// Builds a table of flow ratios against time ratios that rises from 0 to 1 at time ratio 1
        /// and falls to 0 at 5. It passes the table through CSpline with splineFactor and keeps the
        /// resulting Interpoint coordinates as Xval/Yval, replacing the table.
        /// </summary>
        private void BuildScsHydrograph()
        {
            List<double> Tvals = new List<double>();
            List<double> Qvals = new List<double>();

            Tvals.Add(0);
            Qvals.Add(0);
            Tvals.Add(0.1);
            Qvals.Add(0.03);
            Tvals.Add(0.2);
            Qvals.Add(0.1);
            Tvals.Add(0.3);
            Qvals.Add(0.19);
            Tvals.Add(0.4);
            Qvals.Add(0.31);
            Tvals.Add(0.5);
            Qvals.Add(0.47);
            Tvals.Add(0.6);
            Qvals.Add(0.66);
            Tvals.Add(0.7);
            Qvals.Add(0.82);
            Tvals.Add(0.8);
            Qvals.Add(0.93);
            Tvals.Add(0.9);
            Qvals.Add(0.99);
            Tvals.Add(1);
            Qvals.Add(1);
            Tvals.Add(1.1);
            Qvals.Add(0.99);
            Tvals.Add(1.2);
            Qvals.Add(0.93);
            Tvals.Add(1.3);
            Qvals.Add(0.86);
            Tvals.Add(1.4);
            Qvals.Add(0.78);
            Tvals.Add(1.5);
            Qvals.Add(0.68);
            Tvals.Add(1.6);
            Qvals.Add(0.56);
            Tvals.Add(1.7);
            Qvals.Add(0.46);
            Tvals.Add(1.8);
            Qvals.Add(0.39);
            Tvals.Add(1.9);
            Qvals.Add(0.33);
            Tvals.Add(2);
            Qvals.Add(0.28);
            Tvals.Add(2.2);
            Qvals.Add(0.207);
            Tvals.Add(2.4);
            Qvals.Add(0.147);
            Tvals.Add(2.6);
            Qvals.Add(0.107);
            Tvals.Add(2.8);
            Qvals.Add(0.077);
            Tvals.Add(3);
            Qvals.Add(0.055);
            Tvals.Add(3.2);
            Qvals.Add(0.04);
            Tvals.Add(3.4);
            Qvals.Add(0.029);
            Tvals.Add(3.6);
            Qvals.Add(0.021);
            Tvals.Add(3.8);
            Qvals.Add(0.015);
            Tvals.Add(4);
            Qvals.Add(0.011);
            Tvals.Add(4.5);
            Qvals.Add(0.005);
            Tvals.Add(5);
            Qvals.Add(0);
            int i = 0;
            List<PointF> _P = new List<PointF>(); 
            while (i < Tvals.Count)
            {
                _P.Add(new System.Drawing.PointF((float)Tvals[i], (float)Qvals[i]));
                i++;
            }
            // The arguments 1 and 10 are passed as written. GetVal interpolates the spline output,
            // not the table.
            CSpline CSPLINE = new CSpline(_P.ToArray(), 1, splineFactor,10);
            
        
            List<PointF> SeriePtos = new List<PointF>();
            Tvals = new List<double>();
            Qvals = new List<double>();
            i = 0;
            while (i < CSPLINE.Interpoint.Count)
            {
                Tvals.Add((double)CSPLINE.Interpoint[i].X);
                Qvals.Add((double)CSPLINE.Interpoint[i].Y);
                i++;
            }
            Xval = Tvals;
            Yval = Qvals; 
        }

        /// <summary>
        /// Returns the flow at absolute time val for the stored shape. Times at or before StartTime
        /// give 0, and so does any Tipo_H other than HUT, HU_SCS and Racional.
        /// </summary>
        public double GetVal(double val)
        {
            if (Tipo_H == TipoHid.HUT)
            {
                if (val <= StartTime) return 0;
                 
                // The peak itself belongs to the rising segment, and EndTime and later return 0.
                if (val <= Tmax)
                    return risingLimb.GetValue(val);
                else if (val < EndTime)
                    return fallingLimb.GetValue(val);
                else
                    return 0;
            }
            else if (Tipo_H == TipoHid.HU_SCS)
            {


                // Converts val into a time ratio. Example: StartTime=0, PeakTime=4 and val=6 give
                // X=1.5, which lands on the falling part of the curve.
                double X =  (val - StartTime) / (Tmax - StartTime);
                if (val > StartTime)
                {
                    if (val <= Tmax)
                    {
                        // GetIndexMax's result minus one is taken as the left point of the
                        // segment. Any index of 0 or below returns 0.
                        int i = MathLib.Estadistica.GetIndexMax(Xval.ToArray(), X) - 1;
                        if (i > 0)
                        {

                            // Linearly interpolates between points i and i+1 of the curve and
                            // scales the result by PeakFlow. Negative results are returned as 0.
                            double Z =  PeakFlow * (Yval[i] + (X - Xval[i])
                                                            * (
                                                                    (Yval[i + 1] - Yval[i]) / (Xval[i + 1] - Xval[i])
                                                              )
                            );
                            if (Z > 0)
                                return Z;
                            else
                                return 0;
                        }
                        else
                            return 0;
                        
                    }
                    else
                    {
                        // The cut-off is the largest curve abscissa times PeakTime after
                        // StartTime. With Xval.Max()=5, PeakTime=4 and StartTime=0, flow stops at
                        // 20.
                        if (val < Xval.Max() * PeakTime + StartTime)
                        {
                            int i = MathLib.Estadistica.GetIndexMax(Xval.ToArray(), X) - 1;
                            if (i > 0)
                            {
                                
                                double Z = PeakFlow * (Yval[i] + (X - Xval[i])
                                                                * (
                                                                        (Yval[i + 1] - Yval[i]) / (Xval[i + 1] - Xval[i])
                                                                  )
                                );
                                if (Z > 0)
                                    return Z;
                                else
                                    return 0;
                            }
                            else
                                return 0;
                        }
                        else
                            return 0;
                        
                    }
                }
                else
                    return 0;
               
            }
            else 
            {
                if (Tipo_H == TipoHid.Racional)
                {
                    // A PlateauEndTime of zero marks the triangular rational cases. Otherwise the
                    // trapezoid returns PeakFlow directly between Tmax and PlateauEndTime.
                    if (PlateauEndTime == 0)
                    {
                        if (val > StartTime)
                        {
                            if (val <= Tmax)
                                return risingLimb.GetValue(val);
                            else if (val < EndTime)
                                return fallingLimb.GetValue(val);
                            else
                                return 0;
                        }
                        else
                            return 0;
                    }
                    else
                    {
                        if (val > StartTime)
                        {
                            if (val <= Tmax)
                                return risingLimb.GetValue(val);
                            else if (val < PlateauEndTime)
                                return PeakFlow;
                            else if (val < EndTime)
                                return fallingLimb.GetValue(val);
                            else
                                return 0;
                        }
                        else
                            return 0;

                    }

                }
                else
                    return 0;
            }
        }

    }
}
