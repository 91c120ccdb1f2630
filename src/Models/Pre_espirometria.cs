/*
 * Pre_espirometria row holding only its key and its form's id.
 */
namespace WebParaSelritro.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;

    public partial class Pre_espirometria
    {
        [Key]
        public int Id_Pre_espirometria { get; set; }
        public Nullable<int> Id_Formulario_S_O { get; set; }
    }
}
