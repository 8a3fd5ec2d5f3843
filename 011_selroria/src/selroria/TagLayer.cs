using ShapeRW;
using System.Drawing;

namespace selroria
{
    /// <summary>
    /// Plotted Feature
    /// </summary>
    public class TagLayer
    {
        /// <summary>
        /// texto mostrado
        /// </summary>
        public string Text;
        /// <summary>
        /// Ubicación del punto limpio
        /// </summary>
        public PointF Location;
        /// <summary>
        /// Tamaño de letra 
        /// </summary>
        public int Size;
        /// <summary>
        /// Fuente del punto
        /// </summary>
        public Font font;
        /// <summary>
        /// Alineación del texto del punto limpio
        /// </summary>
        public TagAling Aling;
        /// <summary>
        /// Color del texto
        /// </summary>
        public SolidBrush brush;

        public TagLayer(string text, PointF loc,string font, int size, Color color, TagAling aling)
        {
            Text = text;
            Location = loc;
            Size = size;
            Aling = aling;
            this.font = new Font(font, size,FontStyle.Regular);
            this.brush = new SolidBrush(color);
        }
    }
}
