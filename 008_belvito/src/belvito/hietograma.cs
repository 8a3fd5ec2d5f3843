using System;
using System.Collections.Generic;
using System.Linq;

namespace belvito
{
    /// <summary>
    /// Hietograma de diseño: bloques consecutivos, cada uno con su fin (duraciones, h, acumulado
    /// desde el inicio de la tormenta) y su lámina (laminas, mm).
    /// </summary>
    public class hietograma
    {
        /// <summary>
        /// Chicago (= Signo): bloques de duraciones desiguales; Bloques_alternos (= Unico): bloques
        /// iguales; DX: un solo bloque (método racional).
        /// </summary>
        public enum tipo
        {
            Chicago, Bloques_alternos, DX,
            Signo = Chicago, Unico = Bloques_alternos
        }

        public List<double> duraciones;
        public List<double> laminas;

        /// <summary>
        /// Incrementos de lámina incs cuyos bloques terminan en times (h), acomodados en bloques
        /// alternos alrededor del más intenso.
        /// </summary>
        public hietograma(List<double> incs, List<double> times, tipo t)
        {
            List<double> dur = new List<double>();
            for (int i = 0; i < times.Count; i++)
                dur.Add(i > 0 ? times[i] - times[i - 1] : times[0]);
            Alterna(incs, dur);
        }

        /// <summary>
        /// Incrementos de lámina incs en bloques iguales que suman la duración dur (h), acomodados
        /// en bloques alternos.
        /// </summary>
        public hietograma(List<double> incs, double dur, tipo t)
        {
            Alterna(incs, incs.Select(q => dur / incs.Count).ToList());
        }

        /// <summary>
        /// Lámina total P (mm) repartida con la distribución SCS de 24 h del tipo dado, llevada a la
        /// duración dur (h), en bloques de dt (h).
        /// </summary>
        public hietograma(double P, double dur, double dt, SSC.tipo t)
        {
            int n = (int)Math.Round(dur / dt);
            Reparte(P, dur, n, x => SSC.Acumulada(t, 24 * x));
        }

        /// <summary>
        /// Lámina total P (mm) repartida con la curva de Huff del cuartil dado en n bloques iguales
        /// de la duración dur (h).
        /// </summary>
        public hietograma(double P, double dur, double n, Huff.cuartil c)
        {
            Reparte(P, dur, (int)Math.Round(n), x => Huff.Acumulada(c, x));
        }

        /// <summary>
        /// Un solo bloque de duración dur (h) y lámina P (mm).
        /// </summary>
        public hietograma(double dur, double P, tipo t)
        {
            duraciones = new List<double> { dur };
            laminas = new List<double> { P };
        }

        /// <summary>
        /// Bloques alternos: del menos al más intenso, cada bloque entra a la mitad de los ya
        /// puestos, así que el más intenso queda al centro.
        /// </summary>
        void Alterna(List<double> incs, List<double> dur)
        {
            List<int> orden = Enumerable.Range(0, incs.Count).OrderBy(i => incs[i] / dur[i]).ToList();
            List<int> bloques = new List<int>();
            int pos = 0;
            foreach (int i in orden)
            {
                bloques.Insert(pos, i);
                pos = bloques.Count / 2;
            }
            duraciones = new List<double>();
            laminas = new List<double>();
            double fin = 0;
            foreach (int i in bloques)
            {
                fin += dur[i];
                duraciones.Add(fin);
                laminas.Add(incs[i]);
            }
        }

        /// <summary>
        /// n bloques iguales en dur; F da la fracción acumulada de P en la fracción x de la duración.
        /// </summary>
        void Reparte(double P, double dur, int n, Func<double, double> F)
        {
            duraciones = new List<double>();
            laminas = new List<double>();
            double anterior = 0;
            for (int i = 1; i <= n; i++)
            {
                double acumulada = P * F((double)i / n);
                duraciones.Add(dur * i / n);
                laminas.Add(acumulada - anterior);
                anterior = acumulada;
            }
        }

        /// <summary>
        /// Lámina acumulada hasta el tiempo t (h), con intensidad uniforme dentro de cada bloque.
        /// </summary>
        double LaminaAcumulada(double t)
        {
            double suma = 0, inicio = 0;
            for (int i = 0; i < duraciones.Count; i++)
            {
                if (t >= duraciones[i])
                    suma += laminas[i];
                else
                {
                    if (t > inicio)
                        suma += laminas[i] * (t - inicio) / (duraciones[i] - inicio);
                    break;
                }
                inicio = duraciones[i];
            }
            return suma;
        }

        /// <summary>
        /// Vuelve a partir el hietograma en bloques de dt (h), conservando la lámina; el último
        /// bloque termina con la tormenta.
        /// </summary>
        public void divide(double dt)
        {
            double total = duraciones[duraciones.Count - 1];
            List<double> d = new List<double>();
            List<double> l = new List<double>();
            double t0 = 0;
            for (int k = 1; t0 < total * (1 - 1e-9); k++)
            {
                double t1 = Math.Min(k * dt, total);
                if (total - t1 < total * 1e-9) t1 = total;
                d.Add(t1);
                l.Add(LaminaAcumulada(t1) - LaminaAcumulada(t0));
                t0 = t1;
            }
            duraciones = d;
            laminas = l;
        }
    }
}
