/*
 * Resolves MVC views without reading Razor files: both Find methods turn the controller route
 * value and the view name into a class name in this assembly. If that class exists, it is wrapped
 * in VistaPrecompilada. Its Render creates an instance of the class, connects it to the view
 * context and runs it into the response writer.
 */
namespace WebParaSelritro
{
    using System;
    using System.IO;
    using System.Web.Mvc;
    using System.Web.WebPages;

    /// <summary>
    /// Renders ~/Views/{controller}/{view}.cshtml from its precompiled class
    /// ASP._Page_Views_{controller}_{view}_cshtml in this assembly.
    /// </summary>
    public class VistasPrecompiladas : IViewEngine
    {
        public ViewEngineResult FindView(ControllerContext controllerContext, string viewName, string masterName, bool useCache)
        {
            // masterName is dropped, so full views and partial views resolve the same way.
            return FindPartialView(controllerContext, viewName, useCache);
        }

        public ViewEngineResult FindPartialView(ControllerContext controllerContext, string partialViewName, bool useCache)
        {
            string controlador = controllerContext.RouteData.GetRequiredString("controller");
            string ruta = "~/Views/" + controlador + "/" + partialViewName + ".cshtml";
            // Example: controller "Formulario_S_O" with view "Index" looks up
            // "ASP._Page_Views_Formulario_S_O_Index_cshtml". Assembly.GetType is case-sensitive
            // here.
            Type tipo = GetType().Assembly.GetType("ASP._Page_Views_" + controlador + "_" + partialViewName + "_cshtml");
            if (tipo == null)
            {
                // A searched-locations result lets MVC try the next engine, and MVC lists this
                // path if no engine finds the view.
                return new ViewEngineResult(new[] { ruta });
            }
            return new ViewEngineResult(new VistaPrecompilada(tipo, ruta), this);
        }

        /// <summary>
        /// Nothing to release, because every Render creates its own page instance.
        /// </summary>
        public void ReleaseView(ControllerContext controllerContext, IView view)
        {
        }

        private class VistaPrecompilada : IView
        {
            private readonly Type tipo;
            private readonly string ruta;

            public VistaPrecompilada(Type tipo, string ruta)
            {
                this.tipo = tipo;
                this.ruta = ruta;
            }

            public void Render(ViewContext viewContext, TextWriter writer)
            {
                // A new page object on each render, so no page state carries over between
                // requests.
                var pagina = (WebViewPage)Activator.CreateInstance(tipo);
                pagina.VirtualPath = ruta;
                pagina.ViewContext = viewContext;
                pagina.ViewData = viewContext.ViewData;
                // InitHelpers builds the page helpers from ViewContext, so it must run after
                // ViewContext and ViewData are set.
                pagina.InitHelpers();
                pagina.ExecutePageHierarchy(new WebPageContext(viewContext.HttpContext, null, null), writer, null);
            }
        }
    }
}
