namespace selroria
{
    using MathLib;
    using MathLib.Screen;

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
        ZoomMenos
    }


}
