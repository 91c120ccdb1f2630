/*
 * Renders the details page for one occupational health form, given as the page's model. Before any
 * HTML is written, it loads the form and each of its section records by the form id. The page
 * shows the patient's name and one edit link per section. Below that is a multipart form that
 * posts a file, a description and the form id. It then lists the form's attached files sorted by
 * description, each with a view link and a delete link. All database reads share the one context
 * opened at the top of Execute, and the session user's role decides whether the link to edit the
 * form itself appears.
 */
namespace ASP
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using Microsoft.CSharp.RuntimeBinder;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    
    #line 3 "..\..\Views\Formulario_S_O\Details.cshtml"
    using System.Data.Entity;
    
    #line default
    #line hidden
    
    #line 5 "..\..\Views\Formulario_S_O\Details.cshtml"
    using WebParaSelritro.Models;

    #line default
#line hidden

public class _Page_Views_Formulario_S_O_Details_cshtml : System.Web.Mvc.WebViewPage<WebParaSelritro.Models.Formulario_S_O>
{

    /// <summary>
    /// Exposes the running application object typed as global_asax, by casting the current
    /// HttpContext's application instance.
    /// </summary>
    protected global_asax ApplicationInstance
    {
        get
        {
            return ((global_asax)(Context.ApplicationInstance));
        }
    }

