/*
 * Person of a form. Free-text search matches Nombre, Apellido and Cedula ignoring case, and a
 * single matching row is enough to keep the form.
 */
namespace WebParaSelritro.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;

    public partial class Info_general
    {
        [Key]
        public int Id_Info_General { get; set; }
        public Nullable<int> Id_Formulario_S_O { get; set; }
        public string Nombre { get; set; }
        public string Apellido { get; set; }
        public string Cedula { get; set; }
        public Nullable<DateTime> Fecha { get; set; }
    }
}
