// Stand-in for the sign-in of the larger program, which this commit doesn't hold. It checks no
// one: /SignIn?rol=N puts a Usuario with that role (1 when absent) into Session["User"], as the
// views expect, and leads to the forms list.
using System.Web.Mvc;
using WebParaSelritro.Models;

namespace WebParaSelritro.Controllers
{
    public class SignInController : Controller
    {
        // GET: SignIn?rol=3
        public ActionResult Index(int rol = 1)
        {
            Session["User"] = new Usuario { id_rol = rol };
            return RedirectToAction("Index", "Formulario_S_O");
        }
    }
}
