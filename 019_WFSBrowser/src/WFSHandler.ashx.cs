using System;
using System.Web;
using System.Xml;
using System.Text.RegularExpressions;
using Newtonsoft.Json;

namespace WFSBrowser
{
    /// <summary>
    /// Clase utilizada por el cliente para la obtención de las entidades WFS via AJAX
    /// </summary>
    public class BrowseWFS : IHttpHandler
    {

        /// <summary>
        /// Handler que responde peticiones asíncronas
        /// </summary>
        public void ProcessRequest(HttpContext context)
        {
            // Se prepara la respuesta
            context.Response.ContentType = "application/json";
            context.Response.ContentEncoding = System.Text.Encoding.UTF8;

            string callback = context.Request["callback"];
            // Validation must precede writing, since the callback is inserted verbatim into the
            // script.
            if (!IsValidCallback(callback))
            {
                context.Response.StatusCode = 400;
                HttpContext.Current.ApplicationInstance.CompleteRequest();
                return;
            }
            
            // Se obtienen los eventos de vertido observados del WFS
            WFSHandler manejador = new WFSHandler();
            var resultado = manejador.GetObservedSpillEvents();

            // Se compone la respuesta que se manda al cliente
            string respuesta = JsonConvert.SerializeObject(resultado, Newtonsoft.Json.Formatting.Indented);
            // Wraps the array as {count, result}; keys are unquoted, so this is a script literal
            // rather than strict JSON and needs the callback wrapper to be evaluated.
            respuesta = "{\r\ncount:" + resultado.Count + ",\r\nresult:\r\n" + respuesta + "\r\n}";
            // Se envía la respuesta
            context.Response.Write(String.Format("/**/{0}({1});", callback, respuesta));
            // Flush sends the body before CompleteRequest skips the remaining pipeline.
            context.Response.Flush();

            HttpContext.Current.ApplicationInstance.CompleteRequest();
        }

        /// <summary>
        /// Same pattern as GetSpillFeatures; both must change together to keep callback rules
        /// aligned.
        /// </summary>
        private static readonly Regex CallbackName = new Regex(@"^[A-Za-z_$][A-Za-z0-9_$]*(\.[A-Za-z_$][A-Za-z0-9_$]*)*$");

        private static bool IsValidCallback(string callback)
        {
            return string.IsNullOrEmpty(callback) || CallbackName.IsMatch(callback);
        }


        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
