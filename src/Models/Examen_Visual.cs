/*
 * Examen_Visual row of a form. The "V " search prefix compares the rest of the text to Resultado.
 */
namespace WebParaSelritro.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;

    public partial class Examen_Visual
    {
        [Key]
        public int Id_Examen_Visual { get; set; }
        public Nullable<int> Id_Formulario_S_O { get; set; }
        public string Resultado { get; set; }
    }
}
