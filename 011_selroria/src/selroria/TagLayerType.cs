/*
 * Holds the display style for map labels: size, alignment, brush color and font. It can be built
 * directly or from a byte array, and ToBits writes it back out. The byte form has three 4-byte
 * integers (size, alignment, ARGB color) followed by the font name. When the input is too short or
 * decoding fails, the default style is applied instead.
 */
using ShapeRW;
using lanlemex;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace selroria
{
    public class TagLayerType
    {
        /// <summary>
        /// Label size; the byte constructor also uses it as the font's point size.
        /// </summary>
        public int tamaño;
        public Font font;
        public TagAling Aling;
        public SolidBrush brush;

        /// <summary>
        /// Type of the layer
        /// </summary>
        /// <param name="font">feature font</param>
        /// <param name="size">feature size</param>
        /// <param name="color">feature color</param>
        /// <param name="aling">feature aling</param>
        public TagLayerType(Font font, int size, Color color, TagAling aling)
        {
            tamaño = size;
            Aling = aling;
            this.font = font;
            brush = new SolidBrush(color);
        }

        /// <summary>
        /// Type of layer
        /// </summary>
        /// <param name="bytes">params of the atribut, Size(4),Tagaling(4),Color(4), font (Rest)</param>
        public TagLayerType(byte[] bytes)
        {
            try
            {
                List<byte> Bytes = bytes.ToList();
                // Fewer than 12 bytes cannot hold the three integer fields, so the defaults are
                // used.
                if (Bytes.Count >= 12)
                {
                    var aling_font = BitWorker.ToInt32(Bytes.GetRange(0, 12).ToArray(), orden.BitBit);
                    tamaño = aling_font[0];
                    Aling = (TagAling)aling_font[1];
                    brush = new SolidBrush(Color.FromArgb(aling_font[2]));
                    // Every byte after the first 12 is read as the font name.
                    var name = BitWorker.ToString(Bytes.GetRange(12, Bytes.Count - 12).ToArray());
                    font = new Font(name, (float)tamaño);
                }
                else aplicar_def();
            }
            catch
            {
                // Any exception during decoding, such as one from building the font, falls back to
                // the defaults.
                aplicar_def();
            }
        }
        /// <summary>
        /// Aplica la tipografía por defecto
        /// </summary>
        private void aplicar_def()
        {
            tamaño = 8;
            Aling = TagAling.Aleatorio;
            font = new Font(ac.jd("DŶɪͣѭ"), 8);
            brush = new SolidBrush(Color.Black);
        }
        /// <summary>
        /// Writes size, alignment, color and font name in the same order the byte constructor reads
        /// them.
        /// </summary>
        public byte[] ToBits()
        {
            List<byte> Bites = new List<byte>();
            Bites.AddRange(BitWorker.GetByte(tamaño,orden.BitBit));
            Bites.AddRange(BitWorker.GetByte((int)this.Aling, orden.BitBit));
            Bites.AddRange(BitWorker.GetByte(this.brush.Color.ToArgb(), orden.BitBit));
            Bites.AddRange(BitWorker.GetBytes(this.font.Name));
            return Bites.ToArray();
        }
    }
}
