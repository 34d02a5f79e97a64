/*
 * Serves the polygons of one spill event as JSONP. It checks the optional callback name, reads the
 * REQUEST and optional EPSG values, and passes them to WFSHandler.GetSpillPolygons. The returned
 * SpillEventPolygon list is serialized with Json.NET and written wrapped in the callback. An
 * invalid callback ends the request with status 400 and no body.
 */
using System;
using System.Web;
using System.Xml;
using System.Collections.Generic;
using CoordTrans;
using System.Text;
using Newtonsoft.Json;
using System.Linq;
using System.Text.RegularExpressions;

namespace WFSBrowser
{
    public class GetSpillFeatures : IHttpHandler
    {
        /// <summary>
        /// Handler desde el que se llama a la WFS para retornar los polígonos de un vertido
        /// </summary>
        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "application/json";
            context.Response.ContentEncoding = Encoding.UTF8;

            string callback = context.Request["callback"];
            if (!IsValidCallback(callback))
            {
                context.Response.StatusCode = 400;
                // CompleteRequest skips the remaining pipeline events, and return stops this
                // method before any body is written.
                HttpContext.Current.ApplicationInstance.CompleteRequest();
                return;
            }
            
            string urlvalue = context.Request.Url.Query.Length > 0 ? context.Request.Url.AbsoluteUri.Replace(context.Request.Url.Query, "") : context.Request.Url.AbsoluteUri;
            string id = context.Request.Params["REQUEST"];
            string epsg = string.Empty;
            // EPSG stays empty when absent; Params also searches form fields, cookies and server
            // variables, not only the query string.
            if (context.Request.Params.AllKeys.Contains("EPSG")) epsg = context.Request.Params["EPSG"];

            WFSHandler manejador = new WFSHandler();
            IList<SpillEventPolygon> spillevpols = manejador.GetSpillPolygons(id, epsg);
            string result = JsonConvert.SerializeObject(spillevpols, Newtonsoft.Json.Formatting.Indented);
            context.Response.Write(String.Format("/**/{0}({1});", callback, result));
            context.Response.Flush();

            HttpContext.Current.ApplicationInstance.CompleteRequest();
        }
        private void WriteCallback(HttpContext context, string json)
        {
            string callback = context.Request["callback"];
            if (!IsValidCallback(callback))
            {
                context.Response.StatusCode = 400;
                return;
            }
            context.Response.Write(String.Format("/**/{0}({1});", callback, json));
        }

        /// <summary>
        /// Accepts dotted JavaScript identifiers such as cb_1 or ns.handler; brackets, parentheses,
        /// spaces and a leading digit fail.
        /// </summary>
        private static readonly Regex CallbackName = new Regex(@"^[A-Za-z_$][A-Za-z0-9_$]*(\.[A-Za-z_$][A-Za-z0-9_$]*)*$");

        private static bool IsValidCallback(string callback)
        {
            return string.IsNullOrEmpty(callback) || CallbackName.IsMatch(callback);
        }
        /// <summary>
        /// False makes ASP.NET create a new handler instance for each request.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
