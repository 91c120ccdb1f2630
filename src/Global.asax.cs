namespace ASP
{
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Routing;
    using WebParaSelritro;
    using WebParaSelritro.Models;

    /// <summary>
    /// The site's application class, as precompiling Global.asax names it.
    /// </summary>
    public class global_asax : HttpApplication
    {
        protected void Application_Start()
        {
            RouteTable.Routes.MapRoute(
                name: "Default",
                url: "{controller}/{action}/{id}",
                defaults: new { controller = "SignIn", action = "Index", id = UrlParameter.Optional }
            );
            ViewEngines.Engines.Insert(0, new VistasPrecompiladas());
            using (var db = new obrivex_form_s_oEntities())
            {
                db.Database.EnsureCreated();
            }
        }

        protected void Application_BeginRequest()
        {
            // Mono writes the charset into Content-Type only once this getter has run.
            _ = Response.Charset;
        }
    }
}
