namespace LORRAVO.CrossCutting.Enums
{
    using System.ComponentModel.DataAnnotations;

    public enum FiltroSiNo
    {
        [Display(Name = "Todos")]
        Todos = 0,
        [Display(Name = "Si")]
        Si = 1,
        [Display(Name = "No")]
        No = 2
    }
}
