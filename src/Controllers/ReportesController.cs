/*
 * Serves the restaurant admin's report pages as HTML strings that Theme builds, instead of going
 * through MVC's view engine. Each action writes values into ViewBag, then hands ViewData to Theme
 * with the "aceAdmin" layout, a body class and, mostly, a view name, and returns the string as
 * Content. Full pages use the "page-sidebar" body class, while the two modal actions use "empty".
 * The constructor fills ViewBag.DepFilesJs before any action runs, so the same ViewData passed to
 * Theme carries that script map. The SessionCheck attribute covers every action in the class.
 */
using System.Web.Mvc;
using global.helper.Session;
using System.Collections.Generic;
using System.Web;
using domain.theme;

namespace framework.web.restaurant.Controllers
{
    /// <summary>
    /// Reportes Controller
    /// </summary>
    [SessionCheck]
    public class ReportesController : Controller
    {
        /// <summary>
        /// Values set here land in the same ViewData that each action later passes to Theme, so
        /// they need no repeating per action.
        /// </summary>
        public ReportesController()
        {
            // Maps a lower-case key to a list of app-relative "~/" script paths; only
            // "reportecomparativo" has an entry, and resolving the paths is left to whatever reads
            // the dictionary.
            ViewBag.DepFilesJs = new Dictionary<string, object>
            {
                { "reportecomparativo", new List<string>{ "~/Content/Reportes/ReporteComparativo.js" } }
            };
        }

        public ActionResult Resumen()
        {
            ViewBag.Title = "Resumen Punto de Venta";
            // Only this action sets MESERO, to "*", and Theme receives it through ViewData along
            // with the title.
            ViewBag.MESERO = "*";
            // Layout para las páginas de administración Sección # 2
            return Content(Theme.GetLayoutTemplateWithView(ViewData, "aceAdmin", "page-sidebar", "resumenventas"));
        }

        public ActionResult ReporteEstadisticos()
        {
            ViewBag.Title = "Reporte estadístico";
            // Layout para las páginas de administración Sección # 2
            return Content(Theme.GetLayoutTemplateWithView(ViewData, "aceAdmin", "page-sidebar", "reporteestadisticos"));
        }

        /// <summary>
        /// Sets no title and uses the "empty" body class in place of "page-sidebar", as
        /// ModalDetallado does too.
        /// </summary>
        public ActionResult ModalEstadistico()
        {
            // Layout para las páginas de administración Sección # 2
            return Content(Theme.GetLayoutTemplateWithView(ViewData, "aceAdmin", "empty", "modalestadistico"));
        }

        public ActionResult ReporteVentasDetalladas()
        {
            ViewBag.Title = "Reporte de ventas detalladas";
            // Layout para las páginas de administración Sección # 2
            return Content(Theme.GetLayoutTemplateWithView(ViewData, "aceAdmin", "page-sidebar", "reporteventasdetalladas"));
        }

        public ActionResult ModalDetallado()
        {
            // Layout para las páginas de administración Sección # 2
            return Content(Theme.GetLayoutTemplateWithView(ViewData, "aceAdmin", "empty", "modaldetallado"));
        }

        public ActionResult ReporteCarteraCliente()
        {
            ViewBag.Title = "Cartera de clientes";
            // Layout para las páginas de administración Sección # 2
            return Content(Theme.GetLayoutTemplateWithView(ViewData, "aceAdmin", "page-sidebar", "reportecarteraclientes"));
        }

        public ActionResult ResumenVentas()
        {
            ViewBag.Title = "Resumen de ventas";
            // Layout para las páginas de administración Sección # 2
            return Content(Theme.GetLayoutTemplateWithView(ViewData, "aceAdmin", "page-sidebar", "reporteresumenventas"));
        }

        public ActionResult ReporteIngresosEgresos()
        {
            ViewBag.Title = "Reporte de Ingresos vs Egresos";
            // Layout para las páginas de administración Sección # 2
            return Content(Theme.GetLayoutTemplateWithView(ViewData, "aceAdmin", "page-sidebar", "reporteingresosegresos"));
        }

        public ActionResult ReporteVentas()
        {
            ViewBag.Title = "Reporte de Ventas";
            return Content(Theme.GetLayoutTemplateWithView(ViewData, "aceAdmin", "page-sidebar", "reporteventas"));
        }

        public ActionResult ReporteComandas()
        {
            ViewBag.Title = "Reporte de Comandas";
            return Content(Theme.GetLayoutTemplateWithView(ViewData, "aceAdmin", "page-sidebar", "reportecomandas"));
        }

        public ActionResult ReporteCortesias()
        {
            ViewBag.Title = "Reporte de Cortesias";
            return Content(Theme.GetLayoutTemplateWithView(ViewData, "aceAdmin", "page-sidebar", "reportecortesias"));
        }

        public ActionResult ReporteComparativo()
        {
            // Unlike every other action, this calls GetViewLayoutTemplate with named arguments and
            // passes no view name; the action's name, lower-cased, matches the
            // "reportecomparativo" key filled in the constructor.
            ViewBag.Title = "Reporte Comparativo";
            // Layout para las páginas de administración Sección # 2
            return Content(Theme.GetViewLayoutTemplate(

                ViewData: ViewData,
                Layout: "aceAdmin",
                BodyClass: "page-sidebar"
                ));
        }

        public ActionResult ReporteGerencial()
        {
            ViewBag.Title = "Reporte Gerencial";
            // Layout para las páginas de administración Sección # 2
            return Content(Theme.GetLayoutTemplateWithView(ViewData, "aceAdmin", "page-sidebar", "reportegerencial"));
        }

    }
}
