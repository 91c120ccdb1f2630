/*
 * Audiometria row of a form. The list search's "A " prefix compares the rest of the text to
 * Resultado.
 */
namespace WebParaSelritro.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;

    public partial class Audiometria
    {
        [Key]
        public int Id_AudioMetria { get; set; }
        public Nullable<int> Id_Formulario_S_O { get; set; }
        public string Resultado { get; set; }
    }
}
