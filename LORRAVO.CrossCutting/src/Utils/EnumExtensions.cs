namespace LORRAVO.CrossCutting.Utils
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;

    /// <summary>
    /// Utilidades de los enums para las vistas
    /// </summary>
    public static class EnumExtensions
    {
        /// <summary>
        /// Nombre que muestra el atributo [Display] del valor, o el nombre del valor si no lo tiene
        /// </summary>
        public static string GetDisplayName(this Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            var display = field == null ? null : field.GetCustomAttributes(typeof(DisplayAttribute), false).Cast<DisplayAttribute>().FirstOrDefault();
            return display == null ? value.ToString() : display.Name;
        }
    }
}
