/*
 * Hemograma row holding only its key and its form's id.
 */
namespace WebParaSelritro.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;

    public partial class Hemograma
    {
        [Key]
        public int Id_Hemograma { get; set; }
        public Nullable<int> Id_Formulario_S_O { get; set; }
    }
}
