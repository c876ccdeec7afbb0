namespace LORRAVO.PhonePER.Enums
{
    /// <summary>
    /// Estados posibles de una orden de trabajo
    /// </summary>
    public enum EstadosOrden
    {
        Todos = 0,
        Registrada = 1,
        Asignada = 2,
        Descargada = 3,
        Cerrada = 4
    }
}
