namespace LORRAVO.PhonePER.Enums
{
    /// <summary>
    /// Valoraciones que puede tener una orden de trabajo
    /// </summary>
    public enum ValoracionOrden
    {
        /// <summary>
        /// SinValorar is 0, so an unassigned ValoracionOrden field reads as SinValorar.
        /// </summary>
        SinValorar = 0,
        Aceptada = 1,
        Denegada = 2
    }
}
