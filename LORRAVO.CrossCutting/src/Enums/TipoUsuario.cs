namespace LORRAVO.CrossCutting.Enums
{
    using System.ComponentModel.DataAnnotations;

    /// <summary>
    /// Enum para filtro por defecto y guardar en base de datos el Tipo de Usuario
    /// </summary>
    public enum TipoUsuario
    {
        [Display(Name = "Todos")]
        Todos = 0,
        [Display(Name = "Gestor")]
        Gestor = 1,
        [Display(Name = "Perito")]
        Perito = 2
    }
}
