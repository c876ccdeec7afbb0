namespace LORRAVO.WebPER.Utils
{

    /// <summary>
    /// Clase que contiene las constantes de uso de Web PER
    /// </summary>
    public static class Constantes
    {
        /// <summary>
        /// Constante que define el número de elementos que se muestran en el grid de cada página paginada.
        /// </summary>
        public const int PAGESIZE = 10;
    }
}
