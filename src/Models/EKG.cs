/*
 * EKG row carrying only its key and its form's id.
 */
namespace WebParaSelritro.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;

    public partial class EKG
    {
        [Key]
        public int Id_EKG { get; set; }
        public Nullable<int> Id_Formulario_S_O { get; set; }
    }
}
