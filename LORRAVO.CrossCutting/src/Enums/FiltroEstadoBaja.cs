namespace LORRAVO.CrossCutting.Enums
{
    using System.ComponentModel.DataAnnotations;

    public enum FiltroEstadoBaja
    {
        [Display(Name = "Todos")]
        Todos = 0,
        [Display(Name = "Baja")]
        Baja = 1,
        [Display(Name = "Activo")]
        Activo = 2
    }
}
