using System.IO.Compression;
using System.Web.Mvc;

namespace global.helper.Http
{
    /// <summary>
    /// Compresses the response with gzip, else deflate, when the request's Accept-Encoding allows it.
    /// </summary>
    public class CompressHttpAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            string acceptEncoding = (filterContext.HttpContext.Request.Headers["Accept-Encoding"] ?? "").ToLowerInvariant();
            var response = filterContext.HttpContext.Response;

            if (acceptEncoding.Contains("gzip"))
            {
                response.Filter = new GZipStream(response.Filter, CompressionMode.Compress);
                response.AppendHeader("Content-Encoding", "gzip");
            }
            else if (acceptEncoding.Contains("deflate"))
            {
                response.Filter = new DeflateStream(response.Filter, CompressionMode.Compress);
                response.AppendHeader("Content-Encoding", "deflate");
            }
        }
    }
}
