using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using selroria;
using ShapeRW;
using Xunit;

public class SelroriaTests
{
    // MapaF with its mouse handlers reachable, as the form's mouse events reach them.
    class Mapa : MapaF
    {
        public void Arrastra(Point a, Point b)
        {
            OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, a.X, a.Y, 0));
            OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, b.X, b.Y, 0));
            OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, b.X, b.Y, 0));
        }
    }

    // The toolbar, clicked as the ToolStrip reports a click on a button.
    class Barra : zoombar
    {
        public void Pulsa(string boton)
        {
            OnItemClicked(new ToolStripItemClickedEventArgs(Items[boton]));
        }
    }

    static string Escribe(string dir, string nombre, Shape_Tipo tipo, Layer[] capas, bounding caja)
    {
        DataTable t = new DataTable();
        t.Columns.Add("NOMBRE", typeof(string));
        for (int i = 0; i < capas.Length; i++)
            t.Rows.Add(nombre + i);
        string path = Path.Combine(dir, nombre + ".shp");
        crear.shapefile(path, t, tipo, caja, capas);
        return path;
    }

    static Layer Cuadro(float x0, float y0, float x1, float y1)
    {
        return new Layer(Shape_Tipo.Poligono, new[] { new PointF(x0, y0), new PointF(x0, y1), new PointF(x1, y1), new PointF(x1, y0), new PointF(x0, y0) });
    }

    [Fact]
    public void MapDrawsLayersAndSelectsByRectangleClickAndTable()
    {
        string dir = Path.Combine(Path.GetTempPath(), "map_" + Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
        string poligonos = Escribe(dir, "zonas", Shape_Tipo.Poligono, new[] { Cuadro(2, 2, 12, 12), Cuadro(20, 15, 30, 25), Cuadro(30, 0, 38, 8) }, new bounding(2, 38, 0, 25));
        string puntos = Escribe(dir, "estaciones", Shape_Tipo.Punto, new[] { new Layer(Shape_Tipo.Punto, new PointF(0, 0)), new Layer(Shape_Tipo.Punto, new PointF(40, 30)) }, new bounding(0, 40, 0, 30));

        using (Form form = new Form { ClientSize = new Size(400, 300) }, tablas = new Form())
        {
            Mapa map = new Mapa();
            atribtableAd tabla = new atribtableAd { Mapa = map, Size = new Size(300, 100) };
            atribcloneselect seleccion = new atribcloneselect { Mapa = map, tabla = tabla, Size = new Size(300, 100), Top = 100 };
            Barra barra = new Barra { Mapa = map, Dock = DockStyle.None, Location = new Point(0, 280) };
            map.tabla = tabla;
            map.tablaseleccion = seleccion;
            tablas.Controls.AddRange(new Control[] { tabla, seleccion });
            form.Controls.AddRange(new Control[] { barra, map });
            tablas.Show();
            form.Show();
            Application.DoEvents();
            map.AddLayer(poligonos, 0);
            map.AddLayer(puntos, 0);
            map.FullScrean();

            // The extent 40 x 30 has the window's aspect: the map fills it, 9 px per unit,
            // map (x, y) at screen (200 + 9 (x - 20), 150 - 9 (y - 15)).
            Assert.Equal(2, map.SelectedMap.Layers.Count);
            Assert.Equal(new[] { 0.0, 40, 0, 30 }, new[] { map.BoudingBox.Xmin, map.BoudingBox.Xmax, map.BoudingBox.Ymin, map.BoudingBox.Ymax });
            Bitmap img = map.DrawImg();
            Color zona = map.SelectedMap.Layers[1].ColorLayer.Color;
            Assert.Equal(zona.ToArgb(), img.GetPixel(65, 240).ToArgb());   // inside the first square, (5, 5)
            Assert.Equal(Color.White.ToArgb(), img.GetPixel(155, 105).ToArgb());   // (15, 20), between the squares
            Assert.Equal(25.0, map.GetX(245), 3);

            // The buffered draw: the points, drawn after a layer that has tags, go into the buffer too.
            map.SelectedMap.Layers[1].tags.Add(new TagLayer("zona", new PointF(5, 5), "Arial", 8, Color.Black, TagAling.Abajo));
            map.look = true;
            map.Reload1();
            map.look = false;
            map.SelectedMap.Layers[1].tags.Clear();
            using (Bitmap buffer = new Bitmap(400, 300))
            {
                using (Graphics g = Graphics.FromImage(buffer)) ((DoubleBufferedGraphics)Dialogs.Get(map, "DPG")).Render(g);
                int punto = map.SelectedMap.Layers[0].ColorLayer.Color.ToArgb();
                Assert.Contains(Enumerable.Range(0, 400 * 300), i => buffer.GetPixel(i % 400, i / 400).ToArgb() == punto);
            }

            // Rectangle from (1, 1) to (14, 14) takes in the first square only; the table follows.
            Assert.True(File.Exists("MapAbrirApp.Img.cursor_select2.cur"));   // else the tool's cursor fails with a message box
            map.zoomtipo = _zoomTipo.SelectC;
            map.Arrastra(new Point(24, 271), new Point(146, 159));
            Assert.Equal(new[] { 0 }, map.SelectedMap.SelectedLayer.SelectedParts);
            Assert.Equal(new[] { 0 }, tabla.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index));
            Assert.Equal(1, seleccion.Rows.Count);
            Assert.Equal(Color.Yellow.ToArgb(), map.DrawImg().GetPixel(65, 240).ToArgb());

            // A click on the second square selects it; a row picked in the table selects its shape.
            map.seleccionaecerca(new Point(245, 105));
            Assert.Equal(new[] { 1 }, map.SelectedMap.SelectedLayer.SelectedParts);
            tabla.ClearSelection();
            tabla.Rows[2].Selected = true;
            Assert.Equal(new[] { 2 }, map.SelectedMap.SelectedLayer.SelectedParts);

            // Sorted by name, falling (the view a header click sorts): rows and shapes still pair by
            // the row's data, both ways, and the grid that clones the table's selection copies the selected row.
            var clon = new exartimata.TableSelectClone { tabla = tabla, Top = 200 };
            tablas.Controls.Add(clon);
            tabla.Tabla.DefaultView.Sort = "NOMBRE DESC";
            map.seleccionaecerca(new Point(65, 240));
            Assert.Equal(new[] { 2 }, tabla.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index));
            tabla.ClearSelection();
            tabla.Rows[0].Selected = true;
            Assert.Equal(new[] { 2 }, map.SelectedMap.SelectedLayer.SelectedParts);
            clon.Refresh();
            Assert.Equal("zonas2", clon.Rows[0].Cells[0].Value);

            // A draw with no room for its bitmap fails, and the next ones still run.
            map.Dock = DockStyle.None;
            map.Width = 0;
            map.Reload();
            map.Width = 400;

            // Toolbar: zoom to the selection frames the third square; clear selection empties it.
            barra.Pulsa("tsbzoomtoSelect");
            Assert.Equal(new[] { 30.0, 38, 0, 8 }, new[] { map.BoudingBox.Xmin, map.BoudingBox.Xmax, map.BoudingBox.Ymin, map.BoudingBox.Ymax });
            barra.Pulsa("tbquitar");
            Assert.Empty(map.SelectedMap.SelectedLayer.SelectedParts);
            barra.Pulsa("tsbfullscrean");
            Assert.Equal(40.0, map.BoudingBox.Xmax);

            // A toolbar with no map yet asks for one and stays usable; a layer tree with none refreshes empty.
            Barra vacia = new Barra { Dock = DockStyle.None };
            form.Controls.Add(vacia);
            vacia.CreateControl();
            using (var d = new Dialogs())
            {
                vacia.Pulsa("btnZoomMas");
                Assert.Equal(new[] { "Seleccione una herramienta" }, d.Messages);
            }
            Assert.All(vacia.Items.Cast<ToolStripItem>(), it => Assert.True(it.Enabled));
            using (var arbol = new TreeMap()) arbol.Refresh();

            // Zoom to the selected layer, then zoom in on a rectangle: the layer keeps its extent.
            barra.Pulsa("tsbZoomPlus");
            map.zoomtipo = _zoomTipo.ZoomMas;
            map.Arrastra(new Point(100, 100), new Point(200, 200));
            Assert.True(map.BoudingBox.Xmax < 40);
            Assert.Equal(new[] { 0.0, 40, 0, 30 }, new[] { map.SelectedMap.Layers[0].BoudingBox.Xmin, map.SelectedMap.Layers[0].BoudingBox.Xmax, map.SelectedMap.Layers[0].BoudingBox.Ymin, map.SelectedMap.Layers[0].BoudingBox.Ymax });

            // Zoom out on a wide, low rectangle (195 x 10 px: the tool puts its corner 5 px from the
            // press): the whole view goes into it, so its height sets the factor, 300 / 10.
            map.Height = 300;
            map.FullScrean();
            double alto = map.GetY(0) - map.GetY(map.Height);
            map.zoomtipo = _zoomTipo.ZoomMenos;
            map.Arrastra(new Point(100, 145), new Point(300, 160));
            Assert.InRange((map.GetY(0) - map.GetY(map.Height)) / alto, 29.9, 30.1);
        }
        // A project made with its files loads the shapefiles among them, each in its own drawing place.
        var proyecto = new MapaF.MapLayers("proyecto", 0, new[] { poligonos, Path.ChangeExtension(puntos, ".dbf"), puntos });
        Assert.Equal(new[] { poligonos, puntos }, proyecto.Layers.Select(l => l.Path));
        Assert.Equal(new[] { 0, 1 }, proyecto.OrderLayers);
        // Layers removed, by index and by place, when the drawing order is not the layer order: the others keep their places.
        foreach (bool porOrden in new[] { false, true })
        {
            proyecto = new MapaF.MapLayers("proyecto", 0, new[] { poligonos, puntos, poligonos });
            proyecto.setorder(0, 2); // drawing order: layers 1, 2, 0
            if (porOrden) proyecto.RemoveLayerByOrden(2); else proyecto.RemoveLayer(0);
            Assert.Equal(new[] { 0, 1 }, proyecto.OrderLayers);
            Assert.Equal(new[] { puntos, poligonos }, proyecto.Layers.Select(l => l.Path));
        }
        Directory.Delete(dir, true);
    }

    [Fact]
    public void ContourThemeWritesPolylinesAtEachLevel()
    {
        // Stations on a 100 m grid with values rising northwards, 5 at y = 0 to 35 at y = 300:
        // the 10, 20 and 30 contours are the lines y = 50, 150 and 250, crossing the grid's
        // vertical edges.
        var p = (from x in new[] { 0f, 100, 200, 300 } from y in new[] { 0f, 100, 200, 300 } select new PointF(x, y)).ToList();
        var z = p.Select(q => q.Y / 10.0 + 5).ToList();
        string dir = Path.Combine(Path.GetTempPath(), "iso_" + Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
        string path = Path.Combine(dir, "isolineas.shp");

        Assert.True(new MapaF().CreateContourTheme(p, z, 10, 4, 0.5, path));

        Shapefile s = new Shapefile(path);
        Assert.Equal(Shape_Tipo.PolyLine, s.Tipo);
        Assert.Equal(new[] { 10.0, 20, 30 }, s.dbf.BData.Rows.Cast<DataRow>().Select(r => Convert.ToDouble(r["NIVEL"])).OrderBy(v => v));
        for (int i = 0; i < s.layerscount; i++)
        {
            double nivel = Convert.ToDouble(s.dbf.BData.Rows[i]["NIVEL"]);
            Assert.All(s.Layers[i].plinea.puntos, q => Assert.Equal(nivel * 10 - 50, q.Y, 2));
            Assert.Equal(0, s.Layers[i].plinea.puntos.Min(q => q.X), 2);
            Assert.Equal(300, s.Layers[i].plinea.puntos.Max(q => q.X), 2);
        }
        Directory.Delete(dir, true);

        // Values rising eastwards, 0 to 4: each level runs along a column of stations, where the triangles on
        // both sides give the same segment; one curve a level once the repeated ones are dropped.
        var columnas = (from x in new[] { 0, 1, 2, 3, 4 } from y in new[] { 0, 1, 2, 3 } select new Surface.Punto3D(x * 10f + y % 2 * 0.01f, y * 10f, x)).ToArray();
        Assert.Equal(new[] { 1.0, 2, 3, 4 }, Surface.InterpolCSpline.GetSplinesHermit(columnas, 1, 0, 0).Select(c => c.z));
    }
}
