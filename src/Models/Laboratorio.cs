/*
 * Laboratorio row holding only its key and the id of its form.
 */
namespace WebParaSelritro.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;

    public partial class Laboratorio
    {
        [Key]
        public int Id_Laboratorio { get; set; }
        public Nullable<int> Id_Formulario_S_O { get; set; }
    }
}
