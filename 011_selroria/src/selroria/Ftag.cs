/*
 * Runs a dialog where the user picks a map layer, one of its attribute columns, a font, a colour,
 * a text size and a label position, then returns them as one tuple in resultado. The caller must
 * set mapa before the form is shown. Load fills the font list, Shown fills the layer and colour
 * lists, and choosing a layer refills the column list. The eight position toggles use their
 * CheckedChanged handlers to keep a single toggle checked, and every one of those handlers writes
 * the shared aling field; choosing the random option disables the toggles. Accepting packs the
 * current selections, and a failure while filling the lists shows a message and sets DialogResult
 * to Cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace selroria
{
    public class Ftag : Form
    {
        /// <summary>
        /// Map source read by Shown and cTem_SelectedIndexChanged; it must be assigned before the
        /// form is shown, or Shown reports a message and leaves every list empty.
        /// </summary>
        public MapaF mapa;
        /// <summary>
        /// Holds layer index, column index, font name, colour, size and alignment; it stays null
        /// unless the accept handler runs.
        /// </summary>
        public Tuple<int, int, string, Color, int, TagAling> resultado;

        /// <summary>
        /// Layer names in the same order as the cTem items, so an index from either one addresses
        /// the same entry in mapa.SelectedMap.Layers.
        /// </summary>
        List<string> layers = new List<string>();
        /// <summary>
        /// Runs parallel to the ColorCombo items: index n here is the colour drawn at index n in
        /// the combo, and ColorCombo_SelectedIndexChanged relies on that.
        /// </summary>
        List<Color> colors = new List<Color>();
        /// <summary>
        /// Colour handed back on accept; it is default(Color) until the colour combo first selects
        /// index 0 and sets it to Black.
        /// </summary>
        private Color clr;
        Label label3;
        Panel panel1;
        Button button2;
        Button button1;
        Label label4;
        public GroupBox groupBox2;
        public ComboBox ComboType;
        private Label label5;
        public ComboBox ColorCombo;
        public GroupBox groupBox1;
        public CheckBox rigth;
        public CheckBox left;
        public CheckBox top;
        public CheckBox bottom;
        public CheckBox rt;
        public CheckBox rb;
        public CheckBox lb;
        public CheckBox lt;
        public RadioButton aleatorio;
        public RadioButton personalisado;
        public Label label2;
        public ComboBox ColumCombo;
        public Label label1;
        public ComboBox cTem;
        public NumericUpDown sizetext;
        /// <summary>
        /// Starts as Abajo to match the bottom toggle, which the designer creates already checked.
        /// </summary>
        TagAling aling = TagAling.Abajo;
        private System.ComponentModel.IContainer components = null;
        
        public Ftag()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds 21 colours to both the parallel list and the combo, with White last. White is the
        /// entry that opens the custom colour dialog. Setting SelectedIndex to 0 raises
        /// SelectedIndexChanged, which sets clr to Black. Each call appends again, so calling it
        /// twice would double both lists.
        /// </summary>
        public void LoadColorCombo()
        {
            colors.Add(Color.Black);
            colors.Add(Color.AliceBlue);
            colors.Add(Color.AntiqueWhite);
            colors.Add(Color.Aqua);
            colors.Add(Color.Aquamarine);
            colors.Add(Color.Azure);
            colors.Add(Color.Beige);
            colors.Add(Color.Bisque);
            colors.Add(Color.Blue);
            colors.Add(Color.Green);
            colors.Add(Color.Yellow);
            colors.Add(Color.Violet);
            colors.Add(Color.Orange);
            colors.Add(Color.Gray);
            colors.Add(Color.Gold);
            colors.Add(Color.GreenYellow);
            colors.Add(Color.IndianRed);
            colors.Add(Color.DeepPink);
            colors.Add(Color.DarkRed);
            colors.Add(Color.Coral);
            colors.Add(Color.White);

            ColorCombo.Items.Add(Color.Black);
            ColorCombo.Items.Add(Color.AliceBlue);
            ColorCombo.Items.Add(Color.AntiqueWhite);
            ColorCombo.Items.Add(Color.Aqua);
            ColorCombo.Items.Add(Color.Aquamarine);
            ColorCombo.Items.Add(Color.Azure);
            ColorCombo.Items.Add(Color.Beige);
            ColorCombo.Items.Add(Color.Bisque);
            ColorCombo.Items.Add(Color.Blue);
            ColorCombo.Items.Add(Color.Green);
            ColorCombo.Items.Add(Color.Yellow);
            ColorCombo.Items.Add(Color.Violet);
            ColorCombo.Items.Add(Color.Orange);
            ColorCombo.Items.Add(Color.Gray);
            ColorCombo.Items.Add(Color.Gold);
            ColorCombo.Items.Add(Color.GreenYellow);
            ColorCombo.Items.Add(Color.IndianRed);
            ColorCombo.Items.Add(Color.DeepPink);
            ColorCombo.Items.Add(Color.DarkRed);
            ColorCombo.Items.Add(Color.Coral);
            ColorCombo.Items.Add(Color.White);
            ColorCombo.SelectedIndex = 0;
        }

        

        /// <summary>
        /// All eight toggle handlers share one pattern. Checking a toggle unchecks the other seven
        /// and records its alignment. Each uncheck raises that toggle's own handler, which sees the
        /// new one checked and does nothing. If the user unchecks the only checked toggle, none is
        /// left, so the handler shows a message and re-checks bottom, which also resets aling to
        /// Abajo.
        /// </summary>
        private void lt_CheckedChanged(object sender, EventArgs e)
        {
            if (lt.Checked)
            {
                left.Checked = false;
                top.Checked = false;
                bottom.Checked = false;
                rigth.Checked = false;
                rt.Checked = false;
                lb.Checked = false;
                rb.Checked = false;
                aling = TagAling.Izquierda_Arriba;
            }
            else if (left.Checked || top.Checked || bottom.Checked || rigth.Checked || rt.Checked || lb.Checked || rb.Checked) { }
            else if (rb.Checked == false)
            {
                MessageBox.Show(ac.jd("111.0202"));
                this.bottom.Checked = true;
            }
        }

        private void top_CheckedChanged(object sender, EventArgs e)
        {
            if (top.Checked)
            {
                left.Checked = false;
                bottom.Checked = false;
                rigth.Checked = false;
                lt.Checked = false;
                rt.Checked = false;
                lb.Checked = false;
                rb.Checked = false;
                aling = TagAling.Arriba;
            }
            else if (lt.Checked || left.Checked || top.Checked || bottom.Checked || rigth.Checked || rt.Checked || lb.Checked || rb.Checked)
            { }
            else if (rb.Checked == false)
            {
                MessageBox.Show(ac.jd("111.0202"));
                this.bottom.Checked = true;
            }
        }

        private void rt_CheckedChanged(object sender, EventArgs e)
        {
            if (rt.Checked)
            {
                left.Checked = false;
                top.Checked = false;
                bottom.Checked = false;
                rigth.Checked = false;
                lt.Checked = false;
                lb.Checked = false;
                rb.Checked = false;
                aling = TagAling.Derecha_Arriba;
            }
            else if (left.Checked || top.Checked || bottom.Checked || rigth.Checked || lt.Checked || lb.Checked || rb.Checked) { }
            else if (rb.Checked == false)
            {
                MessageBox.Show(ac.jd("111.0202"));
                this.bottom.Checked = true;
            }
        }

        private void left_CheckedChanged(object sender, EventArgs e)
        {
            if (left.Checked)
            {
              
                top.Checked = false;
                bottom.Checked = false;
                rigth.Checked = false;
                lt.Checked = false;
                rt.Checked = false;
                lb.Checked = false;
                rb.Checked = false;
                aling = TagAling.Izquierda;
            }
            else if (lt.Checked || left.Checked ||top.Checked || bottom.Checked || rigth.Checked || rt.Checked || lb.Checked || rb.Checked) { }
            else if (rb.Checked == false)
            {
                MessageBox.Show(ac.jd("111.0202"));
                this.bottom.Checked = true;
            }
        }

        private void rigth_CheckedChanged(object sender, EventArgs e)
        {
            if (rigth.Checked)
            {
                left.Checked = false;
                top.Checked = false;
                bottom.Checked = false;
                lt.Checked = false;
                rt.Checked = false;
                lb.Checked = false;
                rb.Checked = false;
                aling = TagAling.Derecha;
            }

            else if (lt.Checked || left.Checked || top.Checked || bottom.Checked || rigth.Checked || rt.Checked || lb.Checked || rb.Checked) { }
            else if (rb.Checked == false)
            {
                MessageBox.Show(ac.jd("111.0202"));
                this.bottom.Checked = true;
            }
        }

        private void lb_CheckedChanged(object sender, EventArgs e)
        {
            if (lb.Checked)
            {
                left.Checked = false;
                top.Checked = false;
                bottom.Checked = false;
                rigth.Checked = false;
                lt.Checked = false;
                rt.Checked = false;
                rb.Checked = false;
                aling = TagAling.Izquierda_Abajo;
            }

            else if (left.Checked || top.Checked || bottom.Checked || rigth.Checked || rt.Checked || lt.Checked || rb.Checked) { }
            else if (rb.Checked == false)
            {
                MessageBox.Show(ac.jd("111.0202"));
                this.bottom.Checked = true;
            }
        }
        /// <summary>
        /// When the user unchecks bottom itself, the else path sets bottom.Checked back to true.
        /// That re-enters this handler through its first branch and sets aling to Abajo.
        /// </summary>
        private void bottom_CheckedChanged(object sender, EventArgs e)
        {
            if (bottom.Checked)
            {
                left.Checked = false;
                top.Checked = false;
                rigth.Checked = false;
                lt.Checked = false;
                rt.Checked = false;
                lb.Checked = false;
                rb.Checked = false;
                aling = TagAling.Abajo;
            }

            else if (lt.Checked || left.Checked || top.Checked || bottom.Checked || rigth.Checked || rt.Checked || lb.Checked || rb.Checked) { }
            else if (rb.Checked == false)
            {
                MessageBox.Show(ac.jd("111.0202"));
                this.bottom.Checked = true;
            }
        }

        private void rb_CheckedChanged(object sender, EventArgs e)
        {
            if (rb.Checked)
            {
                left.Checked = false;
                top.Checked = false;
                bottom.Checked = false;
                rigth.Checked = false;
                lt.Checked = false;
                rt.Checked = false;
                lb.Checked = false;
                aling = TagAling.Derecha_Abajo;
            }

            else if (left.Checked || top.Checked || bottom.Checked || rigth.Checked || rt.Checked || lb.Checked || lt.Checked) { }
            else if (rb.Checked == false)
            {
                MessageBox.Show(ac.jd("111.0202"));
                this.bottom.Checked = true;
            }
        }


        /// <summary>
        /// When random is selected, the eight toggles are disabled and aling becomes Aleatorio, but
        /// their checked states are kept. When it is cleared, they are re-enabled and bottom is
        /// checked. If, say, rt was checked, checking bottom unchecks rt through the handlers.
        /// aling is then set directly to Abajo, which covers the case where bottom was already
        /// checked and no event fired.
        /// </summary>
        private void aleatorio_CheckedChanged(object sender, EventArgs e)
        {
            if (aleatorio.Checked)
            {
                left.Enabled = false;
                top.Enabled = false;
                bottom.Enabled = false;
                rigth.Enabled = false;
                lt.Enabled = false;
                rt.Enabled = false;
                lb.Enabled = false;
                rb.Enabled = false;
                aling = TagAling.Aleatorio;
            }
            if (aleatorio.Checked)
            { return; }
            left.Enabled = true;
                 top.Enabled = true;
                 bottom.Enabled = true;
                 rigth.Enabled = true;
                 lt.Enabled = true;
                 rt.Enabled = true;
                 lb.Enabled = true;
                 rb.Enabled = true;
                 bottom.Checked = true;
                 aling = TagAling.Abajo;
        }

      

        /// <summary>
        /// Lists every installed font family name in ComboType. Any exception shows a message and
        /// sets DialogResult to Cancel.
        /// </summary>
        private void Ftag_Load(object sender, EventArgs e)
        {
            try
            {

                string forigen;
                
            string l=ac.jd("111.0208");
            
                System.Drawing.FontFamily[] ff;
                System.Drawing.Text.InstalledFontCollection fonts = new System.Drawing.Text.InstalledFontCollection();
                ff = fonts.Families;
                int count = ff.Length;
                for (int i=0;i<count;i++)
                {
                  forigen = ff[i].Name;
                  ComboType.Items.Add(forigen);
                  l += forigen;
                 l+= ac.jd("111.0401");
                }}catch{MessageBox.Show(ac.jd("111.0213"));
                    DialogResult = DialogResult.Cancel;
                    }
        }

        private void Ftag_Shown(object sender, EventArgs e)
        {
            try
            {
            // Each guard shows a message and returns without cancelling, so the dialog stays open
            // with empty layer, column and colour lists.
            if (mapa == null) { MessageBox.Show(ac.jd("111.0202")); return; }
            if (mapa.SelectedMap == null) { MessageBox.Show(ac.jd("111.0202")); return; }
            if (mapa.SelectedMap.Layers.Count == 0) { MessageBox.Show(ac.jd("111.0202")); return; }

            foreach (MapaF.MapLayer lays in mapa.SelectedMap.Layers)
            {
                layers.Add(lays.Name);
                cTem.Items.Add(lays.Name);
            }
            // Setting the index raises cTem_SelectedIndexChanged, which fills ColumCombo. That is
            // why the layer names must be added first. An index outside the item range throws, and
            // the catch below cancels the dialog.
            cTem.SelectedIndex = mapa.SelectedMap.SelectedLayerIndex;
            LoadColorCombo();
            ColorCombo.SelectedIndex = 0;
            
            
            if (ColumCombo.Items.Count>0)
            {
                ColumCombo.SelectedIndex = 0;
            }
            // Preselects a default font only if a font with that exact name is installed.
            // Otherwise no font is selected, and the accepted font name is whatever text ComboType
            // shows.
            int d = ComboType.Items.IndexOf(ac.jd("111.0214"));
            if (d >= 0)
            {
                ComboType.SelectedIndex = d;
            }}catch{MessageBox.Show(ac.jd("111.0213"));
            DialogResult = DialogResult.Cancel;
                    }
        }

        

        /// <summary>
        /// Uses the cTem index directly against mapa.SelectedMap.Layers, which is valid because
        /// both were filled in the same order in Ftag_Shown. The column list is cleared and rebuilt
        /// from that layer's AtribTable column names, and the first column is selected when there
        /// is one.
        /// </summary>
        private void cTem_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
            int l = cTem.SelectedIndex;
            ColumCombo.Items.Clear();
            foreach (System.Data.DataColumn dc in mapa.SelectedMap.Layers[l].AtribTable.Columns)
            {
                ColumCombo.Items.Add(dc.ColumnName);
            }
            if (ColumCombo.Items.Count > 0) { ColumCombo.SelectedIndex = 0; }
            }catch{MessageBox.Show(ac.jd("111.0213"));
               DialogResult = DialogResult.Cancel;
                    }
        }

       

        /// <summary>
        /// Draws each colour entry itself, since the designer sets an owner-draw mode. The draw is
        /// skipped for a null sender, a negative index or a non-Color item. The swatch is inset
        /// from the item bounds and is 27 px narrower than the combo. For example, with a 121 px
        /// wide combo and a 17 px item, the outline is 94×13 and the fill is 93×12, one pixel
        /// inside it.
        /// </summary>
        private void ColorCombo_DrawItem(object sender, DrawItemEventArgs e)
        {
            ComboBox cb = sender as ComboBox;
            if (cb == null) { return; }
            if (e.Index < 0) { return; }
            if (!(cb.Items[e.Index] is Color)) { return; }

            Color c = (Color)cb.Items[e.Index];

            e.DrawBackground();

            Brush b = new SolidBrush(c);

            Pen p = new Pen(e.ForeColor);

            Brush br = new SolidBrush(e.ForeColor);

            if (c.Name != Color.White.Name)
            {
                e.Graphics.DrawRectangle(p, new Rectangle(e.Bounds.Left + 2, e.Bounds.Top + 2, cb.Width - 27, e.Bounds.Size.Height - 4));
                e.Graphics.FillRectangle(b, new Rectangle(e.Bounds.Left + 3, e.Bounds.Top + 3, cb.Width - 28, e.Bounds.Size.Height - 5));

            }
            // The White entry gets text instead of a swatch, because selecting it opens the custom
            // colour dialog rather than choosing white.
            if (c.Name==Color.White.Name)
            {
                e.Graphics.DrawString(ac.jd("111.021"), cb.Font, br, e.Bounds.Left + 25, e.Bounds.Top + 2);
            }
            // The brushes and pen are created on every draw, so they are released here each time.
            b.Dispose();
            p.Dispose();
            br.Dispose();
        }

        /// <summary>
        /// Wired to the button labelled ACEPTAR. It reads the current selections, converting the
        /// size from decimal with Convert.ToInt32. Setting DialogResult to OK ends a modal
        /// ShowDialog.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            resultado = new Tuple<int, int, string, Color, int, TagAling>(this.cTem.SelectedIndex, this.ColumCombo.SelectedIndex,this.ComboType.Text,clr, Convert.ToInt32(this.sizetext.Value),aling);
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Wired to the button labelled CANCELAR. resultado is left as it was.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Any entry except the last copies its colour from the parallel list. For example, index 8
        /// gives Blue. The last entry, index 20, opens a full colour dialog that starts at the
        /// current clr. OK replaces clr with the picked colour; closing it any other way keeps the
        /// earlier colour.
        /// </summary>
        private void ColorCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            int sel = ColorCombo.SelectedIndex;

            if (sel != ColorCombo.Items.Count - 1)
            {
                clr = colors[sel];
            }
            else if (sel == ColorCombo.Items.Count - 1)
            {
                ColorDialog cdl = new ColorDialog();
                cdl.FullOpen = true;
                cdl.Color = clr;
                if (cdl.ShowDialog() == DialogResult.OK)
                {
                    this.clr = cdl.Color;
                }
            }
        }

        /// <summary>
        /// Disposes the designer component container when present, then lets the base Form dispose
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        /// <summary>
        /// Builds the layout and wires the events. Of note here: ColorCombo is an owner-drawn
        /// drop-down list, bottom and personalisado start checked, and sizetext starts at 10 with
        /// no explicit range. The button labelled ACEPTAR calls button2_Click, and the one labelled
        /// CANCELAR calls button1_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.label3 = new System.Windows.Forms.Label();
            this.ColorCombo = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rigth = new System.Windows.Forms.CheckBox();
            this.left = new System.Windows.Forms.CheckBox();
            this.top = new System.Windows.Forms.CheckBox();
            this.bottom = new System.Windows.Forms.CheckBox();
            this.rt = new System.Windows.Forms.CheckBox();
            this.rb = new System.Windows.Forms.CheckBox();
            this.lb = new System.Windows.Forms.CheckBox();
            this.lt = new System.Windows.Forms.CheckBox();
            this.aleatorio = new System.Windows.Forms.RadioButton();
            this.personalisado = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.ColumCombo = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cTem = new System.Windows.Forms.ComboBox();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.sizetext = new System.Windows.Forms.NumericUpDown();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ComboType = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sizetext)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 51);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(87, 13);
            this.label3.TabIndex = 17;
            this.label3.Text = "ciclo de colores";
            // 
            // ColorCombo
            // 
            this.ColorCombo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ColorCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ColorCombo.FormattingEnabled = true;
            this.ColorCombo.Location = new System.Drawing.Point(114, 48);
            this.ColorCombo.Name = "ColorCombo";
            this.ColorCombo.Size = new System.Drawing.Size(121, 21);
            this.ColorCombo.TabIndex = 16;
            this.ColorCombo.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ColorCombo_DrawItem);
            this.ColorCombo.SelectedIndexChanged += new System.EventHandler(this.ColorCombo_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Controls.Add(this.aleatorio);
            this.groupBox1.Controls.Add(this.personalisado);
            this.groupBox1.Location = new System.Drawing.Point(10, 185);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(250, 162);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "alin aleatorio";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rigth);
            this.panel1.Controls.Add(this.left);
            this.panel1.Controls.Add(this.top);
            this.panel1.Controls.Add(this.bottom);
            this.panel1.Controls.Add(this.rt);
            this.panel1.Controls.Add(this.rb);
            this.panel1.Controls.Add(this.lb);
            this.panel1.Controls.Add(this.lt);
            this.panel1.Location = new System.Drawing.Point(10, 42);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(231, 100);
            this.panel1.TabIndex = 2;
            // 
            // rigth
            // 
            this.rigth.Appearance = System.Windows.Forms.Appearance.Button;
            this.rigth.AutoSize = true;
            this.rigth.Location = new System.Drawing.Point(172, 39);
            this.rigth.Name = "rigth";
            this.rigth.Size = new System.Drawing.Size(56, 23);
            this.rigth.TabIndex = 28;
            this.rigth.Text = "rigth";
            this.rigth.UseVisualStyleBackColor = true;
            this.rigth.CheckedChanged += new System.EventHandler(this.rigth_CheckedChanged);
            // 
            // left
            // 
            this.left.Appearance = System.Windows.Forms.Appearance.Button;
            this.left.AutoSize = true;
            this.left.Location = new System.Drawing.Point(3, 39);
            this.left.Name = "left";
            this.left.Size = new System.Drawing.Size(56, 23);
            this.left.TabIndex = 27;
            this.left.Text = "left";
            this.left.UseVisualStyleBackColor = true;
            this.left.CheckedChanged += new System.EventHandler(this.left_CheckedChanged);
            // 
            // top
            // 
            this.top.Appearance = System.Windows.Forms.Appearance.Button;
            this.top.AutoSize = true;
            this.top.Location = new System.Drawing.Point(87, 3);
            this.top.Name = "top";
            this.top.Size = new System.Drawing.Size(56, 23);
            this.top.TabIndex = 25;
            this.top.Text = "top";
            this.top.UseVisualStyleBackColor = true;
            this.top.CheckedChanged += new System.EventHandler(this.top_CheckedChanged);
            // 
            // bottom
            // 
            this.bottom.Appearance = System.Windows.Forms.Appearance.Button;
            this.bottom.AutoSize = true;
            this.bottom.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.bottom.Checked = true;
            this.bottom.CheckState = System.Windows.Forms.CheckState.Checked;
            this.bottom.Location = new System.Drawing.Point(87, 74);
            this.bottom.Name = "bottom";
            this.bottom.Size = new System.Drawing.Size(56, 23);
            this.bottom.TabIndex = 24;
            this.bottom.Text = "bottom";
            this.bottom.UseVisualStyleBackColor = true;
            this.bottom.CheckedChanged += new System.EventHandler(this.bottom_CheckedChanged);
            // 
            // rt
            // 
            this.rt.Appearance = System.Windows.Forms.Appearance.Button;
            this.rt.AutoSize = true;
            this.rt.Location = new System.Drawing.Point(172, 3);
            this.rt.Name = "rt";
            this.rt.Size = new System.Drawing.Size(56, 23);
            this.rt.TabIndex = 23;
            this.rt.Text = "rt";
            this.rt.UseVisualStyleBackColor = true;
            this.rt.CheckedChanged += new System.EventHandler(this.rt_CheckedChanged);
            // 
            // rb
            // 
            this.rb.Appearance = System.Windows.Forms.Appearance.Button;
            this.rb.AutoSize = true;
            this.rb.Location = new System.Drawing.Point(172, 74);
            this.rb.Name = "rb";
            this.rb.Size = new System.Drawing.Size(56, 23);
            this.rb.TabIndex = 22;
            this.rb.Text = "rb";
            this.rb.UseVisualStyleBackColor = true;
            this.rb.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // lb
            // 
            this.lb.Appearance = System.Windows.Forms.Appearance.Button;
            this.lb.AutoSize = true;
            this.lb.Location = new System.Drawing.Point(3, 74);
            this.lb.Name = "lb";
            this.lb.Size = new System.Drawing.Size(56, 23);
            this.lb.TabIndex = 21;
            this.lb.Text = "lb";
            this.lb.UseVisualStyleBackColor = true;
            this.lb.CheckedChanged += new System.EventHandler(this.lb_CheckedChanged);
            // 
            // lt
            // 
            this.lt.Appearance = System.Windows.Forms.Appearance.Button;
            this.lt.AutoSize = true;
            this.lt.Location = new System.Drawing.Point(3, 3);
            this.lt.Name = "lt";
            this.lt.Size = new System.Drawing.Size(56, 23);
            this.lt.TabIndex = 20;
            this.lt.Text = "lt";
            this.lt.UseVisualStyleBackColor = true;
            this.lt.CheckedChanged += new System.EventHandler(this.lt_CheckedChanged);
            // 
            // aleatorio
            // 
            this.aleatorio.AutoSize = true;
            this.aleatorio.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.aleatorio.Location = new System.Drawing.Point(43, 19);
            this.aleatorio.Name = "aleatorio";
            this.aleatorio.Size = new System.Drawing.Size(65, 17);
            this.aleatorio.TabIndex = 1;
            this.aleatorio.Text = "alearorio";
            this.aleatorio.UseVisualStyleBackColor = true;
            this.aleatorio.CheckedChanged += new System.EventHandler(this.aleatorio_CheckedChanged);
            // 
            // personalisado
            // 
            this.personalisado.AutoSize = true;
            this.personalisado.Checked = true;
            this.personalisado.Location = new System.Drawing.Point(126, 19);
            this.personalisado.Name = "personalisado";
            this.personalisado.Size = new System.Drawing.Size(91, 17);
            this.personalisado.TabIndex = 0;
            this.personalisado.TabStop = true;
            this.personalisado.Text = "personalisado";
            this.personalisado.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 13);
            this.label2.TabIndex = 14;
            this.label2.Text = "columna";
            // 
            // ColumCombo
            // 
            this.ColumCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ColumCombo.FormattingEnabled = true;
            this.ColumCombo.Location = new System.Drawing.Point(97, 43);
            this.ColumCombo.Name = "ColumCombo";
            this.ColumCombo.Size = new System.Drawing.Size(154, 21);
            this.ColumCombo.TabIndex = 13;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "tema ";
            // 
            // cTem
            // 
            this.cTem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cTem.FormattingEnabled = true;
            this.cTem.Location = new System.Drawing.Point(97, 6);
            this.cTem.Name = "cTem";
            this.cTem.Size = new System.Drawing.Size(154, 21);
            this.cTem.TabIndex = 11;
            this.cTem.SelectedIndexChanged += new System.EventHandler(this.cTem_SelectedIndexChanged);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(185, 353);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 10;
            this.button2.Text = "CANCELAR";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button1_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(104, 353);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 9;
            this.button1.Text = "ACEPTAR";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button2_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 83);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(46, 13);
            this.label4.TabIndex = 18;
            this.label4.Text = "tamaño ";
            // 
            // sizetext
            // 
            this.sizetext.Location = new System.Drawing.Point(115, 78);
            this.sizetext.Name = "sizetext";
            this.sizetext.Size = new System.Drawing.Size(83, 20);
            this.sizetext.TabIndex = 19;
            this.sizetext.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ComboType);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.sizetext);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.ColorCombo);
            this.groupBox2.Location = new System.Drawing.Point(10, 74);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(250, 105);
            this.groupBox2.TabIndex = 20;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "formato da letra";
            // 
            // ComboType
            // 
            this.ComboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboType.FormattingEnabled = true;
            this.ComboType.Location = new System.Drawing.Point(114, 22);
            this.ComboType.Name = "ComboType";
            this.ComboType.Size = new System.Drawing.Size(121, 21);
            this.ComboType.TabIndex = 21;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(13, 25);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(28, 13);
            this.label5.TabIndex = 20;
            this.label5.Text = "tipo";
            // 
            // Ftag
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(270, 380);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ColumCombo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cTem);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Ftag";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Etiquetas";
            this.Load += new System.EventHandler(this.Ftag_Load);
            this.Shown += new System.EventHandler(this.Ftag_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sizetext)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
