namespace selroria
{
    using MathLib;

    public enum TagAling
    {
        Aleatorio,
        Izquierda,
        Derecha,
        Abajo,
        Arriba,
        Izquierda_Arriba,
        Derecha_Arriba,
        Izquierda_Abajo,
        Derecha_Abajo
    }

    public enum _zoomTipo
    {
        None,
        Select,
        SelectC,
        Pan,
        ZoomMas,
        ZoomMenos,
        // Names 007 uses: the map's start tool (MapWindow, SeriesFillForm) and SeriesFillForm's
        // zoom in / zoom out buttons
        Expanding = None, quick = None, douglas = ZoomMas, panZoom = ZoomMenos
    }


}
