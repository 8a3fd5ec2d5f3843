using System.Windows.Forms;

namespace selroria
{
    /// <summary>
    /// Window with the attribute table of the map's selected layer.
    /// </summary>
    public class atribform2 : Form
    {
        public MapaF map;
        atribtableAd tabla;

        public atribform2()
        {
            tabla = new atribtableAd();
            tabla.Dock = DockStyle.Fill;
            tabla.ReadOnly = true;
            Controls.Add(tabla);
            Width = 600;
            Height = 400;
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            tabla.Mapa = map;
            tabla.Refresh();
        }
    }
}
