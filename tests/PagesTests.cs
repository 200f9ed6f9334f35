using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Xunit;

// Talks HTTP to the application that run.sh serves at 127.0.0.1:8080, on the rows of data.sql.
public class PagesTests
{
    static async Task<HttpClient> Client(string user = null, string company = "E1")
    {
        var client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false, CookieContainer = new CookieContainer() })
        {
            BaseAddress = new Uri("http://127.0.0.1:8080/")
        };
        if (user != null)
            Assert.Equal(HttpStatusCode.Found, (await client.GetAsync($"SignIn?usuario={user}&empresa={company}")).StatusCode);
        return client;
    }

    [Fact]
    public async Task PageLeadsToSignInWithoutSessionAndOpensWithIt()
    {
        Assert.Equal("/SignIn", (await (await Client()).GetAsync("Reportes/ReporteVentas")).Headers.Location.OriginalString);
        Assert.Contains("<title>Reporte de Ventas</title>", await (await Client("MESERO")).GetStringAsync("Reportes/ReporteVentas"));
    }

    [Theory]
    [InlineData("ADMIN", "/Procesos/PuntoVenta")]
    [InlineData("MESERO", "/Reportes/Resumen")]
    [InlineData("CAJERO", "/Reportes/Resumen")]
    public async Task LandingPageFollowsUserLevel(string user, string location)
    {
        var response = await (await Client(user)).GetAsync("");
        Assert.Equal(HttpStatusCode.Found, response.StatusCode);
        Assert.Equal(location, response.Headers.Location.OriginalString);
    }

    [Fact]
    public async Task UserWithoutRowSeesErrorView()
    {
        var response = await (await Client("NADIE")).GetAsync("");
        Assert.Equal(HttpStatusCode.InternalServerError, response.StatusCode);
        Assert.Contains("<title>Error</title>", await response.Content.ReadAsStringAsync());
    }

    [Theory]
    [InlineData("Mantenimiento/Configuracion", "Configuracion", "page-sidebar", "configuracion")]
    [InlineData("Mantenimiento/ConfiguracionSerie", "Series de Documento", "empty", "configuracion_serie")]
    [InlineData("Mantenimiento/CentroCostoRegistro", "Centros de Costo", "empty", "configuracion_cc")]
    [InlineData("Mantenimiento/Categorias", "Categorias", "page-sidebar", "categorias")]
    [InlineData("Mantenimiento/Clientes", "Mis Clientes", "page-sidebar", "clientes")]
    [InlineData("Mantenimiento/ClientesRegistro/crear", "Registro de Clientes", "empty", "clientes_registro", "id=\"Condition\"></", "id=\"Crear\">True<")]
    [InlineData("Mantenimiento/ClientesRegistro/C'1", "Registro de Clientes", "page-sidebar", "clientes_registro", "id=\"Crear\"></", "C_CLIENTE = &#39;C&#39;&#39;1&#39; AND C_EMPRESA = &#39;E1&#39;")]
    [InlineData("Mantenimiento/Productos", "Productos", "page-sidebar", "productos")]
    [InlineData("Mantenimiento/ProductoRegistro/P1", "Registro de Productos", "page-sidebar", "productos_registro", "C_PRODUCTO = &#39;P1&#39; AND C_EMPRESA = &#39;E1&#39;")]
    [InlineData("Mantenimiento/Servicio", "Servicios", "page-sidebar", "servicios")]
    [InlineData("Mantenimiento/ServicioRegistro/S1", "Registro de Servicios", "page-sidebar", "servicios_registro", "C_PRODUCTO=&#39;S1&#39; AND C_EMPRESA = &#39;E1&#39;")]
    [InlineData("Mantenimiento/ListaPrecio", "Lista de precio", "page-sidebar", "listaprecio")]
    [InlineData("Mantenimiento/ListaPrecioRegistro", "", "empty", "listaprecioregistro")]
    [InlineData("Procesos/PuntoVenta", "Punto de Venta", "page-sidebar", "puntoventa")]
    [InlineData("Procesos/PuntoCocina", "Punto de Cocina", "page-sidebar", "puntococina")]
    [InlineData("Procesos/GestionCaja", "Gesti&#243;n de caja", "page-sidebar", "gestioncaja")]
    [InlineData("Procesos/ArqueoCajaVendedor/C1/V1/2026-12-01/O1", "Arqueo de caja de vendedor", "page-sidebar", "arqueocajavendedor",
        "id=\"CAJA\">C1<", "id=\"VENDEDOR\">V1<", "id=\"FECHA\">2026-12-01<", "id=\"OPERACION\">O1<")]
    [InlineData("Procesos/RegistroVenta", "Registro de Ventas", "page-sidebar", "registroventa")]
    [InlineData("Procesos/NuevaVenta", "Nueva Venta (Pendiente)", "page-sidebar", "nuevaventa",
        "id=\"C_VENTA\"></", "id=\"C_EMPRESA\">E1<", "id=\"NC\"></", "id=\"ND\"></", "id=\"VISTAPREVIA\"></")]
    [InlineData("Procesos/NuevaVenta/V001", "Editar Venta", "page-sidebar", "nuevaventa", "id=\"C_VENTA\">V001<", "id=\"NC\"></")]
    [InlineData("Procesos/NuevaVenta/V001/1/1/1", "Editar Venta", "page-sidebar", "nuevaventa", "id=\"NC\">*<", "id=\"ND\">*<", "id=\"VISTAPREVIA\">*<")]
    [InlineData("Procesos/CargarXML", "Cargar XML de Ventas", "page-sidebar", "ventas_xml", "id=\"ModoTrabajo\">Ventas<", "id=\"Libro\">048<", "id=\"CodLibro\">VENT<")]
    [InlineData("Procesos/RegistroEgresos", "Registro de Egresos", "page-sidebar", "registroegresos")]
    [InlineData("Procesos/NuevoEgreso", "Nuevo Egreso", "empty", "nuevoegreso")]
    [InlineData("Reportes/Resumen", "Resumen Punto de Venta", "page-sidebar", "resumenventas", "id=\"MESERO\">*<")]
    [InlineData("Reportes/ReporteEstadisticos", "Reporte estad&#237;stico", "page-sidebar", "reporteestadisticos")]
    [InlineData("Reportes/ModalEstadistico", "", "empty", "modalestadistico")]
    [InlineData("Reportes/ReporteVentasDetalladas", "Reporte de ventas detalladas", "page-sidebar", "reporteventasdetalladas")]
    [InlineData("Reportes/ModalDetallado", "", "empty", "modaldetallado")]
    [InlineData("Reportes/ReporteCarteraCliente", "Cartera de clientes", "page-sidebar", "reportecarteraclientes")]
    [InlineData("Reportes/ResumenVentas", "Resumen de ventas", "page-sidebar", "reporteresumenventas")]
    [InlineData("Reportes/ReporteIngresosEgresos", "Reporte de Ingresos vs Egresos", "page-sidebar", "reporteingresosegresos")]
    [InlineData("Reportes/ReporteVentas", "Reporte de Ventas", "page-sidebar", "reporteventas")]
    [InlineData("Reportes/ReporteComandas", "Reporte de Comandas", "page-sidebar", "reportecomandas")]
    [InlineData("Reportes/ReporteCortesias", "Reporte de Cortesias", "page-sidebar", "reportecortesias")]
    [InlineData("Reportes/ReporteComparativo", "Reporte Comparativo", "page-sidebar", "reportecomparativo",
        "<script src=\"/Content/Reportes/ReporteComparativo.js\"></script>")]
    [InlineData("Reportes/ReporteGerencial", "Reporte Gerencial", "page-sidebar", "reportegerencial")]
    public async Task ScreenOpensWithItsTitleLayoutViewAndValues(string path, string title, string bodyClass, string view, params string[] values)
    {
        string page = await (await Client("ADMIN")).GetStringAsync(path);
        Assert.Contains($"<title>{title}</title>", page);
        Assert.Contains($"<body class=\"{bodyClass}\">", page);
        Assert.Contains($"<h1 id=\"{view}\">", page);
        foreach (string value in values)
            Assert.Contains(value, page);
    }

    [Fact]
    public async Task ProcesosPagesAreCompressedWhenAccepted()
    {
        HttpClient client = await Client("ADMIN");
        foreach (var (encoding, decode) in new (string, Func<Stream, Stream>)[] {
            ("gzip", s => new GZipStream(s, CompressionMode.Decompress)),
            ("deflate", s => new DeflateStream(s, CompressionMode.Decompress)),
            ("", s => s) })
        {
            var request = new HttpRequestMessage(HttpMethod.Get, "Procesos/PuntoVenta");
            if (encoding != "") request.Headers.Add("Accept-Encoding", encoding);
            var response = await client.SendAsync(request);
            Assert.Equal(encoding, string.Join(",", response.Content.Headers.ContentEncoding));
            string page = new StreamReader(decode(await response.Content.ReadAsStreamAsync())).ReadToEnd();
            Assert.Contains("<title>Punto de Venta</title>", page);
        }
    }
}
