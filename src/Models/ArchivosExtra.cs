/*
 * One file attached to a form: its description and the URL stored by the details upload.
 */
namespace WebParaSelritro.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;

    public partial class ArchivosExtra
    {
        [Key]
        public int Id_ArchivoExtra { get; set; }
        public Nullable<int> Id_Formulario_S_O { get; set; }
        public string Descripcion { get; set; }
        public string link { get; set; }
    }
}
