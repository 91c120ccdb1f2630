/*
 * The form that every section row points to through Id_Formulario_S_O. Its Estado and its Empresa,
 * reached through the Id_Empresa foreign key, are both matched by free-text search.
 */
namespace WebParaSelritro.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class Formulario_S_O
    {
        [Key]
        public int Id_Formulario_S_O { get; set; }
        public Nullable<int> Id_Empresa { get; set; }
        public string Estado { get; set; }

        [ForeignKey("Id_Empresa")]
        public virtual Empresa Empresa { get; set; }
    }
}
