/*
 * Serves the restaurant's process pages: each action sets a title, sometimes adds route or session
 * values to ViewBag, and returns HTML built by Theme.GetLayoutTemplateWithView from the ViewData
 * with the "aceAdmin" theme, a layout name and a view name. Because ViewBag and ViewData share one
 * store, everything set here reaches that helper. The constructor runs before any action, so each
 * page starts with the same two dictionaries in place.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using global.helper;
using domain.theme;

namespace framework.web.restaurant.Controllers
{
    [global.helper.Session.SessionCheck()]
    [global.helper.Http.CompressHttp()]
    public class ProcesosController : Controller
    {
        /// <summary>
        /// Seeds empty DepFilesJs and DepFilesCss dictionaries so every action's ViewData holds
        /// both keys; no action here adds entries to them.
        /// </summary>
        public ProcesosController()
        {
            this.ViewBag.DepFilesJs = new Dictionary<string, object>();
            this.ViewBag.DepFilesCss = new Dictionary<string, object>();
        }

        public ActionResult PuntoVenta()
        {
            this.ViewBag.Title = "Punto de Venta";
            // Returns the helper's string as a ContentResult, so the MVC view engine is bypassed
            // and the page markup comes entirely from Theme.
            return new ContentResult { Content = Theme.GetLayoutTemplateWithView(this.ViewData, "aceAdmin", "page-sidebar", "puntoventa") };
        }

        public ActionResult PuntoCocina()
        {
            this.ViewBag.Title = "Punto de Cocina";
            return new ContentResult { Content = Theme.GetLayoutTemplateWithView(this.ViewData, "aceAdmin", "page-sidebar", "puntococina") };
        }

        public ActionResult GestionCaja()
        {
            this.ViewBag.Title = "Gestión de caja";
            return new ContentResult { Content = Theme.GetLayoutTemplateWithView(this.ViewData, "aceAdmin", "page-sidebar", "gestioncaja") };
        }

        /// <summary>
        /// All four segments are required, so a URL missing any of them does not match this route;
        /// the values reach ViewBag as unparsed strings.
        /// </summary>
        [Route("Procesos/ArqueoCajaVendedor/{caja}/{vendedor}/{fecha}/{operacion}/")]
        public ActionResult ArqueoCajaVendedor(string caja, string vendedor, string fecha, string operacion)
        {
            this.ViewBag.CAJA = caja;
            this.ViewBag.VENDEDOR = vendedor;
            this.ViewBag.FECHA = fecha;
            this.ViewBag.OPERACION = operacion;
            this.ViewBag.Title = "Arqueo de caja de vendedor";
            return new ContentResult { Content = Theme.GetLayoutTemplateWithView(this.ViewData, "aceAdmin", "page-sidebar", "arqueocajavendedor") };
        }

        public ActionResult RegistroVenta()
        {
            this.ViewBag.Title = "Registro de Ventas";
            return new ContentResult { Content = Theme.GetLayoutTemplateWithView(this.ViewData, "aceAdmin", "page-sidebar", "registroventa") };
        }

        /// <summary>
        /// Every segment is optional but positional, so a later flag needs the earlier segments
        /// too. Only presence matters: for Procesos/NuevaVenta/15/x, the title becomes "Editar
        /// Venta", C_VENTA is "15", NC is "*", and ND and VISTAPREVIA stay unset.
        /// </summary>
        [Route("Procesos/NuevaVenta/{id?}/{notacredito?}/{notadebito?}/{vistaprevia?}")]
        public ActionResult NuevaVenta(string id, string notacredito, string notadebito, string vistaprevia)
        {
            this.ViewBag.Title = "Nueva Venta (Pendiente)";
            this.ViewBag.C_VENTA = id;
            // Taken from the session, so it is null when the session lacks that key.
            this.ViewBag.C_EMPRESA = Session["SESSION_EMPRESA"];
            if (id != null)
            {
                // Overrides the default title set above, which is why the default is assigned
                // first.
                this.ViewBag.Title = "Editar Venta";
            }
            if (notacredito != null)
            {
                this.ViewBag.NC = "*";
            }
            if (notadebito != null)
            {
                this.ViewBag.ND = "*";
            }
            if (vistaprevia != null)
            {
                this.ViewBag.VISTAPREVIA = "*";
            }
            return new ContentResult { Content = Theme.GetLayoutTemplateWithView(this.ViewData, "aceAdmin", "page-sidebar", "nuevaventa") };
        }

        public ActionResult CargarXML()
        {
            this.ViewBag.Title = "Cargar XML de Ventas";
            this.ViewBag.ModoTrabajo = "Ventas";
            this.ViewBag.Libro = "048";
            this.ViewBag.CodLibro = "VENT";
            return new ContentResult { Content = Theme.GetLayoutTemplateWithView(this.ViewData, "aceAdmin", "page-sidebar", "ventas_xml") };
        }

        public ActionResult RegistroEgresos()
        {
            this.ViewBag.Title = "Registro de Egresos";
            return new ContentResult { Content = Theme.GetLayoutTemplateWithView(this.ViewData, "aceAdmin", "page-sidebar", "registroegresos") };
        }

        public ActionResult NuevoEgreso()
        {
            this.ViewBag.Title = "Nuevo Egreso";
            // This is the only action here that uses the "empty" layout instead of "page-sidebar".
            return new ContentResult { Content = Theme.GetLayoutTemplateWithView(this.ViewData, "aceAdmin", "empty", "nuevoegreso") };
        }
    }
}
