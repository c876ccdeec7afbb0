/*
 * Order states, each carrying a Display name for showing it.
 */
namespace LORRAVO.CrossCutting.Enums
{
    using System.ComponentModel.DataAnnotations;

    public enum EstadosOrden
    {
        [Display(Name = "Todos")]
        Todos = 0,
        [Display(Name = "Registrada")]
        Registrada = 1,
        [Display(Name = "Asignada")]
        Asignada = 2,
        [Display(Name = "Descargada")]
        Descargada = 3,
        [Display(Name = "Cerrada")]
        Cerrada = 4
    }
}
