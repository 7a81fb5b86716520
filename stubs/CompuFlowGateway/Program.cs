// Stand-in for the CompuFlow Gateway: answers ExecuteFlow and ExecuteFlowWithReturn over SOAP 1.1 from
// the flows' parameter sets in its App.config, read through the Gateway's section handlers. It runs no flow.
using System;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using ObnoRen.CompuFlow.Gateway.SectionHandlers;

namespace CompuFlowGateway
{
    public static class Program
    {
        const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        const string Ns = "http://schemas.vendor.example/2010/CompuFlow/ExecuteFlow";

        static void Main(string[] args)
        {
            Listen(args[0]).Wait();
        }

        public static Task Listen(string url)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            Console.WriteLine("Listening on " + url);
            return Task.Run(() => { while (true) Answer(listener.GetContext()); });
        }

        static void Answer(HttpListenerContext context)
        {
            XmlDocument request = new XmlDocument();
            request.Load(context.Request.InputStream);
            XmlNode operation = request.DocumentElement["Body", Soap].FirstChild;
            string flowID = operation["flowID", Ns].InnerText;
            ParameterSet set = ((ParametersContainer)ConfigurationManager.GetSection("InputParameters"))[flowID];
            bool inBrowser = ((ResponseInBrowserCollection)ConfigurationManager.GetSection("ResponseInBrowser"))[flowID] != null;
            string result = set == null ? null : string.Join("\n", set.AllKeys.Select(key => key + "=" + set[key]));
            Console.WriteLine(operation.LocalName + " " + flowID + " (ResponseInBrowser: " + inBrowser + "): " + (result ?? "no parameter set"));

            string body;
            if (set == null)
            {
                context.Response.StatusCode = 500;
                body = "<s:Fault><faultcode>s:Client</faultcode><faultstring>No parameter set for flow ID " + flowID + "</faultstring></s:Fault>";
            }
            else
            {
                string returned = operation.LocalName == "ExecuteFlowWithReturn"
                    ? "<ExecuteFlowWithReturnResult>" + Convert.ToBase64String(Encoding.UTF8.GetBytes(result)) + "</ExecuteFlowWithReturnResult>"
                    : "";
                body = "<" + operation.LocalName + "Response xmlns=\"" + Ns + "\">" + returned + "</" + operation.LocalName + "Response>";
            }
            byte[] answer = Encoding.UTF8.GetBytes("<s:Envelope xmlns:s=\"" + Soap + "\"><s:Body>" + body + "</s:Body></s:Envelope>");
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.OutputStream.Write(answer, 0, answer.Length);
            context.Response.Close();
        }
    }
}
