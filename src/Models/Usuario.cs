/*
 * A user known only by the role number id_rol, which changes what the list shows.
 */
namespace WebParaSelritro.Models
{
    public partial class Usuario
    {
        public int id_rol { get; set; }
    }
}
