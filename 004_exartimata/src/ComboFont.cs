/*
 * Lists installed font families by name in a drop-down and maps the selection back to a
 * FontFamily. Creation fills Fuentes, the items and Indexes in the same order, so one selected
 * index addresses all three. A font passed to SetFuente before then is kept and applied once the
 * lists exist.
 */
namespace exartimata
{
    using System.Windows.Forms;
    using System.Linq;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Text;
    
    public class ComboFont : ComboBox
    {
        public List<FontFamily> Fuentes;
        List<string> Indexes;
        /// <summary>
        /// Font requested before creation, applied and cleared at the end of OnCreateControl.
        /// </summary>
        System.Drawing.Font pendiente;

        public ComboFont()
        {
            Fuentes = new List<System.Drawing.FontFamily>();
        }

        protected override void
        OnCreateControl()
        {
            Indexes = new List<string>();
            base.OnCreateControl();
            Fuentes = new List<System.Drawing.FontFamily>();
            System.Drawing.Text.InstalledFontCollection InstalledFontCollection = new InstalledFontCollection();

            Fuentes = InstalledFontCollection.Families.ToList();
            int C = Fuentes.Count;
            for (int i = 0; i < C; i++)
            {
                var familyName = Fuentes[i].Name;
                Items.Add(familyName);
                Indexes.Add(familyName);
            }
            AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            if (pendiente != null)
            {
                var p = pendiente;
                // Cleared before the call so that a later OnCreateControl does not apply it again.
                pendiente = null;
                SetFuente(p);
            }
        }
        
        public FontFamily GetValue()
        {
            // With no selection, SelectedIndex is -1 and the list indexer throws.
            return Fuentes[this.SelectedIndex];
        }

        public bool SetFuente(System.Drawing.Font Fuentee)
        {
            if (Indexes == null)
            {
                // The list is not filled until the control is created; the font is selected then.
                pendiente = Fuentee;
                return true;
            }
            // Compares Font.Name, the family name, for an exact match; if no name matches, the
            // result is -1 and the message below is shown.
            int index = Indexes.FindIndex(x => x == Fuentee.Name);
            if ((index) >= (0))
            {
                this.SelectedIndex = index;
                return true;
            }
            
            else 
            {
            System.Windows.Forms.MessageBox.Show("Error: No se puede Encontrar la Fuente");
            return false;
            }
        }
    }
}
