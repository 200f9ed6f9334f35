/*
 * Picks where the session user lands on entering the restaurant module. Index sends two petitions
 * in one Execute call: a user-level lookup and an options lookup for module /restaurant, keyed by
 * the session user and company. It reads the flag from the first response and the option from the
 * second. SESSION_ID and SESSION_EMPRESA must already be in the session.
 */
using domain.client.Helper;
using global.helper.Session;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

namespace framework.web.restaurant.Controllers
{
    /// <summary>
    /// Declared on the class, so SessionCheck applies to every action here.
    /// </summary>
    [SessionCheck]
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            // Each petition names its script in the "script" item and passes its parameters as the
            // remaining name/value items.
            List<ClientResponse> clientResponses = new ClientRequest
            {
                petitions = new List<ClientRequest.Petition> {
                    new ClientRequest.Petition {
                        items = new List<ClientRequest.Petition.ItemPetition> {
                            new ClientRequest.Petition.ItemPetition {
                                name = "script",
                                value = "gbl_obtener_nivel_usuario"
                            },
                            new ClientRequest.Petition.ItemPetition {
                                name = "C_USUARIO",
                                value = Session["SESSION_ID"]
                            }
                        }
                    },
                    new ClientRequest.Petition {
                        items = new List<ClientRequest.Petition.ItemPetition> {
                            new ClientRequest.Petition.ItemPetition {
                                name = "script",
                                value = "gbl_obtener_opciones_modulo"
                            },
                            new ClientRequest.Petition.ItemPetition {
                                name = "CodUsuario",
                                value = Session["SESSION_ID"]
                            },
                            new ClientRequest.Petition.ItemPetition {
                                name = "CodModulo",
                                value = "/restaurant"
                            },
                            new ClientRequest.Petition.ItemPetition {
                                name = "CodEmpresa",
                                value = Session["SESSION_EMPRESA"]
                            },
                        }
                    }
                }

            }.Execute();

            // Reads the flag from the first row. An empty row list or a missing key throws here
            // rather than reaching either redirect.
            string W_FLAG = ((List<Dictionary<string, object>>)clientResponses[0].rows)[0]["FLAG_CREADO_EMPRESA"].ToString();

            // Only an exact, case-sensitive "*" counts; any other text, even with spaces around
            // it, goes to Resumen.
            if (W_FLAG.Equals("*"))
            {
                string W_LLAMADA = ((List<Dictionary<string, object>>)clientResponses[1].rows)[0]["ACCION_OPCION"].ToString();
                // A value without a slash leaves W_PARTES with one element and W_PARTES[1] throws.
                string[] W_PARTES = W_LLAMADA.Split('/');
                // RedirectToAction takes the action first and then the controller, so
                // "Ventas/Index" redirects to Index on Ventas. Text after a second slash is
                // dropped.
                return RedirectToAction(W_PARTES[1], W_PARTES[0]);
            }
            else
            {
                // Fallback for any flag other than "*".
                return RedirectToAction("Resumen", "Reportes");
            }
        }
    }
}
