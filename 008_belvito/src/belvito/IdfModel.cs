/*
 * Builds intensity–duration–frequency tables for one station. For each return period in the
 * 24-hour series it fits the model chosen by CurveKind: a two-point power model per return period,
 * one Bell or Cheng model shared by all return periods, or one ModeloEK per return period. It then
 * evaluates that model at durations that NextX generates from tinical up to hmax. Each constructor
 * fills TablaIDT (rounded, for display), ValoresIDT (unrounded) and Parametros/ParametrosIDTR in
 * one pass, and the first return period fixes the duration list TiemposI that every row shares.
 * The second constructor replaces the 1-hour series with a fixed ratio a times the 24-hour values,
 * and GetDato/GetDatoII re-evaluate the stored models later with the same area factor, modality
 * scaling and unit conversion.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Brisato;
using MathLib;
using static MathLib.AjusteCurvas;
using System.Data;
namespace belvito
{
        /// <summary>
        /// Inputs, fitted models and result tables are all public fields. Constructing an instance
        /// does all the fitting and tabulation, so the fields are ready once a constructor returns,
        /// and GetDato/GetDatoII rely on the models it stored.
        /// </summary>
        public class IdfModel
        {
            /// <summary>
            /// Only two distinct values exist: every alias below shares one of them, so a
            /// comparison cannot tell an alias from its base value. PartialDuration makes each
            /// evaluation multiply the rate by the duration in hours. IDTR leaves the rate as it is
            /// and lets UnidadesIDTR pick the unit.
            /// </summary>
            public enum Modalidad
            {
                IDTR,
                PartialDuration,
                // Names HydrographForm uses: labels and names compare with the IDTR table, GetDato's depth with PartialDuration
                Sintetico = IDTR, siat = IDTR, TABLA = IDTR, IntensidadesFechaConstante = IDTR,
                Empirico = PartialDuration, CURVA = PartialDuration
            }
            /// <summary>
            /// mmMin divides each rate by 60 unless PartialDuration has already applied.
            /// MillimetresPerHour keeps the rate and, at the end of each constructor, turns
            /// TiemposI and the table's duration headers from minutes into hours.
            /// </summary>
            public enum UnidadesIDTR
            {
                MillimetresPerHour,
                mmMin,
                // Names HydrographForm uses
                Milimetros = MillimetresPerHour, MINUTOS = mmMin
            }
            /// <summary>
            /// Selects the model branch that both constructors and GetDato/GetDatoII take.
            /// </summary>
            public CurveKind Typo;
            /// <summary>
            /// When true, each evaluated value is multiplied by C = 1 − 0.3549·(ti/60)^−0.42723·(1
            /// − e^(−0.005794·Area)). With Area 0 the bracket is 0 and C is 1. For ti = 60 min and
            /// Area = 100, e^(−0.5794) ≈ 0.560, so C ≈ 1 − 0.3549·0.440 ≈ 0.844.
            /// </summary>
            public bool IsAreaCorrecc;
            /// <summary>
            /// Read only inside the area factor; a larger Area gives a smaller C for the same
            /// duration.
            /// </summary>
            public double Area;
            /// <summary>
            /// Column 0 holds the return period, and columns 1..n hold one duration each in
            /// TiemposI order. Row i matches ReturnPeriods[i] and holds values rounded to
            /// decimales.
            /// </summary>
            public DataTable TablaIDT;
            public Serie Serie24;
            public Serie Serie1;
            /// <summary>
            /// Its order sets the row order of every table and the index shared by ValoresIDT,
            /// PotencialMod, ModelosEK and GetDato.
            /// </summary>
            public double[] ReturnPeriods;
            /// <summary>
            /// Generated while the first return period is processed and reused for all rows. It is
            /// in minutes while tabulating and is divided by 60 at the end when unidades is
            /// MillimetresPerHour, so its unit after construction depends on unidades.
            /// </summary>
            public List<double> TiemposI;
            /// <summary>
            /// Digit count passed to Math.Round for table cells and power-model parameters;
            /// Math.Round throws ArgumentOutOfRangeException outside 0–15.
            /// </summary>
            public int decimales;
            /// <summary>
            /// Its columns depend on Typo. Potencial has three columns and one row per return
            /// period; Bell has one column and one row; both Cheng kinds have six columns and one
            /// row; EKushing has three columns and one row per return period.
            /// </summary>
            public DataTable Parametros;
            /// <summary>
            /// Positions in ReturnPeriods that Estadistica.GetIndex returns for return periods 2,
            /// 10 and 100. Bell uses indexTr2; the Cheng kinds use indexTr10 and indexTr100.
            /// </summary>
            public int indexTr2;
            public int indexTr10;
            public int indexTr100;
            /// <summary>
            /// One list per return period, holding unrounded values in TiemposI order. An entry
            /// stays null when no branch fills it, for example when the EKushing dialog is not
            /// confirmed.
            /// </summary>
            public List<double>[] ValoresIDT;
            public bool IsGrafLog;
            /// <summary>
            /// First duration in minutes; the duration list starts here and advances through NextX
            /// while it stays at or below hmax.
            /// </summary>
            public double tinical;
            /// <summary>
            /// After construction it holds the last power model built. GetDato and GetDatoII
            /// reassign it to the requested return period's model, so its value depends on the last
            /// call.
            /// </summary>
            public AjustePotencial PowerModel;
            /// <summary>
            /// Built once from a single input value and shared by every return period.
            /// </summary>
            public Bell bell;
            /// <summary>
            /// Shared by every return period; for CurveKind.Cheng it is the model left after the
            /// calibration loop.
            /// </summary>
            public Cheng Cheng;
            /// <summary>
            /// Last ModeloEK built. The constructor loop evaluates it, while GetDato and GetDatoII
            /// read ModelosEK by index instead.
            /// </summary>
            public ModeloEK KushingModel;
            /// <summary>
            /// One power model per return period, in ReturnPeriods order.
            /// </summary>
            public List<AjustePotencial> PotencialMod;
            /// <summary>
            /// One ModeloEK per return period, in ReturnPeriods order; filled only when the
            /// EKushing dialog returns OK.
            /// </summary>
            public List<ModeloEK>ModelosEK;
            /// <summary>
            /// Flat list of unrounded parameters. Potencial adds a then b per return period (2·n
            /// entries), the Cheng kinds add a, b and c once, and Bell and EKushing add nothing.
            /// Each constructor replaces this initial list.
            /// </summary>
            public List<double> ParametrosIDTR = new List<double>();
            public enum CurveKind
            {
            Potencial, Bell, cheng_NC, Cheng, EKushing
            }
            /// <summary>
            /// Taken from Serie24.estacion in the constructors.
            /// </summary>
            public string Codigo;
            public string SerieName;
            public bool ISNOError;
            public Modalidad modalidad;
            public UnidadesIDTR unidades;
            /// <summary>
            /// Fits the model chosen by t and fills every table. serie1.Datos must be at least as
            /// long as serie24.Fechas, because Potencial and the Cheng kinds read it by the same
            /// index and Bell and Cheng read it at indexTr2 and indexTr10. tinical must not exceed
            /// hmax, or TiemposI stays empty and TiemposI[0] throws ArgumentOutOfRangeException.
            /// With EKushing it opens a modal dialog and blocks until that closes.
            /// </summary>
            public IdfModel(CurveKind t, bool IsAreaCorrec, double area, Serie serie24, Serie serie1, Modalidad m, UnidadesIDTR unid, int decimales, double tinical, double hmax)
            {
                this.tinical = tinical;
                Serie24 = serie24;
                Serie1 = serie1;
                this.decimales = decimales;
                Codigo = Serie24.estacion.Codigo;
                SerieName = Serie24.estacion.Name;
                // Array reference assignment, so ReturnPeriods and Serie24.Fechas are the same
                // array.
                ReturnPeriods = Serie24.Fechas;
                indexTr2 = Estadistica.GetIndex(ReturnPeriods.ToArray(), 2);
                indexTr10 = Estadistica.GetIndex(ReturnPeriods.ToArray(), 10);
                indexTr100 = Estadistica.GetIndex(ReturnPeriods.ToArray(), 100);
                ValoresIDT = new List<double>[ReturnPeriods.Length];
                ParametrosIDTR = new List<double>();
                Typo = t;
                IsAreaCorrecc = IsAreaCorrec;
                Area = area;
                // Area factor, recomputed for each duration; it stays 1 when IsAreaCorrecc is
                // false.
                double C = 1;
                TablaIDT = new DataTable();
                // Local table filled throughout the constructor and published as TablaIDT only in
                // the last statement.
                DataTable Tabla = new DataTable();
                unidades = unid;
                // First column, typed double, holds each row's return period. Duration columns are
                // appended after it, so duration j sits in column j + 1, which is why the fill
                // loops start index at 1.
                Tabla.Columns.Add(TextLookup.Lookup("Vų"), typeof(double));
                Parametros = new DataTable();
                TiemposI = new List<double>();
                modalidad = m;
                // Power model branch: each return period gets its own model from the 24-hour and
                // 1-hour values at the same index.
                if (Typo == CurveKind.Potencial)
                {
                    Parametros.Columns.Add(TextLookup.Lookup(""), typeof(double));
                    Parametros.Columns.Add(TextLookup.Lookup("`"), typeof(double));
                    Parametros.Columns.Add(TextLookup.Lookup("c"), typeof(double));
                    PotencialMod = new List<AjustePotencial>();
                    for (int i = 0; i < ReturnPeriods.Length; i++)
                    {
                        ValoresIDT[i] = new List<double>();
                        double tr = ReturnPeriods[i];
                        // Row i is created before the loop below writes its cells through
                        // Tabla.Rows[i].
                        Tabla.Rows.Add(tr);
                        double p24 = Serie24.Datos[i];
                        double p1 = Serie1.Datos[i];
                        // Two points per return period, (24, p24 / 24) and (1, p1 / 1): x is a
                        // duration in hours and y is the value divided by that duration. For p24 =
                        // 100 and p1 = 40 the points are (24, 4.17) and (1, 40).
                        List<PointF> Vectores = new List<PointF>();
                        Vectores.Add(new PointF(24, (float)(p24 / 24)));
                        Vectores.Add(new PointF(1, (float)(p1 / 1)));
                        PowerModel = new AjustePotencial(Vectores.ToArray());
                        PotencialMod.Add(PowerModel);
                        // The displayed parameters are rounded, while ParametrosIDTR keeps the
                        // unrounded a and b.
                        Parametros.Rows.Add(Math.Round(tr, decimales).ToString(), Math.Round(PowerModel.a, decimales), Math.Round(PowerModel.b, decimales));
                        this.ParametrosIDTR.Add(PowerModel.a);
                        this.ParametrosIDTR.Add(PowerModel.b);
                        double ti = tinical;
                        double value = 0;
                        // Only the first return period generates durations and adds columns, so
                        // every row has the same columns. With tinical = 1 and hmax = 180 the list
                        // is 1, 2, 3, 4, 5, 10, 15, 20, 25, 30, 45, 60, 120, 180.
                        if (i == 0)
                        {
                            while (ti <= hmax)
                            {
                                // Each duration becomes both a list entry and a column named by
                                // its minute value; the MillimetresPerHour step at the end renames
                                // the column.
                                TiemposI.Add(ti);
                                Tabla.Columns.Add(ti.ToString());
                                ti = NextX(ti);
                            }
                        }
                        // Restarts at TiemposI[0], which equals tinical, and steps with the same
                        // NextX, so each row gets exactly one value per column.
                        ti = TiemposI[0];
                        int index = 1;
                        while (ti <= hmax)
                        {
                            if (IsAreaCorrecc)
                            {
                                // ti / 60 turns minutes into hours before the power. At ti = 0,
                                // Math.Pow returns infinity, so durations are expected to be
                                // positive.
                                C = 1-0.3549 * Math.Pow(ti / 60,-0.42723) * (1 - Math.Exp(-0.005794 * Area));
                            }
                            else
                            {
                                C = 1;
                            }
                            // The model is evaluated at the duration in hours.
                            value = C * PowerModel.GetValue(ti/60);
                            // PartialDuration takes precedence over the unit choice: the rate is
                            // multiplied by the duration in hours, so 30 at ti = 15 gives 7.5 and
                            // mmMin is ignored. Otherwise mmMin divides by 60, so 30 becomes 0.5.
                            if (modalidad == Modalidad.PartialDuration)
                            {
                                value = value * (ti / 60);
                            }
                            else if (unidades == UnidadesIDTR.mmMin)
                            {
                                value = value / 60;
                            }
                            // Only the table copy is rounded (Math.Round rounds halves to even);
                            // the next lines keep the full value in ValoresIDT.
                            Tabla.Rows[i][index] = Math.Round(value, decimales);
                            ti = NextX(ti);
                            // Unrounded value appended in the same order as the columns.
                            ValoresIDT[i].Add(value);
                            index++;
                        }
                    }
                }
                else if (Typo == CurveKind.Bell)
                {
                    // Bell branch: one model for all return periods, built from the serie1 value
                    // at the position located for return period 2.
                    double p1;
                    p1 = Serie1.Datos[indexTr2];
                    Parametros.Columns.Add(TextLookup.Lookup(""), typeof(double));
                    bell = new Bell(p1);
                    // Single-row parameter table holding P602.
                    Parametros.Rows.Add(bell.P602);
                    for (int i = 0; i < ReturnPeriods.Length; i++)
                    {
                        ValoresIDT[i] = new List<double>();
                        double Tr = ReturnPeriods[i];
                        Tabla.Rows.Add(Tr);

                        double ti = tinical;
                        double value = 0;
                        if (i == 0)
                        {
                            while (ti <= hmax)
                            {
                                TiemposI.Add(ti);
                                Tabla.Columns.Add(ti.ToString());
                                ti = NextX(ti);
                            }
                        }
                        ti = TiemposI[0];
                        int index = 1;
                        while (ti <= hmax)
                        {
                            if (IsAreaCorrecc)
                            {
                                C = 1 - 0.3549 * Math.Pow((ti / 60), -0.42723) * (1 - Math.Exp(-0.005794 * Area));
                            }
                            else
                            {
                                C = 1;
                            }
                            // bell.GetValue(Tr, ti) is divided by ti and multiplied by 60, which
                            // divides it by the duration in hours. The same modality and unit
                            // steps follow.
                            value = C * (bell.GetValue(Tr, ti) / ti) * 60;
                            if (modalidad == Modalidad.PartialDuration)
                            {
                                value = value * (ti / 60);
                            }
                            else if (unidades == UnidadesIDTR.mmMin)
                            {
                                value = value / 60;
                            }
                            Tabla.Rows[i][index] = Math.Round(value, decimales);
                            ti = NextX(ti);
                            ValoresIDT[i].Add(value);
                            index++;
                        }
                    }
                }
                else if (Typo == CurveKind.Cheng)
                {
                    // Seeds the model with the serie1 value at return period 10 and the serie24
                    // values at return periods 10 and 100.
                    double Pmax;
                    double p1024 = Serie24.Datos[indexTr10];
                    double p100 = Serie24.Datos[indexTr100];
                    List<PointF> dp24p1;
                    dp24p1 = new List<PointF>();
                    Pmax = Serie1.Datos[indexTr10];
                    Cheng = new Cheng(Pmax, p1024, p100);
                    // Residual between the serie24 value at return period 10 and 1440 times the
                    // model at Tr 10 and 1440 minutes. The loop moves Pmax by residual / 200 and
                    // rebuilds the model until |residual| ≤ 0.0009, so a positive residual raises
                    // Pmax. It stops only once that tolerance is met.
                    double Pmin = p1024 - 24 * 60 * Cheng.GetValue(10, 24 * 60);
                    while (Math.Abs(Pmin) > 0.0009f)
                    {
                        Pmax = Pmax + Pmin / 200;
                        Cheng = new Cheng(Pmax, p1024, p100);
                        Pmin = p1024 - 24 * 60 * Cheng.GetValue(10, 24 * 60);
                    }
                    Parametros.Columns.Add(TextLookup.Lookup("`"), typeof(double));
                    this.Parametros.Columns.Add(TextLookup.Lookup("c"), typeof(double));
                    this.Parametros.Columns.Add(TextLookup.Lookup("b"), typeof(double));
                    this.Parametros.Columns.Add(TextLookup.Lookup("S"), typeof(double));
                    this.Parametros.Columns.Add(TextLookup.Lookup("G"), typeof(double));
                    this.Parametros.Columns.Add(TextLookup.Lookup("UĵȮ̳б"),typeof(double));
                    // Single row: the three coefficients, Pmax and p100 each divided by p1024, and
                    // the calibrated Pmax. Double division gives infinity or NaN rather than an
                    // exception if p1024 is 0.
                    this.Parametros.Rows.Add(Cheng.a, Cheng.b, Cheng.c, Pmax / p1024, p100 / p1024, Pmax);
                    ParametrosIDTR.Add(Cheng.a);
                    ParametrosIDTR.Add(Cheng.b);
                    ParametrosIDTR.Add(Cheng.c);
                    // Every return period evaluates the same calibrated model; only Tr changes
                    // from row to row.
                    for (int i = 0; i < ReturnPeriods.Length; i++)
                    {
                        ValoresIDT[i] = new List<double>();
                        double Tr = ReturnPeriods[i];
                        Tabla.Rows.Add(Tr);

                        double p24 = Serie24.Datos[i];
                        double p1 = Serie1.Datos[i];
                        dp24p1 = new List<PointF>();
                        dp24p1.Add(new PointF(24 * 60, (float)p24));
                        dp24p1.Add(new PointF(60, (float)p1));
                        double ti = tinical;


                        double value = 0;
                        if (i == 0)
                        {
                            while (ti <= hmax)
                            {
                                TiemposI.Add(ti);
                                Tabla.Columns.Add(ti.ToString());
                                ti = NextX(ti);
                            }
                        }
                        ti = TiemposI[0];
                        int index = 1;
                        while (ti <= hmax)
                        {
                            if (IsAreaCorrecc)
                            {
                                C = 1 - 0.3549 * Math.Pow((ti / 60), -0.42723) * (1 - Math.Exp(-0.005794 * Area));
                            }
                            else
                            {
                                C = 1;
                            }
                            // The calibration multiplies GetValue by 1440 minutes to compare it
                            // with a 24-hour value. The factor 60 here gives the matching per-hour
                            // scale.
                            value = C * Cheng.GetValue(Tr, ti) * 60;
                            if (modalidad == Modalidad.PartialDuration)
                            {
                                value = value * (ti / 60);
                            }
                            else if (unidades == UnidadesIDTR.mmMin)
                            {
                                value = value / 60;
                            }
                            Tabla.Rows[i][index] = Math.Round(value, decimales);
                            ti = NextX(ti);
                            ValoresIDT[i].Add(value);
                            index++;
                        }

                    }
                }
                else if (Typo == CurveKind.cheng_NC)
                {
                    // Same setup as Cheng but without the calibration loop: Pmax stays at the
                    // serie1 value for return period 10, and Parametros reports that value.
                    double Pmax;
                    double p1024 = Serie24.Datos[indexTr10];
                    double p100 = Serie24.Datos[indexTr100];
                    List<PointF> dp24p1;
                    dp24p1 = new List<PointF>();
                    Pmax = Serie1.Datos[indexTr10];
                    Cheng = new Cheng(Pmax, p1024, p100);
                    double Pmin = p1024 - 24 * 60 * Cheng.GetValue(10, 24 * 60);
                    Parametros.Columns.Add(TextLookup.Lookup("`"), typeof(double));
                    this.Parametros.Columns.Add(TextLookup.Lookup("c"), typeof(double));
                    this.Parametros.Columns.Add(TextLookup.Lookup("b"), typeof(double));
                    this.Parametros.Columns.Add(TextLookup.Lookup("S"), typeof(double));
                    this.Parametros.Columns.Add(TextLookup.Lookup("G"), typeof(double));
                    this.Parametros.Columns.Add(TextLookup.Lookup("UĵȮ̳б"),typeof(double));
                    this.Parametros.Rows.Add(Cheng.a, Cheng.b, Cheng.c, Pmax / p1024, p100 / p1024, Pmax);
                    ParametrosIDTR.Add(Cheng.a);
                    ParametrosIDTR.Add(Cheng.b);
                    ParametrosIDTR.Add(Cheng.c);
                    for (int i = 0; i < ReturnPeriods.Length; i++)
                    {
                        ValoresIDT[i] = new List<double>();
                        double Tr = ReturnPeriods[i];
                        Tabla.Rows.Add(Tr);

                        double p24 = Serie24.Datos[i];
                        double p1 = Serie1.Datos[i];
                        dp24p1 = new List<PointF>();
                        dp24p1.Add(new PointF(24 * 60, (float)p24));
                        dp24p1.Add(new PointF(60, (float)p1));
                        double ti = tinical;
                        double value = 0;
                        if (i == 0)
                        {
                            while (ti <= hmax)
                            {
                                TiemposI.Add(ti);
                                Tabla.Columns.Add(ti.ToString());
                                ti = NextX(ti);
                            }
                        }
                        ti = TiemposI[0];
                        int index = 1;
                        while (ti <= hmax)
                        {
                            if (IsAreaCorrecc)
                            {
                                C = 1 - 0.3549 * Math.Pow((ti / 60), -0.42723) * (1 - Math.Exp(-0.005794 * Area));
                            }
                            else
                            {
                                C = 1;
                            }
                            // Same evaluation as the Cheng branch, using the uncalibrated model.
                            value = C * Cheng.GetValue(Tr, ti) * 60;
                            if (modalidad == Modalidad.PartialDuration)
                            {
                                value = value * (ti / 60);
                            }
                            else if (unidades == UnidadesIDTR.mmMin)
                            {
                                value = value / 60;
                            }
                            Tabla.Rows[i][index] = Math.Round(value, decimales);
                            ti = NextX(ti);
                            ValoresIDT[i].Add(value);
                            index++;
                        }
                    }
                }
                else if (Typo == CurveKind.EKushing)
                {
                    // Shows a modal parameter dialog, and only an OK result produces table data.
                    // On any other result Parametros keeps the empty table created above, TiemposI
                    // stays empty, ValoresIDT entries stay null, and TablaIDT has only the
                    // return-period column and no rows.
                    EKParmForm f = new EKParmForm();
                    f.ShowDialog();
                    if (f.DialogResult == System.Windows.Forms.DialogResult.OK)
                    {
                        // Replaces the empty Parametros with three columns: the 24-hour value, the
                        // model's K and the dialog's coefficient, one row per return period.
                        Parametros=new DataTable();
                        Parametros.Columns.Add(TextLookup.Lookup(""), typeof(double));
                        Parametros.Columns.Add(TextLookup.Lookup("J"), typeof(double));
                        Parametros.Columns.Add(TextLookup.Lookup("Gű"), typeof(double));
                        // Coefficient from the dialog, shared by every return period.
                        double ep = f.DischargeCoefficient;
                        int i = 0;
                        ModelosEK = new List<ModeloEK>();
                        for (i = 0; i < ReturnPeriods.Length; i++)
                        {
                            ValoresIDT[i] = new List<double>();
                            double p24 = Serie24.Datos[i];
                            // One model per return period from its serie24 value and the dialog's
                            // coefficient; KushingModel is the current model the loop evaluates.
                            KushingModel = new ModeloEK(p24, ep);
                            ModelosEK.Add(KushingModel);
                            // ModelosEK[ModelosEK.Count - 1] is the model just added.
                            Parametros.Rows.Add(p24,ModelosEK[ModelosEK.Count-1].K,ep);
                            double Tr = ReturnPeriods[i];
                            Tabla.Rows.Add(Tr);

                            List<PointF> dp24p1 = new List<PointF>();
                            double ti = tinical;
                            double value = 0;
                            if (i == 0)
                            {
                                while (ti <= hmax)
                                {
                                    TiemposI.Add(ti);
                                    Tabla.Columns.Add(ti.ToString());
                                    ti = NextX(ti);
                                }
                            }
                            ti = TiemposI[0];
                            int index = 1;
                            while (ti <= hmax)
                            {
                                if (IsAreaCorrecc)
                                {
                                    C = 1 - 0.3549 * Math.Pow((ti / 60), -0.42723) * (1 - Math.Exp(-0.005794 * Area));
                                }
                                else
                                {
                                    C = 1;
                                }
                                // Model output divided by the duration in hours, as in the Bell
                                // branch.
                                value = C * (KushingModel.GetValue(ti) / ti) * 60;
                                if (modalidad == Modalidad.PartialDuration)
                                {
                                    value = value * (ti / 60);
                                }
                                else if (unidades == UnidadesIDTR.mmMin)
                                {
                                    value = value / 60;
                                }
                                Tabla.Rows[i][index] = Math.Round(value, decimales);
                                ValoresIDT[i].Add(value);
                                ti = NextX(ti);
                                index++;
                            }

                        }
                    }
                }
                // Runs after every branch. Durations become hours, and the headers are renamed to
                // the hour value rounded to 2 decimals (15 min → 0.25, 10 min → 0.17). With mmMin,
                // TiemposI and the headers stay in minutes. Stored values are not changed here.
                if (unidades == UnidadesIDTR.MillimetresPerHour)
                {
                    for (int i = 0; i < TiemposI.Count; i++)
                    {
                        TiemposI[i] = TiemposI[i] / 60;
                        Tabla.Columns[i + 1].ColumnName = Math.Round(TiemposI[i],2).ToString();
                    }
                }

                this.TablaIDT = Tabla;
            }
            /// <summary>
            /// Same pipeline as the first constructor, but wherever that one reads serie1, this one
            /// uses a times the serie24 value. For Potencial that is per return period; for Bell
            /// and the Cheng kinds it is at return period 2 or 10. Serie1 is left unset, and the
            /// duration, unit and EKushing dialog rules are the same.
            /// </summary>
            public IdfModel(CurveKind t, bool IsAreaCorrec, double area, Serie serie24, double a, Modalidad m, UnidadesIDTR unid, int decimales, double tinical, double hmax)
            {
                this.tinical = tinical;
                Serie24 = serie24;
                this.decimales = decimales;
                Codigo = Serie24.estacion.Codigo;
                SerieName = Serie24.estacion.Name;
                ReturnPeriods = Serie24.Fechas;
                indexTr2 = Estadistica.GetIndex(ReturnPeriods.ToArray(), 2);
                indexTr10 = Estadistica.GetIndex(ReturnPeriods.ToArray(), 10);
                indexTr100 = Estadistica.GetIndex(ReturnPeriods.ToArray(), 100);
                ValoresIDT = new List<double>[ReturnPeriods.Length];
                ParametrosIDTR = new List<double>();
                Typo = t;
                IsAreaCorrecc = IsAreaCorrec;
                Area = area;
                double C = 1;
                TablaIDT = new DataTable();
                DataTable Tabla = new DataTable();
                unidades = unid;
                Tabla.Columns.Add(TextLookup.Lookup("Vų"), typeof(double));
                Parametros = new DataTable();
                TiemposI = new List<double>();
                modalidad = m;
                if (Typo == CurveKind.Potencial)
                {
                    int i = 0;

                    double p24 = 0;
                    double p1 = 0;

                    Parametros.Columns.Add(TextLookup.Lookup(""), typeof(double));
                    Parametros.Columns.Add(TextLookup.Lookup("`"), typeof(double));
                    Parametros.Columns.Add(TextLookup.Lookup("c"), typeof(double));
                    PotencialMod = new List<AjustePotencial>();
                    for (i = 0; i < ReturnPeriods.Length; i++)
                    {
                        ValoresIDT[i] = new List<double>();
                        double tr = ReturnPeriods[i];
                        Tabla.Rows.Add(tr);
                        p24 = Serie24.Datos[i];
                        // The second point is a times the 24-hour value, so with a = 0.4 and p24 =
                        // 100 the points are (24, 4.17) and (1, 40).
                        p1 = a * Serie24.Datos[i];
                        List<PointF> Vectores = new List<PointF>();
                        Vectores.Add(new PointF(24, (float)(p24 / 24)));
                        Vectores.Add(new PointF(1, (float)(p1 / 1)));
                        PowerModel = new AjustePotencial(Vectores.ToArray());
                        PotencialMod.Add(PowerModel);
                        Parametros.Rows.Add(Math.Round(tr, decimales), Math.Round(PowerModel.a, decimales), Math.Round(PowerModel.b, decimales));
                        this.ParametrosIDTR.Add(PowerModel.a);
                        this.ParametrosIDTR.Add(PowerModel.b);
                        double ti = tinical;
                        double value = 0;
                        if (i == 0)
                        {
                            while (ti <= hmax)
                            {
                                TiemposI.Add(ti);
                                Tabla.Columns.Add(ti.ToString());
                                ti = NextX(ti);
                            }
                        }
                        ti = TiemposI[0];
                        int index = 1;
                        while (ti <= hmax)
                        {
                            if (IsAreaCorrecc)
                            {
                                C = 1 - 0.3549 * Math.Pow((ti / 60), -0.42723) * (1 - Math.Exp(-0.005794 * Area));
                            }
                            else
                            {
                                C = 1;
                            }
                            value = C * PowerModel.GetValue(ti/60);
                            if (modalidad == Modalidad.PartialDuration)
                            {
                                value = value * (ti / 60);
                            }
                            else if (unidades == UnidadesIDTR.mmMin)
                            {
                                value = value / 60;
                            }
                            Tabla.Rows[i][index] = Math.Round(value, decimales);
                            ti = NextX(ti);
                            ValoresIDT[i].Add(value);
                            index++;
                        }
                    }
                }
                else if (Typo == CurveKind.Bell)
                {
                    double p1;
                    // Bell's single input is a times the serie24 value at the position located for
                    // return period 2.
                    p1 = a * Serie24.Datos[indexTr2];
                    Parametros.Columns.Add(TextLookup.Lookup(""), typeof(double));
                    bell = new Bell(p1);
                    Parametros.Rows.Add(bell.P602);
                    for (int i = 0; i < ReturnPeriods.Length; i++)
                    {
                        ValoresIDT[i] = new List<double>();
                        double Tr = ReturnPeriods[i];
                        Tabla.Rows.Add(Tr);

                        double ti = tinical;
                        double value = 0;
                        if (i == 0)
                        {
                            while (ti <= hmax)
                            {
                                TiemposI.Add(ti);
                                Tabla.Columns.Add(ti.ToString());
                                ti = NextX(ti);
                            }
                        }
                        ti = TiemposI[0];
                        int index = 1;
                        while (ti <= hmax)
                        {
                            if (IsAreaCorrecc)
                            {
                                C = 1 - 0.3549 * Math.Pow((ti / 60), -0.42723) * (1 - Math.Exp(-0.005794 * Area));
                            }
                            else
                            {
                                C = 1;
                            }
                            value = C * (bell.GetValue(Tr, ti) / ti) * 60;
                            if (modalidad == Modalidad.PartialDuration)
                            {
                                value = value * (ti / 60);
                            }
                            else if (unidades == UnidadesIDTR.mmMin)
                            {
                                value = value / 60;
                            }
                            Tabla.Rows[i][index] = Math.Round(value, decimales);
                            ti = NextX(ti);
                            ValoresIDT[i].Add(value);
                            index++;
                        }
                    }
                }
                else if (Typo == CurveKind.Cheng)
                {
                    double Pmax;
                    double p1024 = Serie24.Datos[indexTr10];
                    double p100 = Serie24.Datos[indexTr100];
                    List<PointF> dp24p1;
                    dp24p1 = new List<PointF>();
                    // Calibration starts from a times the serie24 value at return period 10 and
                    // adjusts Pmax with the same residual loop as in the first constructor.
                    Pmax = a * Serie24.Datos[indexTr10];
                    Cheng = new Cheng(Pmax, p1024, p100);
                    double Pmin = p1024 - 24 * 60 * Cheng.GetValue(10, 24 * 60);
                    while (Math.Abs(Pmin) > 0.0009f)
                    {
                        Pmax = Pmax + Pmin / 200;
                        Cheng = new Cheng(Pmax, p1024, p100);
                        Pmin = p1024 - 24 * 60 * Cheng.GetValue(10, 24 * 60);
                    }
                    Parametros.Columns.Add(TextLookup.Lookup("`"), typeof(double));
                    this.Parametros.Columns.Add(TextLookup.Lookup("c"), typeof(double));
                    this.Parametros.Columns.Add(TextLookup.Lookup("b"), typeof(double));
                    this.Parametros.Columns.Add(TextLookup.Lookup("S"), typeof(double));
                    this.Parametros.Columns.Add(TextLookup.Lookup("G"), typeof(double));
                    this.Parametros.Columns.Add(TextLookup.Lookup("UĵȮ̳б"),typeof(double));
                    this.Parametros.Rows.Add(Cheng.a, Cheng.b, Cheng.c, Pmax / p1024, p100 / p1024, Pmax);
                    ParametrosIDTR.Add(Cheng.a);
                    ParametrosIDTR.Add(Cheng.b);
                    ParametrosIDTR.Add(Cheng.c);
                    for (int i = 0; i < ReturnPeriods.Length; i++)
                    {
                        ValoresIDT[i] = new List<double>();
                        double Tr = ReturnPeriods[i];
                        Tabla.Rows.Add(Tr);

                        double p24 = Serie24.Datos[i];
                        double p1 = a * Serie24.Datos[i];
                        double ti = tinical;


                        double value = 0;
                        if (i == 0)
                        {
                            while (ti <= hmax)
                            {
                                TiemposI.Add(ti);
                                Tabla.Columns.Add(ti.ToString());
                                ti = NextX(ti);
                            }
                        }
                        ti = TiemposI[0];
                        int index = 1;
                        while (ti <= hmax)
                        {
                            if (IsAreaCorrecc)
                            {
                                C = 1 - 0.3549 * Math.Pow((ti / 60), -0.42723) * (1 - Math.Exp(-0.005794 * Area));
                            }
                            else
                            {
                                C = 1;
                            }
                            value = C * Cheng.GetValue(Tr, ti) * 60;
                            if (modalidad == Modalidad.PartialDuration)
                            {
                                value = value * (ti / 60);
                            }
                            else if (unidades == UnidadesIDTR.mmMin)
                            {
                                value = value / 60;
                            }
                            Tabla.Rows[i][index] = Math.Round(value, decimales);
                            ti = NextX(ti);
                            ValoresIDT[i].Add(value);
                            index++;
                        }

                    }
                }
                else if (Typo == CurveKind.cheng_NC)
                {
                    double Pmax;
                    double p1024 = Serie24.Datos[indexTr10];
                    double p100 = Serie24.Datos[indexTr100];
                    List<PointF> dp24p1;
                    dp24p1 = new List<PointF>();
                    // Without calibration Pmax stays a × p1024, so the Pmax / p1024 column equals
                    // a.
                    Pmax = a * Serie24.Datos[indexTr10];
                    Cheng = new Cheng(Pmax, p1024, p100);
                    double Pmin = p1024 - 24 * 60 * Cheng.GetValue(10, 24 * 60);
                    Parametros.Columns.Add(TextLookup.Lookup("`"), typeof(double));
                    this.Parametros.Columns.Add(TextLookup.Lookup("c"), typeof(double));
                    this.Parametros.Columns.Add(TextLookup.Lookup("b"), typeof(double));
                    this.Parametros.Columns.Add(TextLookup.Lookup("S"), typeof(double));
                    this.Parametros.Columns.Add(TextLookup.Lookup("G"), typeof(double));
                    this.Parametros.Columns.Add(TextLookup.Lookup("UĵȮ̳б"),typeof(double));
                    this.Parametros.Rows.Add(Cheng.a, Cheng.b, Cheng.c, Pmax / p1024, p100 / p1024, Pmax);
                    ParametrosIDTR.Add(Cheng.a);
                    ParametrosIDTR.Add(Cheng.b);
                    ParametrosIDTR.Add(Cheng.c);
                    for (int i = 0; i < ReturnPeriods.Length; i++)
                    {
                        ValoresIDT[i] = new List<double>();
                        double Tr = ReturnPeriods[i];
                        Tabla.Rows.Add(Tr);

                        double p24 = Serie24.Datos[i];
                        double p1 = a * Serie24.Datos[i];
                        double ti = tinical;
                        double value = 0;
                        if (i == 0)
                        {
                            while (ti <= hmax)
                            {
                                TiemposI.Add(ti);
                                Tabla.Columns.Add(ti.ToString());
                                ti = NextX(ti);
                            }
                        }
                        ti = TiemposI[0];
                        int index = 1;
                        while (ti <= hmax)
                        {
                            if (IsAreaCorrecc)
                            {
                                C = 1 - 0.3549 * Math.Pow((ti / 60), -0.42723) * (1 - Math.Exp(-0.005794 * Area));
                            }
                            else
                            {
                                C = 1;
                            }
                            value = C * Cheng.GetValue(Tr, ti) * 60;
                            if (modalidad == Modalidad.PartialDuration)
                            {
                                value = value * (ti / 60);
                            }
                            else if (unidades == UnidadesIDTR.mmMin)
                            {
                                value = value / 60;
                            }
                            Tabla.Rows[i][index] = Math.Round(value, decimales);
                            ti = NextX(ti);
                            ValoresIDT[i].Add(value);
                            index++;
                        }
                    }
                }
                else if (Typo == CurveKind.EKushing)
                {
                    // Same dialog and rules as the first constructor's EKushing branch; a does not
                    // enter this branch.
                    EKParmForm f = new EKParmForm();
                    f.ShowDialog();
                    if (f.DialogResult == System.Windows.Forms.DialogResult.OK)
                    {
                        Parametros=new DataTable();
                        Parametros.Columns.Add(TextLookup.Lookup(""), typeof(double));
                        Parametros.Columns.Add(TextLookup.Lookup("J"), typeof(double));
                        Parametros.Columns.Add(TextLookup.Lookup("Gű"), typeof(double));
                        double ep = f.DischargeCoefficient;
                        int i = 0;
                        ModelosEK = new List<ModeloEK>();
                        for (i = 0; i < ReturnPeriods.Length; i++)
                        {
                            ValoresIDT[i] = new List<double>();
                            double p24 = Serie24.Datos[i];
                            KushingModel = new ModeloEK(p24, ep);
                            ModelosEK.Add(KushingModel);
                            Parametros.Rows.Add(p24,ModelosEK[ModelosEK.Count-1].K,ep);
                            double Tr = ReturnPeriods[i];
                            Tabla.Rows.Add(Tr);

                            List<PointF> dp24p1 = new List<PointF>();
                            double ti = tinical;
                            double value = 0;
                            if (i == 0)
                            {
                                while (ti <= hmax)
                                {
                                    TiemposI.Add(ti);
                                    Tabla.Columns.Add(ti.ToString());
                                    ti = NextX(ti);
                                }
                            }
                            ti = TiemposI[0];
                            int index = 1;
                            while (ti <= hmax)
                            {
                                if (IsAreaCorrecc)
                                {
                                    C = 1 - 0.3549 * Math.Pow(ti / 60,-0.42723) * (1 - Math.Exp(-0.005794 * Area));
                                }
                                else
                                {
                                    C = 1;
                                }
                                value = C * (KushingModel.GetValue(ti) / ti) * 60;
                                if (modalidad == Modalidad.PartialDuration)
                                {
                                    value = value * (ti / 60);
                                }
                                else if (unidades == UnidadesIDTR.mmMin)
                                {
                                    value = value / 60;
                                }
                                Tabla.Rows[i][index] = Math.Round(value, decimales);
                                ValoresIDT[i].Add(value);
                                ti = NextX(ti);
                                index++;
                            }

                        }
                    }
                }
                // Same minutes-to-hours conversion and header renaming as in the first
                // constructor.
                if (unidades == UnidadesIDTR.MillimetresPerHour)
                {
                    for (int i = 0; i < TiemposI.Count; i++)
                    {
                        TiemposI[i] = TiemposI[i] / 60;
                        Tabla.Columns[i+1].ColumnName =Math.Round(TiemposI[i],2).ToString();
                    }
                }

                this.TablaIDT = Tabla;
            }
            /// <summary>
            /// Returns the next duration in minutes: +1 below 5, +5 below 30, +15 below 60, a jump
            /// to 120 below 120, and +60 from 120 on. From 50 it gives 65, then 120. Each step
            /// returns a larger value, so the generating loops end for any finite hmax.
            /// </summary>
            public double NextX(double item)
            {
                if (item < 5)
                {
                    item = item + 1;
                }
                else
                {
                    if (item < 30)
                    {
                        double temp = item;
                        item = temp + 5;
                    }
                    else
                    {
                        if (item < 60)
                        {
                            item = item + 15;
                        }
                        else
                        {
                            if (item < 120)
                            {
                                item = 120;
                            }
                            else
                            {
                                item = item + 60;
                            }
                        }
                    }
                }
                return item;
            }
            public double GetIntensidad(int index, double ti, UnidadesIDTR unidades)
            {
                double value = 0;
                return value;
            }
            /// <summary>
            /// Re-evaluates the stored model for ReturnPeriods[index] at duration ti in minutes,
            /// with the same area factor and modality rules as the tables, and returns the
            /// unrounded value. Any exception, such as an index outside ReturnPeriods or a model
            /// list left null, makes it return 0.
            /// </summary>
            public double GetDato(int index, double ti, UnidadesIDTR unidades, Modalidad modalidad)
            { 
            try
                {
                // tr is read first, so an index outside ReturnPeriods throws here and lands in the
                // catch.
                double tr = ReturnPeriods[index];
                double value = 0;
                double C = 1;
                if (Typo == CurveKind.Potencial)
                {
                    // Side effect: the PowerModel field now refers to this return period's model.
                    PowerModel = PotencialMod[index];
                    if (IsAreaCorrecc)
                    {
                        C = 1 - 0.3549 * Math.Pow(ti / 60, -0.42723) * (1 - Math.Exp(-0.005794 * Area));
                    }
                    else
                    {
                        C = 1;
                    }
                    value = C * PowerModel.GetValue(ti / 60);
                    // This branch reads the unidades argument. The Bell, Cheng and EKushing
                    // branches below read the instance's unidades field instead, while every
                    // branch reads the modalidad argument.
                    if (modalidad == Modalidad.PartialDuration)
                    {
                        value = value * (ti / 60);
                    }
                    else if (unidades == UnidadesIDTR.mmMin)
                    {
                        value = value / 60;
                    }
                }
                else if (Typo == CurveKind.Bell)
                {
                    if (IsAreaCorrecc)
                    {
                        C = 1 - 0.3549 * Math.Pow(ti / 60, -0.42723) * (1 - Math.Exp(-0.005794 * Area));
                    }
                    else
                    {
                        C = 1;
                    }
                    // Bell and the Cheng kinds use their single shared model, with tr taken from
                    // ReturnPeriods.
                    value = C * (bell.GetValue(tr, ti) / ti) * 60;
                    
                    if (modalidad == Modalidad.PartialDuration)
                    {
                        value = value * (ti / 60);
                    }
                    else if (this.unidades == UnidadesIDTR.mmMin)
                    {
                        value = value / 60;
                    }
                }
                // These are plain if statements rather than else if, but Typo holds one value, so
                // at most one branch sets value.
                if (Typo == CurveKind.cheng_NC)
                {
                    if (IsAreaCorrecc)
                    {
                        C = 1 - 0.3549 * Math.Pow(ti / 60, -0.42723) * (1 - Math.Exp(-0.005794 * Area));
                    }
                    else
                    {
                        C = 1;
                    }
                    value = C * Cheng.GetValue(tr, ti) * 60;
                    if (modalidad == Modalidad.PartialDuration)
                    {
                        value = value * (ti / 60);
                    }
                    else if (this.unidades == UnidadesIDTR.mmMin)
                    {
                        value = value / 60;
                    }
                }
                if (Typo == CurveKind.Cheng)
                {
                    if (IsAreaCorrecc)
                    {
                        C = 1 - 0.3549 * Math.Pow(ti / 60, -0.42723) * (1 - Math.Exp(-0.005794 * Area));
                    }
                    else
                    {
                        C = 1;
                    }
                    value = C * Cheng.GetValue(tr, ti) * 60;
                    if (modalidad == Modalidad.PartialDuration)
                    {
                        value = value * (ti / 60);
                    }
                    else if (this.unidades == UnidadesIDTR.mmMin)
                    {
                        value = value / 60;
                    }
                }
                if (Typo == CurveKind.EKushing)
                {
                    if (IsAreaCorrecc)
                    {
                        C = 1 - 0.3549 * Math.Pow(ti / 60, -0.42723) * (1 - Math.Exp(-0.005794 * Area));
                    }
                    else
                    {
                        C = 1;
                    }
                    // EKushing reads ModelosEK by index rather than the KushingModel field.
                    value = C * (ModelosEK[index].GetValue(ti) / ti) * 60;
                    if (modalidad == Modalidad.PartialDuration)
                    {
                        value = value * (ti / 60);
                    }
                    else if (this.unidades == UnidadesIDTR.mmMin)
                    {
                        value = value / 60;
                    }
                }

                return value; }
            catch
            { return 0; }

            }
            /// <summary>
            /// Same as GetDato, except the return period is given by value. Estadistica.GetIndex
            /// maps Tr to a position, and tr is then read back from ReturnPeriods at that position.
            /// It shares GetDato's reassignment of PowerModel, its mix of argument and field units,
            /// and its 0 on any exception.
            /// </summary>
            public double GetDatoII(int Tr, double ti, UnidadesIDTR unidades, Modalidad modalidad)
            {
               
                    try
                    {
                        // The index found here selects both tr and, for Potencial and EKushing,
                        // the per-return-period model.
                        int index = Estadistica.GetIndex(ReturnPeriods.ToArray(), Tr);
                        double tr = ReturnPeriods[index];
                        double value = 0;
                        double C = 1;
                        if (Typo == CurveKind.Potencial)
                        {
                            PowerModel = PotencialMod[index];
                            if (IsAreaCorrecc)
                            {
                                C = 1 - 0.3549 * Math.Pow(ti / 60, -0.42723) * (1 - Math.Exp(-0.005794 * Area));
                            }
                            else
                            {
                                C = 1;
                            }
                            value = C * PowerModel.GetValue(ti / 60);
                            if (modalidad == Modalidad.PartialDuration)
                            {
                                value = value * (ti / 60);
                            }
                            else if (unidades == UnidadesIDTR.mmMin)
                            {
                                value = value / 60;
                            }
                        }
                        else if (Typo == CurveKind.Bell)
                        {
                            if (IsAreaCorrecc)
                            {
                                C = 1 - 0.3549 * Math.Pow(ti / 60, -0.42723) * (1 - Math.Exp(-0.005794 * Area));
                            }
                            else
                            {
                                C = 1;
                            }
                            value = C * (bell.GetValue(tr, ti) / ti) * 60;
                            if (modalidad == Modalidad.PartialDuration)
                            {
                                value = value * (ti / 60);
                            }
                            else if (this.unidades == UnidadesIDTR.mmMin)
                            {
                                value = value / 60;
                            }
                        }
                        if (Typo == CurveKind.cheng_NC)
                        {
                            if (IsAreaCorrecc)
                            {
                                C = 1 - 0.3549 * Math.Pow(ti / 60, -0.42723) * (1 - Math.Exp(-0.005794 * Area));
                            }
                            else
                            {
                                C = 1;
                            }
                            value = C * Cheng.GetValue(tr, ti) * 60;
                            if (modalidad == Modalidad.PartialDuration)
                            {
                                value = value * (ti / 60);
                            }
                            else if (this.unidades == UnidadesIDTR.mmMin)
                            {
                                value = value / 60;
                            }
                        }
                        if (Typo == CurveKind.Cheng)
                        {
                            if (IsAreaCorrecc)
                            {
                                C = 1 - 0.3549 * Math.Pow(ti / 60, -0.42723) * (1 - Math.Exp(-0.005794 * Area));
                            }
                            else
                            {
                                C = 1;
                            }
                            value = C * Cheng.GetValue(tr, ti) * 60;
                            if (modalidad == Modalidad.PartialDuration)
                            {
                                value = value * (ti / 60);
                            }
                            else if (this.unidades == UnidadesIDTR.mmMin)
                            {
                                value = value / 60;
                            }
                        }
                        if (Typo == CurveKind.EKushing)
                        {
                            if (IsAreaCorrecc)
                            {
                                C = 1 - 0.3549 * Math.Pow(ti / 60, -0.42723) * (1 - Math.Exp(-0.005794 * Area));
                            }
                            else
                            {
                                C = 1;
                            }
                            value = C * (ModelosEK[index].GetValue(ti) / ti) * 60;
                            if (modalidad == Modalidad.PartialDuration)
                            {
                                value = value * (ti / 60);
                            }
                            else if (this.unidades == UnidadesIDTR.mmMin)
                            {
                                value = value / 60;
                            }
                        }
                        return value;
                    }
                    catch
                    { return 0; }
            }
        }
}
