/*
 * Serves the forms list, its search, and the details screen with attachment uploads, all through
 * one context per controller instance that Dispose releases. POST Index picks a single filter from
 * the shape of the search text, in a fixed order: a Historia_Clinica nullable-bool column name,
 * then the "A ", "V " and "E " result prefixes, then a known CSO conclusion, and otherwise free
 * text. Every filter keeps a form when some row of the related table with the same
 * Id_Formulario_S_O matches. POST Details writes the file to disk, records an ArchivosExtra row
 * and redirects to GET Details.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Web;
using System.Web.Mvc;
using Microsoft.EntityFrameworkCore;
using WebParaSelritro.Models;

namespace WebParaSelritro.Controllers
{
    public class Formulario_S_OController : Controller
    {
        /// <summary>
        /// Shared by every action of this controller instance and disposed in Dispose.
        /// </summary>
        private obrivex_form_s_oEntities db = new obrivex_form_s_oEntities();

        // The values of the list view's "Conclusión" group.
        private static readonly string[] Conclusiones = { "APTO", "APTO CON RESTRICIÓN", "NO APTO", "APLAZADO" };

        // GET: Formulario_S_O
        public ActionResult Index()
        {
            // Include loads each form's Empresa in the same query, so the list can show the
            // company name.
            var formulario_S_O = db.Formulario_S_O.Include(f => f.Empresa);
            return View(formulario_S_O.ToList());
        }

        // POST: Formulario_S_O
        // "data" is the search box: a condition of Historia_Clinica, "A ", "V " or "E " and an
        // Audiometria, Examen_Visual or Espirometria result, a CSO conclusion, or any other text.
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Index(string data)
        {
            if (string.IsNullOrWhiteSpace(data))
            {
                // Blank or whitespace-only input gives the same unfiltered list as the GET.
                return Index();
            }
            IQueryable<Formulario_S_O> formulario_S_O = db.Formulario_S_O.Include(f => f.Empresa);
            // The lookup is case-sensitive: "Asma" finds the property, while "asma" finds none and
            // ends in the free-text branch.
            var antecedente = typeof(Historia_Clinica).GetProperty(data);
            // Drops the first two characters whatever they are, e.g. "A Hipoacusia leve" gives
            // "Hipoacusia leve". Only the prefix branches use it. Math.Min keeps a one-character
            // input from throwing.
            string resultado = data.Substring(Math.Min(2, data.Length));
            // Only nullable-bool columns qualify. Id_Historia_Clinica and Id_Formulario_S_O are
            // ints, so those names fall through to the other branches.
            if (antecedente != null && antecedente.PropertyType == typeof(bool?))
            {
                // EF.Property takes the column name from the input, which was checked above to
                // exist. Only true counts, so rows with false or null leave the form out.
                formulario_S_O = formulario_S_O.Where(f => db.Historia_Clinica.Any(h => h.Id_Formulario_S_O == f.Id_Formulario_S_O && EF.Property<bool?>(h, data) == true));
            }
            else if (data.StartsWith("A "))
            {
                // Compares the whole rest of the text for equality, not as a substring.
                formulario_S_O = formulario_S_O.Where(f => db.Audiometrias.Any(a => a.Id_Formulario_S_O == f.Id_Formulario_S_O && a.Resultado == resultado));
            }
            else if (data.StartsWith("V "))
            {
                formulario_S_O = formulario_S_O.Where(f => db.Examen_Visual.Any(v => v.Id_Formulario_S_O == f.Id_Formulario_S_O && v.Resultado == resultado));
            }
            else if (data.StartsWith("E "))
            {
                formulario_S_O = formulario_S_O.Where(f => db.Espirometrias.Any(e => e.Id_Formulario_S_O == f.Id_Formulario_S_O && e.Resultado == resultado));
            }
            else if (Conclusiones.Contains(data))
            {
                // Exact equality, so "APTO" does not match a form whose conclusion is "APTO CON
                // RESTRICIÓN".
                formulario_S_O = formulario_S_O.Where(f => db.CSOes.Any(c => c.Id_Formulario_S_O == f.Id_Formulario_S_O && c.Conclusion == data));
            }
            else
            {
                // Both sides are lowercased, so "AGRICOLA X" finds "Agricola x".
                string texto = data.ToLower();
                // A form matches if any of its Info_general rows matches on name, surname or
                // cedula, or if its company name or Estado contains the text.
                formulario_S_O = formulario_S_O.Where(f => db.Info_general.Any(i => i.Id_Formulario_S_O == f.Id_Formulario_S_O
                        && (i.Nombre.ToLower().Contains(texto) || i.Apellido.ToLower().Contains(texto) || i.Cedula.ToLower().Contains(texto)))
                    || f.Empresa.Nombre.ToLower().Contains(texto) || f.Estado.ToLower().Contains(texto));
            }
            // Each branch only narrowed the query. It runs once, here.
            return View(formulario_S_O.ToList());
        }

        // GET: Formulario_S_O/Details/5
        public ActionResult Details(int? id)
        {
            if (id == null)
            {
                // A missing id is a 400.
                return new HttpStatusCodeResult(HttpStatusCode.BadRequest);
            }
            Formulario_S_O formulario_S_O = db.Formulario_S_O.Find(id);
            if (formulario_S_O == null)
            {
                // An id with no form is a 404.
                return HttpNotFound();
            }
            return View(formulario_S_O);
        }

        // POST: Formulario_S_O/Details/5
        // Stores the uploaded "Archivo" under ~/Archivos and lists it on form "data1" as "data".
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Details(HttpPostedFileBase Archivo, string data, int data1)
        {
            // A missing or zero-length file stores nothing, but the request still redirects.
            if (Archivo != null && Archivo.ContentLength > 0)
            {
                // The GUID name keeps two uploads with the same file name from overwriting each
                // other. Only the original extension is kept.
                string nombre = Guid.NewGuid() + Path.GetExtension(Archivo.FileName);
                // Does nothing when the folder already exists.
                Directory.CreateDirectory(Server.MapPath("~/Archivos"));
                Archivo.SaveAs(Server.MapPath("~/Archivos/" + nombre));
                // link holds the URL that Url.Content resolves, and the details page opens the
                // file through that URL.
                db.ArchivosExtras.Add(new ArchivosExtra { Id_Formulario_S_O = data1, Descripcion = data, link = Url.Content("~/Archivos/" + nombre) });
                db.SaveChanges();
            }
            // Redirects after the post, so reloading the details page does not resend the upload.
            return RedirectToAction("Details", new { id = data1 });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                db.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
