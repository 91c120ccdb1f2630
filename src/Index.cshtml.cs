/*
 * Renders a searchable list of forms for the user stored in session under "User", whose id_rol
 * decides the search hint, a banner and which per-row links appear. A posted search form offers a
 * free-text box plus a dropdown whose choice a small script copies into that box, so only the
 * box's text is submitted. Below it, a table shows each non-null Formulario_S_O in the model: its
 * number, company, the person and evaluation date from the first matching Info_general record, its
 * state and role-dependent action links. Output is written top to bottom, so the order of the
 * writes is the order of the HTML.
 */
namespace ASP {
    using Microsoft.CSharp.RuntimeBinder;
    using System;
    using System.Collections.Generic;
    using System.Data.Entity;
    using System.Linq;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Mvc.Html;
    using WebParaSelritro.Models;
    
    
    /// <summary>
    /// Strongly typed view over a sequence of Formulario_S_O; Model may be null, and the table body
    /// checks for that before looping.
    /// </summary>
    public class _Page_Views_Formulario_S_O_Index_cshtml : System.Web.Mvc.WebViewPage<System.Collections.Generic.IEnumerable<WebParaSelritro.Models.Formulario_S_O>> {
        public _Page_Views_Formulario_S_O_Index_cshtml() {
        }
        /// <summary>
        /// Casts the request's application object to global_asax; the cast throws
        /// InvalidCastException if the application object is of another type.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        /// <summary>
        /// Builds the whole response in one pass; each write appends to the output in sequence, so
        /// moving a write moves its markup.
        /// </summary>
        public override void Execute() {
            
            #line 4 "..\..\Views\Formulario_S_O\Index.cshtml"
            
            
            #line default
            #line hidden
WriteLiteral("\r\n");



WriteLiteral("\r\n");


            
            #line 6 "..\..\Views\Formulario_S_O\Index.cshtml"
   ViewBag.Title = "Formularios Disponibles"; 

#line default
#line hidden

            
            #line 7 "..\..\Views\Formulario_S_O\Index.cshtml"
    // The `as` cast yields null when the session has no entry or holds another type; later code
    // reads us.id_rol without a check, so the view needs a signed-in Usuario in session.
    Usuario us = Session["User"] as Usuario;
    // This context is created per render and used for one query per row below; it is disposed
    // when the page has rendered.
    using obrivex_form_s_oEntities db = new obrivex_form_s_oEntities();

#line default
#line hidden
WriteLiteral("\r\n\r\n<p>\r\n\r\n</p>\r\n");


            
            #line 14 "..\..\Views\Formulario_S_O\Index.cshtml"
 // With no arguments the form posts back to the current URL, and the using block writes the
 // closing form tag when it ends.
 using (Html.BeginForm())
{
    // Emits the hidden anti-forgery field and its paired cookie; the receiving action must
    // validate them for the token to have any effect.
    Write(Html.AntiForgeryToken());

#line default
#line hidden
WriteLiteral("    <table");

WriteLiteral(" class=\"table\"");

WriteLiteral(" style=\"background-color:white; width:100%\"");

WriteLiteral(">\r\n        <tr>\r\n            <td>&nbsp;</td>\r\n            <td>Buscar por:</td>\r\n            <td>\r\n");


            
            #line 21 "..\..\Views\Formulario_S_O\Index.cshtml"
    // Role 3 gets the shorter hint naming only person fields; every other role, including 1, gets
    // the hint that also lists company and form state.
    string placeholder = "Nombre, Apellido o Cédula";
    if (us.id_rol != 3)
    {
        placeholder = "Nombre, Apellido, Cédula, Empresa o Estado del formulario";
    }

#line default
#line hidden
WriteLiteral("\r\n                <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" class=\"form-control\"");

// The id "data" is how the closing script finds this box; changing it breaks the dropdown copy.
WriteLiteral(" id=\"data\"");

// "data" is the only posted field for the search, since the dropdown below has no name.
WriteLiteral(" name=\"data\"");

// Writes the placeholder attribute from the role-chosen text, passed as a value rather than
// literal markup so it is attribute-encoded.
WriteAttribute("placeholder", Tuple.Create(" placeholder=\"", 807), Tuple.Create("\"", 833)
            
            #line 31 "..\..\Views\Formulario_S_O\Index.cshtml"
, Tuple.Create(Tuple.Create("", 821), Tuple.Create<System.Object, System.Int32>(placeholder
            
            #line default
            #line hidden
, 821), false)
);

WriteLiteral(" style=\"width: 600px;\"");

WriteLiteral(">\r\n            </td>\r\n\r\n<td>Buscar Por:</td>\r\n\r\n<td>\r\n\r\n    <select");

WriteLiteral(" class=\"form-control\"");

// On change the selected option's value replaces the box text; for example, picking "Enf.
// Auditiva" puts "enf_auditiva" into the box, while options without a value attribute such as
// "Asma" copy their visible text.
WriteLiteral(" onchange=\"pasarEnfermedad(this)\"");

// This first option has no value, so picking it copies "Seleccionar..." into the search box.
WriteLiteral(">\r\n        <option>Seleccionar...</option>\r\n        <optgroup");

WriteLiteral(" label=\"Antecedentes Patológicos\"");

WriteLiteral(">\r\n            <option>ACV</option>\r\n            <option>Asma</option>\r\n            <option>Cancer</option>\r\n            <option>Cervicalgia</option>\r\n            <option>Chikungunya</option>\r\n            <option>Dengue</option>\r\n            <option>Diabetes</option>\r\n            <option");

WriteLiteral(" value=\"ETS\"");

WriteLiteral(">E.T.S</option>\r\n            <option");

WriteLiteral(" value=\"enf_auditiva\"");

WriteLiteral(">Enf. Auditiva</option>\r\n            <option");

WriteLiteral(" value=\"Enf_Autoinmune\"");

WriteLiteral(">Enf. Autoinmune</option>\r\n            <option");

WriteLiteral(" value=\"Enf_Cardiaca\"");

WriteLiteral(">Enf. Cardiaca</option>\r\n            <option");

WriteLiteral(" value=\"Enf_Congenita\"");

WriteLiteral(">Enf. Congenita</option>\r\n            <option");

WriteLiteral(" value=\"Enf_Gastrica\"");

WriteLiteral(">Enf. Gastrica</option>\r\n            <option");

WriteLiteral(" value=\"Enf_Mental\"");

WriteLiteral(">Enf. Mental</option>\r\n            <option");

WriteLiteral(" value=\"Enf_Neurologica\"");

WriteLiteral(">Enf. Neurologica</option>\r\n            <option");

WriteLiteral(" value=\"Enf_Osteomuscular\"");

WriteLiteral(">Enf. Osteomuscular</option>\r\n            <option");

WriteLiteral(" value=\"Enf_Renal\"");

WriteLiteral(">Enf. Renal</option>\r\n            <option");

WriteLiteral(" value=\"Enf_Respiratoria\"");

WriteLiteral(">Enf. Respiratoria</option>\r\n            <option");

WriteLiteral(" value=\"Enf_Visual\"");

WriteLiteral(">Enf. Visual</option>\r\n            <option>Epilepsia</option>\r\n            <option>Gastritis</option>\r\n            <option>Hepatitis</option>\r\n            <option");

WriteLiteral(" value=\"Hernia_Abd_\"");

WriteLiteral(">Hernia Abd.</option>\r\n            <option");

WriteLiteral(" value=\"Hernia_discal\"");

WriteLiteral(">Hernia Discal</option>\r\n            <option>Hipertension</option>\r\n            <option");

WriteLiteral(" value=\"Infarto_Cartdiaco\"");

WriteLiteral(">Infarto Cardiaco</option>\r\n            <option>Intoxicaciones</option>\r\n            <option>Leptospirosis</option>\r\n            <option>Lumbalgia</option>\r\n            <option>Malaria</option>\r\n            <option>Neumonia</option>\r\n            <option>Tifoidea</option>\r\n            <option>Tuberculosis</option>\r\n            <option>Ulcera</option>\r\n            <option>Vertigo</option>\r\n            <option>Zika</option>\r\n        </optgroup>\r\n        <optgroup");

WriteLiteral(" label=\"Audiometría\"");

WriteLiteral(">\r\n            <option");

// Audiometry values carry an "A " prefix that becomes part of the search text, e.g. "A Hipoacusia
// leve"; the vision and spirometry groups use "V " and "E " the same way.
WriteLiteral(" value=\"A Audición normal\"");

WriteLiteral(">Audición normal</option>\r\n            <option");

WriteLiteral(" value=\"A Hipoacusia leve\"");

WriteLiteral(">Hipoacusia leve</option>\r\n            <option");

WriteLiteral(" value=\"A Hipoacusia moderada\"");

WriteLiteral(">Hipoacusia moderada</option>\r\n            <option");

WriteLiteral(" value=\"A Hipoacusia severa\"");

WriteLiteral(">Hipoacusia severa</option>\r\n            <option");

WriteLiteral(" value=\"A Hipoacusia profunda\"");

WriteLiteral(">Hipoacusia profunda</option>\r\n        </optgroup>\r\n        <optgroup");

WriteLiteral(" label=\"Examen Visual\"");

WriteLiteral(">\r\n            <option");

WriteLiteral(" value=\"V Normal\"");

WriteLiteral(">Normal</option>\r\n            <option");

WriteLiteral(" value=\"V Daltonico\"");

WriteLiteral(">Daltonico</option>\r\n        </optgroup>\r\n        <optgroup");

WriteLiteral(" label=\"Espirometría\"");

WriteLiteral(">\r\n            <option");

WriteLiteral(" value=\"E patron normal\"");

WriteLiteral(">patron normal</option>\r\n            <option");

WriteLiteral(" value=\"E patron restrictivo\"");

WriteLiteral(">patron restrictivo</option>\r\n            <option");

WriteLiteral(" value=\"E patron obstructivo\"");

WriteLiteral(">patron obstructivo</option>\r\n        </optgroup>\r\n        <optgroup");

WriteLiteral(" label=\"Conclusión\"");

WriteLiteral(">\r\n            <option");

// Conclusion values carry no prefix, so the search text is the bare verdict, e.g. "NO APTO".
WriteLiteral(" value=\"APTO\"");

WriteLiteral(">APTO</option>\r\n            <option");

WriteLiteral(" value=\"APTO CON RESTRICIÓN\"");

WriteLiteral(">APTO CON RESTRICIÓN</option>\r\n            <option");

WriteLiteral(" value=\"NO APTO\"");

WriteLiteral(">NO APTO</option>\r\n            <option");

WriteLiteral(" value=\"APLAZADO\"");

WriteLiteral(">APLAZADO</option>\r\n        </optgroup>\r\n    </select>\r\n            </td>\r\n            <td><input");

// Submitting sends only the text box; the dropdown reaches the server solely through what the
// script copied.
WriteLiteral(" type=\"submit\"");

WriteLiteral(" class=\"form-control\"");

WriteLiteral(" value=\"Buscar\"");

WriteLiteral(" /></td>\r\n            <td>&nbsp;</td>\r\n            <td>&nbsp;</td>\r\n        </tr>\r\n    </table>\r\n");


            
            #line 132 "..\..\Views\Formulario_S_O\Index.cshtml"
}

#line default
#line hidden

            
            #line 133 "..\..\Views\Formulario_S_O\Index.cshtml"
 // Role 3 users see a full-width banner image between the search form and the table; other roles
 // do not.
 if (us.id_rol == 3)
{

#line default
#line hidden
WriteLiteral("        <div");

WriteLiteral(" style=\"background-image: url(\'../../Images/logo melvatro2.jpeg\'); background-size:cover;" +
" width:auto; height:400px;\"");

WriteLiteral(">\r\n        </div>");

            
            #line 135 "..\..\Views\Formulario_S_O\Index.cshtml"
}

#line default
#line hidden
WriteLiteral("\r\n<table");

WriteLiteral(" class=\"table\"");

WriteLiteral(" style=\"background-color:white;\"");

WriteLiteral(">\r\n\r\n");


            
            #line 140 "..\..\Views\Formulario_S_O\Index.cshtml"
     // The header row is written only when a model exists; an empty but non-null list still gets
     // headers with no data rows.
     if( Model != null)
    {

#line default
#line hidden
WriteLiteral("            <tr>\r\n                <th>\r\n                    No. Expediente\r\n          " +
"      </th>\r\n                <th>\r\n                    Empresa\r\n                </" +
"th>\r\n                <th>\r\n                    Persona\r\n                </th>\r\n   " +
"            <th>\r\n                    Fecha de Evaluación\r\n                </th>\r\n " +
"               <th>\r\n");


WriteLiteral("                    ");


            
            #line 154 "..\..\Views\Formulario_S_O\Index.cshtml"
               // DisplayNameFor reads the Estado display name from metadata, so it needs no item
               // and works on an empty list.
               Write(Html.DisplayNameFor(model => model.Estado));

#line default
#line hidden

WriteLiteral("\r\n                </th>\r\n                <th>\r\n\r\n                </th>\r\n     " +
"       </tr>");


            
            #line 161 "..\..\Views\Formulario_S_O\Index.cshtml"
    }

#line default
#line hidden
WriteLiteral("\r\n");


            
            #line 163 "..\..\Views\Formulario_S_O\Index.cshtml"
     if (Model != null)
    {

        

#line default
#line hidden

            
            #line 166 "..\..\Views\Formulario_S_O\Index.cshtml"
         // Null entries are skipped entirely, producing no row rather than an empty one.
         foreach (var item in Model) {
             if (item != null)
             {

#line default
#line hidden
WriteLiteral("                    <tr>\r\n                        <td>\r\n");


WriteLiteral("                            ");


            
            #line 172 "..\..\Views\Formulario_S_O\Index.cshtml"
                       Write(Html.DisplayFor(modelItem => item.Id_Formulario_S_O));

#line default
#line hidden

WriteLiteral("\r\n                        </td>\r\n                        <td>\r\n");


WriteLiteral("                            ");


            
            #line 176 "..\..\Views\Formulario_S_O\Index.cshtml"
                       // Company name comes through the item's Empresa navigation property.
                       Write(Html.DisplayFor(modelItem => item.Empresa.Nombre));

#line default
#line hidden

WriteLiteral("\r\n                        </td>\r\n                        <td>\r\n");


            
            #line 179 "..\..\Views\Formulario_S_O\Index.cshtml"
                             // One database query per row fetches the first Info_general linked to
                             // this form; 50 rows mean 50 queries. With no match the name and date
                             // cells stay empty.
                             var persona = db.Info_general.FirstOrDefault(a => a.Id_Formulario_S_O == item.Id_Formulario_S_O);
                            // Name and surname are written with one space between them; Write
                            // HTML-encodes both values.
                            if( persona != null )
                            {

#line default
#line hidden
WriteLiteral("                                    <span>");


            
            #line 182 "..\..\Views\Formulario_S_O\Index.cshtml"
                                     Write(persona.Nombre);

#line default
#line hidden
WriteLiteral(" ");


            
            #line 182 "..\..\Views\Formulario_S_O\Index.cshtml"
                                                     Write(persona.Apellido);

#line default
#line hidden
WriteLiteral("</span>\r\n");


            
            #line 183 "..\..\Views\Formulario_S_O\Index.cshtml"
                            }

#line default
#line hidden
WriteLiteral("\r\n                        </td>\r\n                        <td>\r\n");


            
            #line 187 "..\..\Views\Formulario_S_O\Index.cshtml"
                               // The same persona found above is reused, so the date cell appears
                               // exactly when the name does.
                               if( persona != null )
                              {

#line default
#line hidden
WriteLiteral(" <span>");


            
            #line 188 "..\..\Views\Formulario_S_O\Index.cshtml"
                                 // Fecha is nullable and .Value throws InvalidOperationException
                                 // when it is empty, so every matched record needs a date; the
                                 // short format follows the current culture.
                                 Write(persona.Fecha.Value.ToShortDateString());

#line default
#line hidden
WriteLiteral("</span> ");


            
            #line 188 "..\..\Views\Formulario_S_O\Index.cshtml"
                                                                                 }

#line default
#line hidden
WriteLiteral("\r\n\r\n                        </td>\r\n                        <td>\r\n\r\n");


WriteLiteral("                            ");


            
            #line 194 "..\..\Views\Formulario_S_O\Index.cshtml"
                       // Shows the form state through its display template.
                       Write(Html.DisplayFor(modelItem => item.Estado));

#line default
#line hidden

WriteLiteral("\r\n                        </td>\r\n                        <td>\r\n");


            
            #line 197 "..\..\Views\Formulario_S_O\Index.cshtml"
                            // Every role except 3 gets the Completar/Editar link to Details for
                            // this form's id.
                            if (us.id_rol != 3)
                            {

#line default
#line hidden
WriteLiteral(" <span>");


            
            #line 198 "..\..\Views\Formulario_S_O\Index.cshtml"
                      Write( Html.ActionLink("Completar/Editar", "Details", new { id = item.Id_Formulario_S_O }));

#line default
#line hidden
WriteLiteral("</span> ");


            
            #line 198 "..\..\Views\Formulario_S_O\Index.cshtml"
                                                                                                                }

#line default
#line hidden
// This separator is written for every row, whatever the role, so role 3 rows start the link cell
// with "|".
WriteLiteral("|\r\n");


WriteLiteral("                            ");


            
            #line 199 "..\..\Views\Formulario_S_O\Index.cshtml"
                       // The print link is shown to all roles and opens PrintPreview in a new tab.
                       Write(Html.ActionLink("Imprimir", "PrintPreview", new { id = item.Id_Formulario_S_O }, new { target = "_blank" }));

#line default
#line hidden
WriteLiteral(" |\r\n");


            
            #line 200 "..\..\Views\Formulario_S_O\Index.cshtml"
                             // Role 3 alone gets the extra-files link, which goes to the Index
                             // action of the ArchivosExtras controller in a new tab.
                             if (us.id_rol == 3)
                            {

#line default
#line hidden

            
            #line 201 "..\..\Views\Formulario_S_O\Index.cshtml"
                       Write(Html.ActionLink("Archivos Extras", "Index", "ArchivosExtras", new { id = item.Id_Formulario_S_O }, new { target = "_blank" }));

#line default
#line hidden

            
            #line 201 "..\..\Views\Formulario_S_O\Index.cshtml"
                                                                                                                                                    }

#line default
#line hidden
WriteLiteral("\r\n\r\n");


            
            #line 203 "..\..\Views\Formulario_S_O\Index.cshtml"
                             // Only role 1 sees the Delete link, a plain GET link to the Delete
                             // action carrying the form id.
                             if( us.id_rol == 1 )
                            {

#line default
#line hidden
WriteLiteral(" <span>");


            
            #line 204 "..\..\Views\Formulario_S_O\Index.cshtml"
                      Write( Html.ActionLink("Delete", "Delete", new { id = item.Id_Formulario_S_O }));

#line default
#line hidden
WriteLiteral("</span> ");


            
            #line 204 "..\..\Views\Formulario_S_O\Index.cshtml"
                                                                                                       }

#line default
#line hidden
WriteLiteral("\r\n                        </td>\r\n                    </tr>\r\n");


            
            #line 207 "..\..\Views\Formulario_S_O\Index.cshtml"
             }
        }
    }

#line default
#line hidden
// Defines pasarEnfermedad, which the dropdown calls; it copies the selected option's value into
// the "data" box, so both the function name and that id must stay in step with the markup above.
WriteLiteral("\r\n\r\n\r\n</table>\r\n\r\n<script>\r\n    function pasarEnfermedad(control) {\r\n\r\n        va" +
"r edit = document.getElementById(\"data\");\r\n        edit.value = control.option" +
"s[control.selectedIndex].value;\r\n    }\r\n</script>\r\n");


        }
    }
}
