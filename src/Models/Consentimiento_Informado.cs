/*
 * Consentimiento_Informado row holding only its key and the id of its form.
 */
namespace WebParaSelritro.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;

    public partial class Consentimiento_Informado
    {
        [Key]
        public int Id_Consentimiento_Informado { get; set; }
        public Nullable<int> Id_Formulario_S_O { get; set; }
    }
}
