/*
 * Represents a flood hydrograph as parallel lists of times and discharges. The lists are either
 * taken as given or built by superposing one unit hydrograph per hietogram interval and sampling
 * the sum at a fixed step. Each constructor that takes data records the peak discharge and its
 * time, then calls GeneraVols, which fills VolumenesF with one trapezoid volume per interval.
 * completa pads the series with zero discharges up to DuracionSimula, and GetGasto reads a
 * discharge at any time by linear interpolation. tiempo and Gasto must stay the same length and
 * order, since every method indexes them together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brisato;
using MathLib;

namespace belvito
{
	/// <summary>
	/// Description of hidrograma.
	/// </summary>
	public class hidrograma
	{
		#region Constructores
		///<summary>
		/// Retora un Hidrograma Vacío
		///</summary>
		public hidrograma()
		{
		}
		///<summary>
		/// Retora un hidrograma con tiempo y curvas especificadas
		///</summary>
		public hidrograma(List<double> T,List<double> G)
		{
			// The lists are kept by reference, so later changes to them by the caller show up
			// here.
			this.tiempo=T;
			this.Gasto=G;
			this.StartTime=tiempo.Min();
			this.EndTime=tiempo.Max();
			this.GastoPico=G.Max();
			// IndexOf finds the first occurrence, so when two points tie for the peak, the earlier
			// time is taken.
			this.TiempoPico=tiempo[Gasto.IndexOf(GastoPico)];
			// The simulation length is twice the last time, which gives completa room to pad
			// zeros.
			this.DuracionSimula=tiempo.Max()*2;
			this.GeneraVols();
			this.Volumen=this.VolumenesF.Sum();
		}
		///<summary>
		/// Constructor del Hidrograma.
		/// </summary>
		public hidrograma(HidrogramaUnitario.TipoHid H,int N_UnHidr,hietograma Hiet,
		                  double A,double n,double Tcon,
		                  double Perdiad,double intervalo,double duracion)
		{
			// Returning here leaves tiempo, Gasto and VolumenesF null.
			if(Hiet==null)
			{
				MessageBox.Show("No se ha asignado ningún Hietograma");
				return;
			}
			this.LaminasEfectivas=new List<double>();
			this.tipo=H;
			this.CurveNumber=n;
			this.area=A;
			this.ConcentrationTime=Tcon;
			// This is the SCS initial abstraction 0.2·S, with S=25400/CN−254 in mm; for CN=80 it
			// gives 63.5−50.8=12.7. A CurveNumber of 0 yields infinity.
			this.Pmin=5080/this.CurveNumber-50.8;
			this.PerdidaReal=Perdiad;
			this.HietogramaE=Hiet;
			this.DuracionSimula=duracion;
			this.HidrogramasUnitarios=new List<HidrogramaUnitario>();
			double f=0;
			double Pacum=0;
			double dur_anterior=0;
			// The hietogram durations are cumulative, so P becomes the length of interval i. For
			// example, durations 0.5 and 1.5 give P values of 0.5 and 1.0.
			for(int i=0;i<HietogramaE.duraciones.Count;i++)
			{
				// Each new unit hydrograph receives the cumulative runoff of the previous one, so
				// they must be built in interval order.
				if(i>0)
					f=HidrogramasUnitarios[i-1].escurrim_acumul;
				#region Calculo la duración entre 2 intervalos
				double P=0;
				double hei_i=HietogramaE.duraciones[i];
				if(i>0)
				{
					double hei_ii=HietogramaE.duraciones[i-1];
					P=hei_i-hei_ii;
				}
				else
				{
					P=hei_i;
				}
				#endregion
				// Pacum is the cumulative rainfall depth up to and including interval i.
				Pacum+=HietogramaE.laminas[i];
				if(tipo!=HidrogramaUnitario.TipoHid.Racional)
				{
					HidrogramasUnitarios.Add(new HidrogramaUnitario(H,N_UnHidr,Pacum,
					                                                HietogramaE.laminas[i],this.Pmin,f,PerdidaReal*P,P*1,
					                                                dur_anterior,A,ConcentrationTime));
					// Collects the excess rain of each unit hydrograph just built.
					LaminasEfectivas.Add(HidrogramasUnitarios[HidrogramasUnitarios.Count-1].ExcessRain);
				}
				else
				{
					// In the rational case, the CurveNumber argument serves as the runoff
					// coefficient, and LaminaRacional ends up holding the depth of the last
					// interval.
					RunoffCoefficient=CurveNumber;
					LaminaRacional=HietogramaE.laminas[i];
					HidrogramasUnitarios.Add(new HidrogramaUnitario(RunoffCoefficient,ConcentrationTime,PerdidaReal,HietogramaE.laminas[i],A));
				}
				// dur_anterior is the start time of the next interval, which is passed to its unit
				// hydrograph.
				dur_anterior+=P;
			}
			#region Calculo de la Suma de los Hidrogramas Triangulares para obtener el HidrogramaE de Respuesta
			{
				double TiempoActual=0;
				double k;
				this.tiempo=new List<double>();
				this.Gasto=new List<double>();
				// The tolerance keeps the final sample. With duracion 1 and intervalo 0.25, time
				// reaches exactly 1.0, and 1.0<1.000001 includes it where 1.0<1.0 would not. An
				// intervalo of zero or less never ends the loop.
				while(TiempoActual<DuracionSimula*1.000001)
				{
					k=0;
					foreach(HidrogramaUnitario Hunit in HidrogramasUnitarios)
					{
						k+=Hunit.GetVal(TiempoActual);
					}
					tiempo.Add(TiempoActual);
					this.Gasto.Add(k);
					TiempoActual+=intervalo;
				}
			}
			#endregion
			// The peak time is taken from the index that GetIndex returns for the maximum
			// discharge.
			int tmp=MathLib.Estadistica.GetIndex(Gasto.ToArray(),this.Gasto.Max());
			this.GastoPico=Gasto[tmp];
			this.TiempoPico=this.tiempo[tmp];
			GeneraVols();
			this.Volumen=this.VolumenesF.Sum();
			
		}
		/// <summary>
		/// Same as the previous constructor except that L_Rio goes to each non-rational unit
		/// hydrograph and the summation depends on tipo.
		/// </summary>
		public hidrograma(HidrogramaUnitario.TipoHid H,int N_UnHidr,hietograma Hiet,
		                  double A,double n,double Tcon,
		                  double Perdiad,double intervalo,double duracion,double L_Rio)
		{
			if(Hiet==null)
			{
				MessageBox.Show("No se ha asignado ningún Hietograma");
				return;
			}
			this.LaminasEfectivas=new List<double>();
			this.tipo=H;
			this.CurveNumber=n;
			this.area=A;
			this.ConcentrationTime=Tcon;
			this.Pmin=5080/this.CurveNumber-50.8;
			this.PerdidaReal=Perdiad;
			this.HietogramaE=Hiet;
			this.DuracionSimula=duracion;
			this.HidrogramasUnitarios=new List<HidrogramaUnitario>();
			double f=0;
			double Pacum=0;
			double dur_anterior=0;
			for(int i=0;i<HietogramaE.duraciones.Count;i++)
			{
				if(i>0)
					f=HidrogramasUnitarios[i-1].escurrim_acumul;
				#region Calculo la duración entre 2 intervalos
				double P=0;
				double hei_i=HietogramaE.duraciones[i];
				if(i>0)
				{
					double hei_ii=HietogramaE.duraciones[i-1];
					P=hei_i-hei_ii;
				}
				else
				{
					P=hei_i;
				}
				#endregion
				Pacum+=HietogramaE.laminas[i];
				if(tipo!=HidrogramaUnitario.TipoHid.Racional)
				{
					HidrogramasUnitarios.Add(new HidrogramaUnitario(H,N_UnHidr                      ,Pacum,
					                                                HietogramaE.laminas[i]          ,this.Pmin                 ,
					                                                f                               ,PerdidaReal*P             ,
					                                                P*1                             ,dur_anterior              ,A,
					                                                ConcentrationTime,L_Rio));
					LaminasEfectivas.Add(HidrogramasUnitarios[HidrogramasUnitarios.Count-1].ExcessRain);
				}
				else
				{
					RunoffCoefficient=CurveNumber;
					LaminaRacional=HietogramaE.laminas[i];
					HidrogramasUnitarios.Add(new HidrogramaUnitario(RunoffCoefficient,ConcentrationTime,PerdidaReal,HietogramaE.laminas[i],A));
				}
				dur_anterior+=P;
			}
			#region Calculo de la Suma de los Hidrogramas Triangulares para obtener el HidrogramaE de Respuesta
			this.tiempo=new List<double>();
			this.Gasto=new List<double>();
			// HUT and HU_SCS are summed identically. If tipo is none of the three handled types,
			// the lists stay empty and Gasto.Max() throws InvalidOperationException.
			if(tipo==HidrogramaUnitario.TipoHid.HUT)
			{
				double TiempoActual=0;
				double k;
				while(TiempoActual<DuracionSimula*1.000001)
				{
					k=0;
					foreach(HidrogramaUnitario Hunit in HidrogramasUnitarios)
					{
						k+=Hunit.GetVal(TiempoActual);
					}
					tiempo.Add(TiempoActual);
					this.Gasto.Add(k);
					TiempoActual+=intervalo;
				}
			}
			if(tipo==HidrogramaUnitario.TipoHid.HU_SCS)
			{
				double TiempoActual=0;
				double k;
				while(TiempoActual<DuracionSimula*1.000001)
				{
					k=0;
					foreach(HidrogramaUnitario Hunit in HidrogramasUnitarios)
					{
						k+=Hunit.GetVal(TiempoActual);
					}
					tiempo.Add(TiempoActual);
					this.Gasto.Add(k);
					TiempoActual+=intervalo;
				}
			}
			// Only the first unit hydrograph is used here. The regular samples are supplemented
			// with exact points at the peak, the end of the plateau and the end, so the corners of
			// the shape are kept.
			if(tipo==HidrogramaUnitario.TipoHid.Racional)
			{
				bool flag1=false;
				bool flag2=false;
				double k;
				HidrogramaUnitario Hunit=HidrogramasUnitarios[0];
				var T_Pico=Hunit.PeakTime;
				for(double ti=0;ti<DuracionSimula*1.000001;ti+=intervalo)
				{
					k=Hunit.GetVal(ti);
					tiempo.Add(ti);
					Gasto.Add(k);
					// This runs once, when the next regular sample would pass the peak time.
					if(ti+intervalo>T_Pico && flag1==false)
					{
						if(ti+intervalo>T_Pico && flag1==false)
						{
							k=Hunit.GetVal(T_Pico);
							// The exact peak point is added only when it falls strictly between
							// two samples.
							if(T_Pico>ti)
							{
								tiempo.Add(T_Pico);
								Gasto.Add(k);
							}
							// Walks through the plateau at constant discharge. Rounding to 3
							// decimals skips a step that would duplicate the peak point.
							if(Hunit.PlateauEndTime>T_Pico)
							{
								while(ti+intervalo<Hunit.PlateauEndTime)
								{
									ti+=intervalo;
									if(Math.Round(ti,3)>Math.Round(T_Pico,3))
									{
										tiempo.Add(ti);
										Gasto.Add(k);
									}
								}
								// Adds the exact end of the plateau when the last step stopped
								// short of it.
								if(Math.Round(ti,3)<Math.Round(Hunit.PlateauEndTime,3))
								{
									tiempo.Add(Hunit.PlateauEndTime);
									Gasto.Add(k);
								}
								// Advances ti one more step only when ti+intervalo lands exactly
								// on PlateauEndTime, so that point is not sampled twice.
								for(;ti+intervalo<=Hunit.PlateauEndTime;ti+=intervalo)
								{
								}
							}
						}
						flag1=true;
					}
					// Once the next sample would pass EndTime, a zero-discharge point is added at
					// EndTime unless a sample already lies there.
					if(ti+intervalo>Hunit.EndTime && flag2==false)
					{
						if(flag2==false)
						{
							if(Math.Round(ti,3)<Math.Round(Hunit.EndTime,3))
							{
								tiempo.Add(Hunit.EndTime);
								Gasto.Add(0);
							}
							flag2=true;
						}
					}
				}
			}
			#endregion
			int tmp=MathLib.Estadistica.GetIndex(Gasto.ToArray(),this.Gasto.Max());
			this.GastoPico=Gasto[tmp];
			this.TiempoPico=this.tiempo[tmp];
			GeneraVols();
			this.Volumen=this.VolumenesF.Sum();
		}
		#endregion
		#region Propiedades:
		public double RunoffCoefficient;
		public double LaminaRacional;
		public double area;
		public double StartTime;
		public double EndTime;
		public double ConcentrationTime;
		public double CurveNumber;
		public hietograma HietogramaE;             //Hietograma
		public hietograma HietogramaEfectivo; //Hietograma Efectivo
		public List<HidrogramaUnitario> HidrogramasUnitarios;
		public double Pmin;
		public double PerdidaReal;
		public HidrogramaUnitario.TipoHid tipo;
		public double DuracionSimula;
		public double Paso;
		public double GastoPico;                   //Gasto del Hidrograma en el tiempo pico
		public double TiempoPico;                  //Tiempo  del Hidrograma en el que sucede el gasto máximo
		public List<double> tiempo;                //Serie de tiempos
		public List<double> Gasto;                 //Serie de gastos [m3/s]
		public List<double> VolumenesF;            //Serie de volumenes
		public double Volumen;                     //Volumen total del hidrograma
		public string Name;                        //Nombre o identificador del Hidrograma
		public List<double> LaminasEfectivas;      //Precipitaciones Efectivas (suma)
		#endregion
		#region Metodos
		///<summary>
		///Metodo que genera los volumenes de areas acumuladas de un hidrograma
		///</summary>
		public void GeneraVols()
		{
			// The copy of the lists means tiempo and Gasto are only read. Gasto must be at least
			// as long as tiempo.
			List<double> Tiempos=new List<double>();
			List<double> Gastos=new List<double>();
			this.VolumenesF=new List<double>();
			List<double> Gasto_diferencial=new List<double>();
			#region añado los puntos , para cada incremento de tiempo
			for(int i=0;i<tiempo.Count;i++)
			{
				Tiempos.Add(tiempo[i]);
				Gastos.Add(Gasto[i]);
			}
			#endregion
			#region Calculo del gasto acumulado de escurrimiento y gasto incremental
			VolumenesF.Add(0);
			Gasto_diferencial.Add(0);
			for(int i=1;i<Tiempos.Count;i++)
			{
				Gasto_diferencial.Add(Tiempos[i]-Tiempos[i-1]);
				// Each entry is the trapezoid volume of one interval, not a running total. The
				// factor 3600 treats time steps as hours, giving cubic metres from m3/s; times 0
				// and 0.5 with discharges 0 and 10 give 3600·0.5·5=9000.
				VolumenesF.Add(3600*(Tiempos[i]-Tiempos[i-1])*((Gastos[i]+Gastos[i-1])/2));
			}
			this.Volumen=this.VolumenesF.Sum();
			#endregion
		}
		///<summary>
		/// Metodo que completa una curva de avenida (para evitar tener que especificarlo al momento
		/// de capturarla
		///</summary>
		public void completa(double ti_Step)
		{
			// A zero DuracionSimula means nothing to pad.
			if(DuracionSimula==0)return;
			double TiempoG=tiempo.Max();
			// Appends zero discharges at ti_Step until the last time reaches DuracionSimula. With
			// a last time of 4, a duration of 5 and a step of 0.5, it adds 4.5 and 5.0. VolumenesF
			// and Volumen are left unchanged, and a ti_Step of zero or less never ends the loop.
			while(TiempoG<DuracionSimula)
			{
				tiempo.Add(TiempoG+ti_Step);
				Gasto.Add(0);
				TiempoG+=ti_Step;
			}
		}
		public double GetGasto(double t)
		{
			// This local shadows the field, which is why the list is read as this.Gasto.
			double Gasto=0;
			int tmp=0;
			// Times outside the series give zero discharge.
			if(t>tiempo.Max())
				Gasto=0;
			else
				if(t<tiempo.Min())
				Gasto=0;
			else
			{
				// An exact time match returns the stored value without interpolating.
				tmp=tiempo.IndexOf(t);
				if(tmp>=0)
				{
					Gasto=this.Gasto[tmp];
				}
				else
				{
					tmp=MathLib.Estadistica.GetIndexMax(tiempo.ToArray(),t);
					// An index of 0 has no point before it, so the result is 0.
					if(tmp==0)
					{
						Gasto=0;
					}
					else
					{
						var dif=tiempo[tmp]-tiempo[tmp-1];
						// Interpolates between points tmp-1 and tmp. For times 1 and 2 with
						// discharges 10 and 20, t=1.5 gives 10+0.5·10=15.
						Gasto=this.Gasto[tmp-1]+(t-tiempo[tmp-1])*((this.Gasto[tmp]-this.Gasto[tmp-1])/(tiempo[tmp]-tiempo[tmp-1]));
					}
				}
			}
			return Gasto;
		}
		#endregion
	}
}
