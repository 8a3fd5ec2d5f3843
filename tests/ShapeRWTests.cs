using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using ShapeRW;
using Xunit;

public class ShapeRWTests
{
    static DataTable Atributos(int filas)
    {
        DataTable t = new DataTable();
        t.Columns.Add("Nombre", typeof(string));
        t.Columns.Add("Clave", typeof(int));
        t.Columns.Add("Altitud", typeof(double));
        t.Columns.Add("Activa", typeof(bool));
        for (int i = 0; i < filas; i++)
            t.Rows.Add("Estación " + i, 100 + i, 2240.5 + i, i % 2 == 0);
        return t;
    }

    static Shapefile EscribeYLee(Shape_Tipo tipo, bounding caja, Layer[] capas)
    {
        string dir = Path.Combine(Path.GetTempPath(), "shp_" + Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
        string path = Path.Combine(dir, "capa.shp");
        crear.shapefile(path, Atributos(capas.Length), tipo, caja, capas);
        Shapefile s = new Shapefile(path);
        Assert.Equal(capas.Length, s.layerscount);
        for (int k = 0; k < capas.Length; k++)
            Assert.Equal(new object[] { "Estación " + k, 100 + k, 2240.5 + k, k % 2 == 0 }, s.Table.Rows[k].ItemArray);
        Assert.Equal("capa", s.name);
        Directory.Delete(dir, true);
        return s;
    }

    // The table's other two writers pad each field with spaces: it reads back as written.
    [Fact]
    public void DbfWritersReadBack()
    {
        string path = Path.Combine(Path.GetTempPath(), "dbf_" + Path.GetRandomFileName() + ".dbf");
        DataTable t = Atributos(2);
        Encoding latin = Encoding.GetEncoding("iso-8859-1");
        foreach (bool origen in new[] { false, true })
        {
            if (origen) DBF.WriteDBFOrigen(path, t, latin); else DBF.WriteDBF(path, t, latin, "");
            DataTable read = new DBF(path, latin).BData;
            for (int k = 0; k < 2; k++) Assert.Equal(t.Rows[k].ItemArray, read.Rows[k].ItemArray);
        }
        File.Delete(path);
    }

    [Fact]
    public void PointShapefileReadsBack()
    {
        Layer[] capas = { new Layer(Shape_Tipo.Punto, new PointF(-99.5f, 19.25f)), new Layer(Shape_Tipo.Punto, new PointF(-98.25f, 20.5f)) };
        Shapefile s = EscribeYLee(Shape_Tipo.Punto, new bounding(-99.5, -98.25, 19.25, 20.5), capas);
        Assert.Equal(Shape_Tipo.Point, s.Tipo);
        Assert.Equal(new[] { -99.5, -98.25, 19.25, 20.5 }, new[] { s.Box.Xmin, s.Box.Xmax, s.Box.Ymin, s.Box.Ymax });
        Assert.Equal(new[] { -98.25, 20.5 }, new[] { s.Layers[1].punto.X, s.Layers[1].punto.Y });
        Assert.Equal(new PointF(-99.5f, 19.25f), s.Centroides[0]);
    }

    [Fact]
    public void PolylineShapefileReadsBack()
    {
        PointF[] pts = { new PointF(0, 0), new PointF(3, 1), new PointF(4, 5), new PointF(10, 6), new PointF(12, 2) };
        Layer[] capas = { new Layer(Shape_Tipo.Spline, pts, new bounding(0, 12, 0, 6), new[] { 0, 3 }) };
        Shapefile s = EscribeYLee(Shape_Tipo.Polilinea, new bounding(0, 12, 0, 6), capas);
        Assert.Equal(Shape_Tipo.PolyLine, s.Tipo);
        PolyLine_ l = s.Layers[0].plinea;
        Assert.Equal(new[] { 0, 3 }, l.limites);
        Assert.Equal(new[] { 4.0, 5.0 }, new[] { l.puntos[2].X, l.puntos[2].Y });
        Assert.Equal(5, l.puntos.Length);
        Assert.Equal(new[] { 0.0, 12, 0, 6 }, new[] { l.full.Xmin, l.full.Xmax, l.full.Ymin, l.full.Ymax });
    }

    [Fact]
    public void PolygonShapefileReadsBackWithArea()
    {
        PointF[] anillo = { new PointF(1, 1), new PointF(1, 3), new PointF(5, 3), new PointF(5, 1), new PointF(1, 1) };
        Layer[] capas = { new Layer(Shape_Tipo.Poligono, anillo), new Layer(Shape_Tipo.Poligono, anillo) };
        Shapefile s = EscribeYLee(Shape_Tipo.Poligono, new bounding(1, 5, 1, 3), capas);
        Assert.Equal(Shape_Tipo.Polygon, s.Tipo);
        Assert.Equal(8, s.Layers[1].poligono.area, 9);
        Assert.Equal(16, s.Area, 9);
        Assert.Equal(new[] { 1.0, 5, 1, 3 }, new[] { s.Layers[0].BoudingBox.Xmin, s.Layers[0].BoudingBox.Xmax, s.Layers[0].BoudingBox.Ymin, s.Layers[0].BoudingBox.Ymax });
        Assert.Equal(new[] { 5.0, 3.0 }, new[] { s.Layers[0].poligono.puntos[2].X, s.Layers[0].poligono.puntos[2].Y });
        Assert.True(s.Layers[0].poligono.IsInside(new PointF(2, 2)));
    }
}
