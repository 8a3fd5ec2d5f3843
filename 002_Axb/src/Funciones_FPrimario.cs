using System.Threading;
using System.Windows.Forms;

namespace Ax_b
{
    public partial class Principal
    {
        public partial class Funciones_FPrimario
        {
            /// <summary>
            /// Avanza la barra de progreso mientras CorreProgess siga activo.
            /// </summary>
            public void Waith()
            {
                Formulario.Invoke(new MethodInvoker(StartProc));

                while (CorreProgess)
                {
                    Formulario.Invoke(new MethodInvoker(SetBaseValueProgBar));
                    if (!CorreProgess) { CorrelateEnd(); return; }

                    Thread.Sleep(500);
                    Formulario.Invoke(new MethodInvoker(SetFirstValueProgBar));
                    if (!CorreProgess) { CorrelateEnd(); return; }

                    Thread.Sleep(300);
                    Formulario.Invoke(new MethodInvoker(SetSecondValueProgBar));
                    if (!CorreProgess) { CorrelateEnd(); return; }

                    Thread.Sleep(300);
                    Formulario.Invoke(new MethodInvoker(SetTerceFirstValueProgBar));
                    if (!CorreProgess) { CorrelateEnd(); return; }

                    Thread.Sleep(300);
                    Formulario.Invoke(new MethodInvoker(SetTermValueProgBar));
                    if (!CorreProgess) { CorrelateEnd(); return; }

                    Thread.Sleep(700);
                }

                Formulario.Invoke(new MethodInvoker(SetClasValueProgBar));
                Formulario.Invoke(new MethodInvoker(ResetsProgressBar));
            }
        }
    }
}
