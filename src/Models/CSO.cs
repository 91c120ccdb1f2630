/*
 * CSO row of a form. The list search matches its Conclusion against the four known conclusion
 * values.
 */
namespace WebParaSelritro.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;

    public partial class CSO
    {
        [Key]
        public int Id_CSO { get; set; }
        public Nullable<int> Id_Formulario_S_O { get; set; }
        public string Conclusion { get; set; }
    }
}
