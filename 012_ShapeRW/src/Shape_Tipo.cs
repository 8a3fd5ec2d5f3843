namespace ShapeRW
{
    /// <summary>
    /// Tipo de shape: el valor es el código ESRI que crear escribe en la cabecera y en cada registro.
    /// </summary>
    public enum Shape_Tipo
    {
        Null = 0,
        Point = 1,
        PolyLine = 3,
        Polygon = 5,
        PolyLineZ = 13,
        PolygonZ = 15,
        // Nombres que usan los llamadores, con el valor que cada uno quiere decir
        Punto = Point, Puntos = Point, POINT = Point,
        // Estaciones.cs y Forms.cs construyen estas capas con un solo PointF y crear solo escribe registros de punto
        PointM = Point, Poligonal = Point,
        Polilinea = PolyLine, PoliLinea = PolyLine, Linea = PolyLine, Line = PolyLine,
        // Las curvas suavizadas (MapaF.cs) se escriben como polilíneas
        Spline = PolyLine,
        Poligono = Polygon,
        PolilineaZ = PolyLineZ, PoliLineaZ = PolyLineZ, LineaZ = PolyLineZ,
        PoligonoZ = PolygonZ,
        // MapaF.Themes etiqueta por centroide los polígonos con tercera coordenada, los que el lector da como PolygonZ
        PolygonM = PolygonZ
    }
}