    /// <summary>
    /// Fetches every record first, then writes markup and values in document order through
    /// WriteLiteral and Write. Any query must stay above the first write that reads its result.
    /// </summary>
    public override void Execute() {
// One context serves every lookup below and the attachment query further down, and is disposed
// when the page has rendered.
using WebParaSelritro.Models.obrivex_form_s_oEntities db = new WebParaSelritro.Models.obrivex_form_s_oEntities();
    // Find looks the form up by primary key. Its Id_Empresa is the key used for the company lookup
    // two lines down.
    Formulario_S_O Formulario_S_O = db.Formulario_S_O.Find(Model.Id_Formulario_S_O);
    // Each section lookup matches rows on the form id and takes the first one. FirstOrDefault
    // returns null when the form has no such row. The links below read an id from every one of
    // these records, so each section is expected to exist for the form.
    Info_general Info_general = db.Info_general.FirstOrDefault(I => I.Id_Formulario_S_O== Model.Id_Formulario_S_O);
    Empresa Empresa = db.Empresas.Find(Formulario_S_O.Id_Empresa);
    Historia_Clinica Historia_Clinica = db.Historia_Clinica.FirstOrDefault(h => h.Id_Formulario_S_O == Model.Id_Formulario_S_O);
    CSO CSO = db.CSOes.FirstOrDefault(h => h.Id_Formulario_S_O == Model.Id_Formulario_S_O);
    Pre_espirometria Pre_espirometria= db.Pre_espirometria.FirstOrDefault(p => p.Id_Formulario_S_O == Model.Id_Formulario_S_O);
    Audiometria Audiometria = db.Audiometrias.FirstOrDefault(a => a.Id_Formulario_S_O == Model.Id_Formulario_S_O);
    Examen_Visual Examen_Visual = db.Examen_Visual.FirstOrDefault(v => v.Id_Formulario_S_O == Model.Id_Formulario_S_O);
    Mareo Mareo = db.Mareos.FirstOrDefault(m => m.Id_Formulario_S_O == Model.Id_Formulario_S_O);
    Hemograma Hemograma = db.Hemogramas.FirstOrDefault(h => h.Id_Formulario_S_O == Model.Id_Formulario_S_O);
    Laboratorio Laboratorio = db.Laboratorios.FirstOrDefault(l => l.Id_Formulario_S_O == Model.Id_Formulario_S_O);
    Espirometria Espirometria = db.Espirometrias.FirstOrDefault(e => e.Id_Formulario_S_O == Model.Id_Formulario_S_O);
    RayosX RayosX = db.RayosXes.FirstOrDefault(r => r.Id_Formulario_S_O == Model.Id_Formulario_S_O);
    Consentimiento_Informado Consentimiento_Informado = db.Consentimiento_Informado.FirstOrDefault(c => c.Id_Formulario_S_O == Model.Id_Formulario_S_O);
    EKG EKG = db.EKGs.FirstOrDefault(g => g.Id_Formulario_S_O == Model.Id_Formulario_S_O);
    // The as cast yields null when the session holds nothing of type Usuario. The role check near
    // the end of the page reads id_rol from this value.
    var User = Session["User"] as Usuario;
    

#line 18 "..\..\Views\Formulario_S_O\Details.cshtml"
 
    ViewBag.Title = "Detalles de Expediente";
 
WriteLiteral("\r\n\r\n\r\n\r\n\r\n<h2>Detalles</h2>\r\n\r\n<div>\r\n    <h4>Formulario de Salud Ocupacional</h4>\r\n" +
"    <hr />\r\n    <dl class=\"form-group\">\r\n        <dt>\r\n            Expediente:  ");


#line 37 "..\..\Views\Formulario_S_O\Details.cshtml"
                 // DisplayFor renders the form id through the display templates, reading it from
                 // the model via the lambda.
                 Write(Html.DisplayFor(model => model.Id_Formulario_S_O));

#line default
#line hidden
WriteLiteral("\r\n        </dt>\r\n\r\n        <dd>\r\n            <h3>");


#line 40 "..\..\Views\Formulario_S_O\Details.cshtml"
           // The heading joins first and last name with the single space written just after this
           // call.
           Write(Info_general.Nombre);

#line default
#line hidden
WriteLiteral(" ");


#line 40 "..\..\Views\Formulario_S_O\Details.cshtml"
                                       Write(Info_general.Apellido);

#line default
#line hidden
WriteLiteral(" </h3>\r\n        </dd>\r\n        <dt>\r\n");

WriteLiteral("            ");


#line 43 "..\..\Views\Formulario_S_O\Details.cshtml"
            // Each section link targets the Edit action of that section's own controller. It
            // passes the section record's id, not the form id. The trailing null adds no extra
            // HTML attributes to the anchor.
            Write(Html.ActionLink("Información General", "Edit", "Info_general", new { id = Info_general.Id_Info_General }, null));

#line default
#line hidden
WriteLiteral("\r\n        </dt>\r\n        <dt>\r\n");

WriteLiteral("            ");


#line 46 "..\..\Views\Formulario_S_O\Details.cshtml"
            Write(Html.ActionLink("Certificado de Salud Ocupacional", "Edit", "CSOes", new { id = CSO.Id_CSO }, null));

#line default
#line hidden
WriteLiteral("\r\n        </dt>\r\n        <dt>\r\n");

WriteLiteral("            ");


#line 49 "..\..\Views\Formulario_S_O\Details.cshtml"
            Write(Html.ActionLink("Historia Clínica", "Edit", "Historia_Clinica", new { id = Historia_Clinica.Id_Historia_Clinica }, null));

#line default
#line hidden
WriteLiteral("\r\n        </dt>\r\n        <dt>\r\n");

WriteLiteral("            ");


#line 52 "..\..\Views\Formulario_S_O\Details.cshtml"
            Write(Html.ActionLink("Pre-Espirometría", "Edit", "Pre_espirometria", new { id = Pre_espirometria.Id_Pre_espirometria }, null));

#line default
#line hidden
WriteLiteral("\r\n        </dt>\r\n        <dt>\r\n");

WriteLiteral("            ");


#line 55 "..\..\Views\Formulario_S_O\Details.cshtml"
            Write(Html.ActionLink("Audiometría", "Edit", "Audiometrias", new { id = Audiometria.Id_AudioMetria }, null));

#line default
#line hidden
WriteLiteral("\r\n        </dt>\r\n        <dt>\r\n");

WriteLiteral("            ");


#line 58 "..\..\Views\Formulario_S_O\Details.cshtml"
            Write(Html.ActionLink("Examen Visual", "Edit", "Examen_Visual", new { id = Examen_Visual.Id_Examen_Visual }, null));

#line default
#line hidden
WriteLiteral("\r\n        </dt>\r\n        <dt>\r\n");

WriteLiteral("            ");


#line 61 "..\..\Views\Formulario_S_O\Details.cshtml"
            Write(Html.ActionLink("Manero", "Edit", "Mareos", new { id = Mareo.Id_Mareo }, null));

#line default
#line hidden
WriteLiteral("\r\n        </dt>\r\n        <dt>\r\n");

WriteLiteral("            ");


#line 64 "..\..\Views\Formulario_S_O\Details.cshtml"
            Write(Html.ActionLink("Hemogramas", "Edit", "Hemogramas", new { id = Hemograma.Id_Hemograma }, null));

#line default
#line hidden
WriteLiteral("\r\n        </dt>\r\n\r\n        <dt>\r\n");

WriteLiteral("            ");


#line 68 "..\..\Views\Formulario_S_O\Details.cshtml"
            Write(Html.ActionLink("Laboratorios", "Edit", "Laboratorios", new { id = Laboratorio.Id_Laboratorio }, null));

#line default
#line hidden
WriteLiteral("\r\n        </dt>\r\n        <dt>\r\n");

WriteLiteral("            ");


#line 71 "..\..\Views\Formulario_S_O\Details.cshtml"
            Write(Html.ActionLink("Espirometría", "Edit", "Espirometrias", new { id = Espirometria.Id_Espirometria }, null));

#line default
#line hidden
WriteLiteral("\r\n        </dt>\r\n        <dt>\r\n");

WriteLiteral("            ");


#line 74 "..\..\Views\Formulario_S_O\Details.cshtml"
            Write(Html.ActionLink("Rayos X", "Edit", "RayosXes", new { id = RayosX.Id_rayos_X }, null));

#line default
#line hidden
WriteLiteral("\r\n        </dt>\r\n        <dt>\r\n");

WriteLiteral("            ");


#line 77 "..\..\Views\Formulario_S_O\Details.cshtml"
            Write(Html.ActionLink("Consentimiento Informado", "Edit", "Consentimiento_Informado", new { id = Consentimiento_Informado.Id_Consentimiento_Informado }, null));

#line default
#line hidden
WriteLiteral("\r\n        </dt>\r\n        <dt>\r\n");

WriteLiteral("            ");


#line 80 "..\..\Views\Formulario_S_O\Details.cshtml"
            Write(Html.ActionLink("Electrocardiograma", "Edit", "EKGs", new { id = EKG.Id_EKG }, null));

#line default
#line hidden
WriteLiteral("\r\n        </dt>\r\n\r\n    </dl>\r\n</div>\r\n<div>\r\n    <div id=\"guardarExpedientes\">\r\n     " +
"   <h2>Archivos Anexos</h2>\r\n\r\n        \r\n            <h4>Seleccione otros archivos q" +
"ue desee agregar al expediente</h4>\r\n            <hr />\r\n\r\n");


#line 95 "..\..\Views\Formulario_S_O\Details.cshtml"
 // BeginForm with null action and controller posts back to the URL of the current request. The
 // multipart enctype is what lets the browser send the chosen file together with the text fields.
 using (Html.BeginForm(null, null, FormMethod.Post, new { enctype = "multipart/form-data" }))
            {
                

#line default
#line hidden

#line 97 "..\..\Views\Formulario_S_O\Details.cshtml"
                // The anti-forgery token is written inside the form so it travels with the upload
                // post.
                Write(Html.AntiForgeryToken());

#line default
#line hidden
WriteLiteral("                <input type=\"hidden\" name=\"data1\" id=\"data1\"");


#line 98 "..\..\Views\Formulario_S_O\Details.cshtml"
                                                        // Hidden field data1 carries the form id, so the
                                                        // posted upload can be tied to this form.
                                                        WriteAttribute("value", Tuple.Create(" value=\"", 4587), Tuple.Create("\"", 4619)
                
#line 98 "..\..\Views\Formulario_S_O\Details.cshtml"
                                                         , Tuple.Create(Tuple.Create("", 4595), Tuple.Create<System.Object, System.Int32>(Model.Id_Formulario_S_O
#line default
#line hidden
, 4595), false)
);

WriteLiteral(" />\r\n");


#line 99 "..\..\Views\Formulario_S_O\Details.cshtml"

// The file input is named Archivo and the description box data. Together with data1, these are the
// field names the post receives.
WriteLiteral("                <table width=\"100%\">\r\n\r\n                    <tr>\r\n                   " +
"     <td><strong>Archivo:</strong></td>\r\n                        <td><input type=\"" +
"file\" name=\"Archivo\" class=\"form-control-file\" /></td>\r\n                     " +
"   <td><strong>Descripcion:</strong></td>\r\n                        <td><input t" +
"ype=\"text\" name=\"data\" id=\"data\" class=\"form-control\" /></td>\r\n               " +
"         <td><input type=\"submit\" value=\"Subir\" class=\"btn btn-default\" /></td>" +
"\r\n\r\n                    </tr>\r\n                </table>\r\n");


#line 112 "..\..\Views\Formulario_S_O\Details.cshtml"
                
            }

#line default
#line hidden
WriteLiteral("        <br />\r\n");

WriteLiteral("\r\n            <table class=\"table\">\r\n                <tr>\r\n                    <th" +
" width=\"750\">Descripción</th>\r\n                    <th>Mostrar</th>\r\n            " +
"        <th>Eliminar</th>\r\n                </tr>\r\n                \r\n");


#line 114 "..\..\Views\Formulario_S_O\Details.cshtml"
         // Attachments are filtered by form id in the database and materialised by ToList, then
         // sorted ascending by Descripcion in memory. For example, descriptions Rx, Audio and
         // Examen come out as Audio, Examen, Rx. With no attachments, only the header row is
         // written.
         foreach (var item in db.ArchivosExtras.Where(a=>a.Id_Formulario_S_O == Model.Id_Formulario_S_O).ToList().OrderBy(b => b.Descripcion))
        {
            

#line default
#line hidden
WriteLiteral("                    <tr>\r\n                        <td>");


#line 126 "..\..\Views\Formulario_S_O\Details.cshtml"
       Write(item.Descripcion);

#line default
#line hidden
WriteLiteral("</td>\r\n                        <td><a");


#line 127 "..\..\Views\Formulario_S_O\Details.cshtml"
                        // The Mostrar button links straight to the attachment's stored link value,
                        // and target _blank opens it in a new tab.
                        WriteAttribute("href", Tuple.Create(" href=\"", 5762), Tuple.Create("\"", 5782)
#line default
#line hidden
#line 127 "..\..\Views\Formulario_S_O\Details.cshtml"
           , Tuple.Create(Tuple.Create("", 5769), Tuple.Create<System.Object, System.Int32>(item.link
#line default
#line hidden
, 5769), false)
);

WriteLiteral(" class=\"btn btn-default\" target=\"_blank\">Mostrar</a></td>\r\n                     " +
"   <td>");


#line 128 "..\..\Views\Formulario_S_O\Details.cshtml"
       // Delete goes to the ArchivosExtras controller with the attachment's own id. The anonymous
       // attributes object styles the link as a button.
       Write(Html.ActionLink("Eliminar...", "Delete", "ArchivosExtras", new { id = item.Id_ArchivoExtra }, new { @class = "btn btn-default" }));

#line default
#line hidden
WriteLiteral("</td>\r\n                    </tr>\r\n");


#line 131 "..\..\Views\Formulario_S_O\Details.cshtml"
        }

#line default
#line hidden
WriteLiteral("            </table>\r\n\r\n        </div>\r\n        <p>\r\n");


#line 134 "..\..\Views\Formulario_S_O\Details.cshtml"
            
            

#line default
#line hidden
            
            #line 135 "..\..\Views\Formulario_S_O\Details.cshtml"
             // Only users whose id_rol is 1 or 4 see the link to edit the form itself. The section
             // links above are written for every user.
             if ((User.id_rol == 1) || (User.id_rol == 4))
            {
            

#line default
#line hidden
            
            #line 136 "..\..\Views\Formulario_S_O\Details.cshtml"
           Write(Html.ActionLink("Editar", "Edit", new { id = Model.Id_Formulario_S_O }));

#line default
#line hidden
            
            #line 136 "..\..\Views\Formulario_S_O\Details.cshtml"
                                                                                        
            }

#line default
#line hidden
// This separator is written whether or not the Editar link was.
WriteLiteral("|\r\n\r\n\r\n");

WriteLiteral("            ");


#line 140 "..\..\Views\Formulario_S_O\Details.cshtml"
            Write(Html.ActionLink("Ver Todos", "Index"));

#line default
#line hidden
WriteLiteral("\r\n\r\n        </p>\r\n    </div>");


    }
}
}
#pragma warning restore 1591
