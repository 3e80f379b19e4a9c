// Stand-in for the licence registration service, which can't be had here: a SOAP endpoint on
// 127.0.0.1 that answers every Register call with a refusal (a Response whose Status is not
// Success) and a message. It never hands out a licence.
//   RegistrationService.exe [PORT]
using System;
using System.Linq;
using System.Net;
using System.Threading;
using System.Xml.Linq;

namespace RegistrationService
{
    public class Service : IDisposable
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Contract = "http://tempuri.org/";
        private static readonly XNamespace Data = "http://schemas.datacontract.org/2004/07/OutlookTemplates.Registration";
        private readonly HttpListener _listener = new HttpListener();

        public Service(int port)
        {
            Url = string.Format("http://127.0.0.1:{0}/registration/RegistrationService.svc", port);
            _listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public string Url { get; private set; }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }

                using (var response = context.Response)
                {
                    try
                    {
                        // Neither the request path nor the SOAPAction header is read, so any
                        // request to the port that carries XML gets this refusal, unlike a SOAP
                        // service, which answers only its own endpoint and operations.
                        var request = XDocument.Load(context.Request.InputStream);
                        var serial = request.Descendants().FirstOrDefault(e => e.Name.LocalName == "Serial");
                        var message = string.Format("Serial '{0}' is not valid.", serial == null ? string.Empty : serial.Value);
                        Console.WriteLine("Refused: {0}", message);
                        response.ContentType = "text/xml; charset=utf-8";
                        Refusal(message).Save(response.OutputStream);
                    }
                    catch (Exception e)
                    {
                        Console.Error.WriteLine(e);
                        response.StatusCode = 400;
                    }
                }
            }
        }

        private static XDocument Refusal(string message)
        {
            return new XDocument(new XElement(Soap + "Envelope",
                new XElement(Soap + "Body",
                    new XElement(Contract + "RegisterResponse",
                        new XElement(Contract + "RegisterResult",
                            new XElement(Data + "Data"),
                            new XElement(Data + "Message", message),
                            new XElement(Data + "Status", "Failure"))))));
        }

        public void Dispose()
        {
            _listener.Close();
        }

        public static void Main(string[] args)
        {
            using (var service = new Service(args.Length > 0 ? int.Parse(args[0]) : 8090))
            {
                Console.WriteLine("Refusing registrations at {0}", service.Url);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
