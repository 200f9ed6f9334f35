/*
 * Renders the maintenance screens (configuration, document series, cost centres, categories,
 * clients, products, services and price lists) as raw HTML content. Each action sets
 * ViewBag.Title, sometimes adds a filter condition built from the route id and the session's
 * company, and then passes ViewData to Theme.GetLayoutTemplateWithView with the "aceAdmin" theme,
 * either the "page-sidebar" or the "empty" layout, and a view name. The returned string is sent
 * back through Content.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using domain.theme;
using framework.web.restaurant;
using @global.helper.Session;


namespace framework.web.restaurant.Controllers
{
    [SessionCheck]
    public class MantenimientoController : Controller
    {
        /// <summary>
        /// Seeds empty dependency dictionaries before any action runs, so every template rendered
        /// from this ViewData receives DepFilesJs and DepFilesCss as non-null values.
        /// </summary>
        public MantenimientoController()
        {
            ViewBag.DepFilesJs = new Dictionary<string, object>();
            ViewBag.DepFilesCss = new Dictionary<string, object>();
        }

        public ActionResult Configuracion()
        {
            ViewBag.Title = "Configuracion";

            return Content(Theme.GetLayoutTemplateWithView(ViewData, "aceAdmin", "page-sidebar", "configuracion", null, null));
        }

        public ActionResult ConfiguracionSerie()
        {
            ViewBag.Title = "Series de Documento";

            // The "empty" layout is used here instead of "page-sidebar", which the configuration
            // page itself uses.
            return Content(Theme.GetLayoutTemplateWithView(ViewData, "aceAdmin", "empty", "configuracion_serie", null, null));
        }

        public ActionResult CentroCostoRegistro()
        {
            ViewBag.Title = "Centros de Costo";

            return Content(Theme.GetLayoutTemplateWithView(ViewData, "aceAdmin", "empty", "configuracion_cc", null, null));
        }

        public ActionResult Categorias()
        {
            ViewBag.Title = "Categorias";

            return Content(Theme.GetLayoutTemplateWithView(ViewData, "aceAdmin", "page-sidebar", "categorias", null, null));
        }

        public ActionResult Clientes()
        {
            ViewBag.Title = "Mis Clientes";

            return Content(Theme.GetLayoutTemplateWithView(ViewData, "aceAdmin", "page-sidebar",
                "clientes", null, null));
        }


        /// <summary>
        /// An id of "crear" in any letter case marks a new client: Crear is set and the "empty"
        /// layout is used. Any other non-null id sets only Condition. A null id sets neither and
        /// uses the sidebar layout.
        /// </summary>
        public ActionResult ClientesRegistro(string id)
        {
            ViewBag.Title = "Registro de Clientes";

            // Single quotes are doubled so the id stays one SQL literal. For example, id O'Brien
            // with company 01 gives C_CLIENTE = 'O''Brien' AND C_EMPRESA = '01'.
            if (id != null && !id.ToUpper().Equals("CREAR")) ViewBag.Condition = string.Format("C_CLIENTE = '{0}' AND C_EMPRESA = '{1}'", id.Replace("'", "''"), Session["SESSION_EMPRESA"].ToString());

            if (id != null && id.ToUpper().Equals("CREAR"))
            {
                ViewBag.Crear = true;

                return Content(Theme.GetLayoutTemplateWithView(ViewData, "aceAdmin", "empty", "clientes_registro", null, null));
            }

            return Content(Theme.GetLayoutTemplateWithView(ViewData, "aceAdmin", "page-sidebar", "clientes_registro", null, null));
        }

        public ActionResult Productos()
        {
            ViewBag.Title = "Productos";

            return Content(Theme.GetLayoutTemplateWithView(ViewData, "aceAdmin", "page-sidebar", "productos", null, null));
        }

        public ActionResult ProductoRegistro(string id)
        {
            ViewBag.Title = "Registro de Productos";

            // There is no create keyword here, so any non-null id, including "CREAR", becomes a
            // product filter.
            if (id != null)
                ViewBag.Condition = string.Format("C_PRODUCTO = '{0}' AND C_EMPRESA = '{1}'", id.Replace("'", "''"), Session["SESSION_EMPRESA"].ToString());

            return Content(Theme.GetLayoutTemplateWithView(ViewData, "aceAdmin", "page-sidebar", "productos_registro", null, null));
        }

        public ActionResult Servicio()
        {
            ViewBag.Title = "Servicios";

            return Content(Theme.GetLayoutTemplateWithView(ViewData, "aceAdmin", "page-sidebar", "servicios", null, null));
        }

        public ActionResult ServicioRegistro(string id)
        {
            ViewBag.Title = "Registro de Servicios";

            // Services are filtered on C_PRODUCTO, the same column the product registration filter
            // uses.
            if (id != null)
                ViewBag.Condition = string.Format("C_PRODUCTO='{0}' AND C_EMPRESA = '{1}'", id.Replace("'", "''"), Session["SESSION_EMPRESA"].ToString());

            return Content(Theme.GetLayoutTemplateWithView(ViewData, "aceAdmin", "page-sidebar", "servicios_registro", null, null));
        }

        public ActionResult ListaPrecio()
        {
            ViewBag.Title = "Lista de precio";

            return Content(Theme.GetLayoutTemplateWithView(ViewData, "aceAdmin", "page-sidebar", "listaprecio", null, null));
        }

        /// <summary>
        /// No Title is set, so ViewBag.Title stays null for this view.
        /// </summary>
        public ActionResult ListaPrecioRegistro()
        {
            return Content(Theme.GetLayoutTemplateWithView(ViewData, "aceAdmin", "empty", "listaprecioregistro", null, null));
        }
    }
}
