/*
 * Provides a drop-down for picking a color. When the control is created it fills its items with an
 * optional starting color, twenty preset colors and a final text entry. Choosing that text entry
 * opens a color dialog seeded with the previously selected color, and a confirmed color is
 * inserted at the top and selected. SetColor inserts and selects a color the same way from code,
 * and GetValue reads the selected item back as a Color.
 */
namespace exartimata
{
    using System;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using System.Drawing;

    public class ComboColor : ComboBox
    {
        List<Color> Colores;
        public Color ColorInicial;


        public ComboColor()
        {
            Colores = new List<Color>();
        }
        
        Color GetRandomColor()
        {
            Random randomGen = new Random();
            int red = randomGen.Next(0,256);
            int green = randomGen.Next(0,256);
            int blue = randomGen.Next(0,256);
            return Color.FromArgb(red, green, blue, randomGen.Next(0,256));
        }

        public void SetColor(Color c)
        {
            Items.Insert(0, c);
            this.SelectedIndex = 0;
        }

        public Color GetValue()
        {
            try
            {
                // If the text entry is still selected after a cancelled dialog, the cast fails;
                // with no selection the index is -1. Both cases land in the catch below.
                return (Color)Items[this.SelectedIndex];
            }
            catch (Exception)
            {
                throw new Exception("No hay Colores Agregados");    
            }
        }

        /// <summary>
        /// Index that was selected before the current change, used to seed the dialog; it starts at
        /// 0.
        /// </summary>
        int before;
        // Check for new color request item
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            ColorDialog dialog = new ColorDialog();
            dialog.FullOpen = true;
            // The range and type checks skip the text entry and any index that no longer exists
            // after the items change.
            if (before >= 0 && before < Items.Count && Items[before] is Color)
                dialog.Color = (Color)Items[before];
            base.OnSelectedIndexChanged(e);
            before = this.SelectedIndex;
            // The text entry is always last, for example index 21 when an initial color and the
            // twenty presets come before it.
            if (this.SelectedIndex == Items.Count - 1)
            {
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    var c = dialog.Color;
                    Items.Insert(0, c);
                    // Selecting index 0 re-enters this method, which records 0 in before and shows
                    // no dialog because index 0 is not last.
                    this.SelectedIndex = 0;
                }
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.DrawMode = DrawMode.OwnerDrawFixed;

            this.Items.Clear();       

            Colores.Clear();
            // An empty ColorInicial adds nothing, so the first preset becomes index 0 and is
            // selected below.
            if (!this.ColorInicial.IsEmpty)
            {
                Items.Add(ColorInicial);
            }
            this.Items.Add(Color.Cyan);
            this.Items.Add(Color.AntiqueWhite);
            this.Items.Add(Color.Aqua);
			this.Items.Add(Color.Aquamarine);
			this.Items.Add(Color.Azure);
			this.Items.Add(Color.Beige);
			this.Items.Add(Color.Bisque);
			this.Items.Add(Color.Black);
			this.Items.Add(Color.Blue);
            this.Items.Add(Color.Green);
            this.Items.Add(Color.Yellow);
			this.Items.Add(Color.Violet);
			this.Items.Add(Color.Orange);
			this.Items.Add(Color.Gray);
			this.Items.Add(Color.Gold);
			this.Items.Add(Color.GreenYellow);
			this.Items.Add(Color.IndianRed);
            this.Items.Add(Color.DeepPink);
            this.Items.Add(Color.DarkRed);
            this.Items.Add(Color.Coral);
            this.Items.Add("Personalizado");
            this.SelectedIndex = 0;
        }
            
        public override void Refresh()
        {
            base.Refresh();
        }

        protected override void AddItemsCore(object[]value)
        {
            base.AddItemsCore(value);
        }
    }
}
