using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Mvc;

namespace domain.theme
{
    /// <summary>
    /// Builds a whole page: the layout Themes/{Layout}/layout.html around the view
    /// Views/{controller}/{View}.html, with the view's script and style files from ViewData's
    /// DepFilesJs and DepFilesCss, and every {{NAME}} replaced by ViewData[NAME], HTML-encoded.
    /// </summary>
    public static class Theme
    {
        public static string GetLayoutTemplateWithView(ViewDataDictionary ViewData, string Layout, string BodyClass, string View,
            IDictionary<string, object> DepFilesJs = null, IDictionary<string, object> DepFilesCss = null)
        {
            HttpContext context = HttpContext.Current;
            string controller = context.Request.RequestContext.RouteData.GetRequiredString("controller");
            string files = Tags(DepFilesCss ?? ViewData["DepFilesCss"], View, "<link rel=\"stylesheet\" href=\"{0}\">")
                + Tags(DepFilesJs ?? ViewData["DepFilesJs"], View, "<script src=\"{0}\"></script>");

            string page = File.ReadAllText(context.Server.MapPath("~/Themes/" + Layout + "/layout.html"))
                .Replace("<!--files-->", files)
                .Replace("{{BodyClass}}", HttpUtility.HtmlEncode(BodyClass))
                .Replace("<!--view-->", File.ReadAllText(context.Server.MapPath("~/Views/" + controller + "/" + View + ".html")));

            return Regex.Replace(page, @"\{\{(\w+)\}\}", match => HttpUtility.HtmlEncode(ViewData[match.Groups[1].Value]));
        }

        /// <summary>
        /// The view is the current action's name in lower case.
        /// </summary>
        public static string GetViewLayoutTemplate(ViewDataDictionary ViewData, string Layout, string BodyClass)
        {
            string action = HttpContext.Current.Request.RequestContext.RouteData.GetRequiredString("action");
            return GetLayoutTemplateWithView(ViewData, Layout, BodyClass, action.ToLowerInvariant());
        }

        private static string Tags(object depFiles, string view, string format)
        {
            var context = new HttpContextWrapper(HttpContext.Current);
            object paths = null;
            (depFiles as IDictionary<string, object>)?.TryGetValue(view, out paths);
            return string.Concat(((IEnumerable<string>)paths ?? Enumerable.Empty<string>())
                .Select(path => string.Format(format, HttpUtility.HtmlAttributeEncode(UrlHelper.GenerateContentUrl(path, context)))));
        }
    }
}
