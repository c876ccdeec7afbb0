namespace LORRAVO.CrossCutting.Enums
{
    using System.ComponentModel.DataAnnotations;

    /// <summary>
    /// Enum para filtro por defecto y guardar en base de datos la Valoración en la que se encuentra una orden
    /// </summary>
    public enum ValoracionOrden
    {
        [Display(Name = "Todos")]
        Todos = 0,
        [Display(Name = "Aceptada")]
        Aceptada = 1,
        [Display(Name = "Denegada")]
        Denegada = 2
    }
}
