/*
 * Dialog that lets the user edit a symbol's character, angle and color and hands them back through
 * resultado. The caller fills it with ccargavalores before showing it. That call loads the same 22
 * colors, in the same order, into the colores list and the owner-drawn combo box, so a selected
 * index maps straight to a list entry. Picking an entry sets _ccolor, except the last (White)
 * entry, which opens a ColorDialog instead. Aceptar packs the text, angle and _ccolor into
 * resultado before closing with OK.
 */
namespace selroria
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Collections.Generic;

    public class Fpersonaliza : Form
    {
        /// <summary>
        /// Set only by the Aceptar handler; after Cancel it keeps its earlier value, which is null
        /// on a new form.
        /// </summary>
        public Tuple<string, int, Color> resultado;
        /// <summary>
        /// Parallel to CBColor.Items: entry i here is the color for combo index i, so both must be
        /// filled in the same order.
        /// </summary>
        public List<Color> colores = new List<Color>();
        /// <summary>
        /// The color currently chosen and the one resultado carries; a ColorDialog choice is stored
        /// only here, never as a combo item.
        /// </summary>
        public Color _ccolor;
        private ComboBox CBColor;
        private Label Label2;
        private TextBox CXGlifo;
        private Label Label1;
        private Label Label3;
        private NumericUpDown NUDAngulo;
        private Button Button1;
        private Button Button2;
        private TextBox txtpublic;
        private Label label4;
        private IContainer components = null;

        public Fpersonaliza() {
            InitializeComponent();
        }

        /// <summary>
        /// Paints each combo entry as a color swatch instead of text; the white entry is drawn as
        /// its name instead, since selecting it opens the custom color picker.
        /// </summary>
        private void cboColor_DrawItem(object sender, DrawItemEventArgs e)
        {
            ComboBox cmb = sender as ComboBox;

            // By using Sender, one method could handle multiple ComboBoxes
            if (cmb == null)
            {
                return;
            }

            // The index is -1 when there is no item to draw, such as in an empty combo.
            if (e.Index < 0)
            {
                return;
            }

            if (!(this.CBColor.Items[e.Index] is Color))
            {
                return;
            }


            Color C = (Color)this.CBColor.Items[e.Index];
            e.DrawBackground();

            // Set the brush color to the color stored in the combobox; red, yellow, green, etc...
            Brush bgroundcolor = new SolidBrush(C);

            // Outline the item
            Pen Blackline = new Pen(e.ForeColor);

            // neded for string
            Brush theforeColor = new SolidBrush(e.ForeColor);

            // this helps to keep any white items inside of the combobox from standing out
            if (C.Name != Color.White.Name)
            {
                // The outline is inset 2 pixels and the fill 3, so the fill sits one pixel inside
                // the frame and the frame stays visible.
                e.Graphics.DrawRectangle(Blackline, new Rectangle(e.Bounds.Left + 2, e.Bounds.Top + 2, this.CBColor.Width - 27, e.Bounds.Size.Height - 4));
                e.Graphics.FillRectangle(bgroundcolor, new Rectangle(e.Bounds.Left + 3, e.Bounds.Top + 3, this.CBColor.Width - 28, e.Bounds.Size.Height - 5));
            }

            // only the white item gets a caption
            if (C.Name == Color.White.Name)
            {
                e.Graphics.DrawString("  " + C.Name, CBColor.Font, theforeColor, e.Bounds.Left + 25, e.Bounds.Top + 2);
            }

            bgroundcolor.Dispose();
            Blackline.Dispose();
            theforeColor.Dispose();
        }


        /// <summary>
        /// Call once before showing the dialog; a second call appends another 22 entries to both
        /// lists. NUDAngulo keeps the default 0–100 range, so an angle outside it makes the Value
        /// assignment throw ArgumentOutOfRangeException. An angle of 0 locks the angle box.
        /// </summary>
        public void ccargavalores(Color _color, string _glifo, double _angulo, string _txtpublic) {
            CXGlifo.Text = _glifo;
            NUDAngulo.Value = (decimal)_angulo;
            txtpublic.Text = _txtpublic;
            _ccolor = _color;
            if (_angulo == 0)
            {
                NUDAngulo.Enabled = false;
            }

            // The caller's color goes first so that index 0 selects it; White must stay last
            // because the selection handler treats the last index as a custom-color request.
            this.colores.Add(_ccolor);
            colores.Add(Color.AliceBlue);
            colores.Add(Color.AntiqueWhite);
            colores.Add(Color.Aqua);
            colores.Add(Color.Aquamarine);
            colores.Add(Color.Azure);
            colores.Add(Color.Beige);
            colores.Add(Color.Bisque);
            colores.Add(Color.Black);
            colores.Add(Color.Blue);
            colores.Add(Color.Green);
            colores.Add(Color.Yellow);
            colores.Add(Color.Violet);
            colores.Add(Color.Orange);
            colores.Add(Color.Gray);
            colores.Add(Color.Gold);
            colores.Add(Color.GreenYellow);
            colores.Add(Color.IndianRed);
            colores.Add(Color.DeepPink);
            colores.Add(Color.DarkRed);
            colores.Add(Color.Coral);
            colores.Add(Color.White);

            this.CBColor.Items.Add(_color);
            this.CBColor.Items.Add(Color.AliceBlue);
            this.CBColor.Items.Add(Color.AntiqueWhite);
            this.CBColor.Items.Add(Color.Aqua);
            this.CBColor.Items.Add(Color.Aquamarine);
            this.CBColor.Items.Add(Color.Azure);
            this.CBColor.Items.Add(Color.Beige);
            this.CBColor.Items.Add(Color.Bisque);
            this.CBColor.Items.Add(Color.Black);
            this.CBColor.Items.Add(Color.Blue);
            this.CBColor.Items.Add(Color.Green);
            this.CBColor.Items.Add(Color.Yellow);
            this.CBColor.Items.Add(Color.Violet);
            this.CBColor.Items.Add(Color.Orange);
            this.CBColor.Items.Add(Color.Gray);
            this.CBColor.Items.Add(Color.Gold);
            this.CBColor.Items.Add(Color.GreenYellow);
            this.CBColor.Items.Add(Color.IndianRed);
            this.CBColor.Items.Add(Color.DeepPink);
            this.CBColor.Items.Add(Color.DarkRed);
            this.CBColor.Items.Add(Color.Coral);
            this.CBColor.Items.Add(Color.White);
            // Raises SelectedIndexChanged, which sets _ccolor from colores[0], the caller's own
            // color.
            this.CBColor.SelectedIndex = 0;
        }

        /// <summary>
        /// Wired to the Cancelar button (Button2); resultado is left untouched.
        /// </summary>
        private void Button1_Click_1(object sender, EventArgs e) {
      
            this.DialogResult = DialogResult.Cancel;

        }

        /// <summary>
        /// Wired to the Aceptar button (Button1). The angle is cast to int, which truncates it,
        /// e.g. 45.7 becomes 45. Setting DialogResult closes a form shown with ShowDialog.
        /// </summary>
        private void Button2_Click(object sender, EventArgs e) {
           
            resultado = new Tuple<string, int, Color>(CXGlifo.Text, (int)NUDAngulo.Value, _ccolor);
            this.DialogResult = DialogResult.OK;
        }

        private void CBColor_SelectedIndexChanged(object sender, EventArgs e) {
          
            int i = CBColor.SelectedIndex;
            // Every index except the last maps to colores; e.g. index 9 gives Color.Blue.
            if (i != CBColor.Items.Count - 1)
            {
                _ccolor = colores[i];
            
            }
            else
            {
                // The last entry (index 21) opens a full color picker seeded with the current
                // color, and on Cancel _ccolor stays as it was. Choosing White while it is already
                // selected raises no event, so the picker opens only when the selection moves onto
                // it.
                ColorDialog MyColorDialog = new ColorDialog();
                MyColorDialog.FullOpen = true;
                MyColorDialog.Color = _ccolor;
                if (MyColorDialog.ShowDialog() == DialogResult.OK)
                    this._ccolor = MyColorDialog.Color;
            }


        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.CBColor = new System.Windows.Forms.ComboBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.CXGlifo = new System.Windows.Forms.TextBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.NUDAngulo = new System.Windows.Forms.NumericUpDown();
            this.Button1 = new System.Windows.Forms.Button();
            this.Button2 = new System.Windows.Forms.Button();
            this.txtpublic = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.NUDAngulo)).BeginInit();
            this.SuspendLayout();
            // 
            // CBColor
            // 
            this.CBColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.CBColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBColor.FormattingEnabled = true;
            this.CBColor.Location = new System.Drawing.Point(91, 95);
            this.CBColor.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.CBColor.Name = "CBColor";
            this.CBColor.Size = new System.Drawing.Size(256, 22);
            this.CBColor.TabIndex = 7;
            this.CBColor.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cboColor_DrawItem);
            this.CBColor.SelectedIndexChanged += new System.EventHandler(this.CBColor_SelectedIndexChanged);
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label2.Location = new System.Drawing.Point(9, 98);
            this.Label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(37, 15);
            this.Label2.TabIndex = 6;
            this.Label2.Text = "Color:";
            // 
            // CXGlifo
            // 
            this.CXGlifo.Location = new System.Drawing.Point(91, 14);
            this.CXGlifo.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.CXGlifo.Name = "CXGlifo";
            this.CXGlifo.Size = new System.Drawing.Size(256, 21);
            this.CXGlifo.TabIndex = 5;
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label1.Location = new System.Drawing.Point(9, 16);
            this.Label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(52, 15);
            this.Label1.TabIndex = 4;
            this.Label1.Text = "Carácter:";
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label3.Location = new System.Drawing.Point(9, 69);
            this.Label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(52, 15);
            this.Label3.TabIndex = 8;
            this.Label3.Text = "Ángulo:";
            // 
            // NUDAngulo
            // 
            this.NUDAngulo.Location = new System.Drawing.Point(91, 69);
            this.NUDAngulo.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.NUDAngulo.Name = "NUDAngulo";
            this.NUDAngulo.Size = new System.Drawing.Size(105, 21);
            this.NUDAngulo.TabIndex = 9;
            this.NUDAngulo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // Button1
            // 
            this.Button1.Location = new System.Drawing.Point(168, 126);
            this.Button1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Button1.Name = "Button1";
            this.Button1.Size = new System.Drawing.Size(86, 27);
            this.Button1.TabIndex = 10;
            this.Button1.Text = "Aceptar";
            this.Button1.UseVisualStyleBackColor = true;
            this.Button1.Click += new System.EventHandler(this.Button2_Click);
            // 
            // Button2
            // 
            this.Button2.Location = new System.Drawing.Point(261, 126);
            this.Button2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Button2.Name = "Button2";
            this.Button2.Size = new System.Drawing.Size(86, 27);
            this.Button2.TabIndex = 11;
            this.Button2.Text = "Cancelar";
            this.Button2.UseVisualStyleBackColor = true;
            this.Button2.Click += new System.EventHandler(this.Button1_Click_1);
            // 
            // txtpublic
            // 
            this.txtpublic.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.txtpublic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtpublic.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            this.txtpublic.Location = new System.Drawing.Point(91, 42);
            this.txtpublic.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtpublic.Name = "txtpublic";
            this.txtpublic.ReadOnly = true;
            this.txtpublic.Size = new System.Drawing.Size(256, 21);
            this.txtpublic.TabIndex = 13;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(9, 44);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(33, 15);
            this.label4.TabIndex = 12;
            this.label4.Text = "Valor:";
            // 
            // Fpersonaliza
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(357, 158);
            this.Controls.Add(this.txtpublic);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.Button2);
            this.Controls.Add(this.Button1);
            this.Controls.Add(this.NUDAngulo);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.CBColor);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.CXGlifo);
            this.Controls.Add(this.Label1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Fpersonaliza";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Personalizar";
            ((System.ComponentModel.ISupportInitialize)(this.NUDAngulo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
