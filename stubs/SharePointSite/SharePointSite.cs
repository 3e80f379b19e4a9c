// Stand-in for a SharePoint site, which can't be had here: serves a folder on 127.0.0.1 as the
// site that stubs/Microsoft.SharePoint.Client asks. Each subfolder is a document library
// (BaseTemplate 101, not hidden), each file in it a document, downloadable at its own path.
// With a user name and password it requires them (Basic). Unknown paths answer 404.
//   SharePointSite.exe FOLDER [PORT] [USER PASSWORD]
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;

namespace SharePointSite
{
    public class Site : IDisposable
    {
        private static readonly Regex FilesPath = new Regex(@"^/_api/web/lists/getbytitle\('(.*)'\)/rootfolder/files$");
        private readonly HttpListener _listener = new HttpListener();
        private readonly string _root;
        private readonly string _user;
        private readonly string _password;

        public Site(string root, int port, string user = null, string password = null)
        {
            _root = Path.GetFullPath(root);
            _user = user;
            _password = password;
            Url = string.Format("http://127.0.0.1:{0}/", port);
            _listener.Prefixes.Add(Url);
            if (user != null)
            {
                _listener.AuthenticationSchemes = AuthenticationSchemes.Basic;
            }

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
                        Answer(context, response);
                    }
                    catch (Exception e)
                    {
                        Console.Error.WriteLine(e);
                        response.StatusCode = 500;
                    }
                }
            }
        }

        private void Answer(HttpListenerContext context, HttpListenerResponse response)
        {
            if (_user != null && !SignedIn(context.User))
            {
                response.StatusCode = 401;
                response.AddHeader("WWW-Authenticate", "Basic realm=\"SharePoint\"");
                return;
            }

            var path = Uri.UnescapeDataString(context.Request.Url.AbsolutePath);
            Console.WriteLine("{0} {1}", context.Request.HttpMethod, path);
            // The HTTP method is never checked, so any method on a known path gets the same
            // answer, while SharePoint's REST API treats POST and other methods differently; the
            // lists and files answers are also this stub's own XML, not the OData feed SharePoint
            // returns.
            if (path == "/_api/web/lists")
            {
                Write(response, new XElement("lists", Directory.GetDirectories(_root).Select(d => new XElement("list",
                    new XAttribute("title", Path.GetFileName(d)), new XAttribute("baseTemplate", 101), new XAttribute("hidden", false)))));
                return;
            }

            var files = FilesPath.Match(path);
            var library = files.Success ? Path.Combine(_root, files.Groups[1].Value) : null;
            if (library != null && Inside(library) && Directory.Exists(library))
            {
                // Only files lying directly in a library folder are listed or served, a document
                // path having exactly two slashes, while SharePoint libraries can hold subfolders.
                Write(response, new XElement("files", Directory.GetFiles(library).Select(f => new XElement("file",
                    new XAttribute("name", Path.GetFileName(f)),
                    new XAttribute("serverRelativeUrl", "/" + Path.GetFileName(library) + "/" + Path.GetFileName(f))))));
                return;
            }

            var document = Path.Combine(_root, path.TrimStart('/'));
            if (path.Count(c => c == '/') == 2 && Inside(document) && File.Exists(document))
            {
                var bytes = File.ReadAllBytes(document);
                response.ContentType = "application/octet-stream";
                response.OutputStream.Write(bytes, 0, bytes.Length);
                return;
            }

            response.StatusCode = 404;
        }

        private bool SignedIn(System.Security.Principal.IPrincipal user)
        {
            var identity = user == null ? null : user.Identity as HttpListenerBasicIdentity;
            if (identity == null || identity.Password != _password)
            {
                return false;
            }

            // A user name may come with its domain, as DOMAIN\user.
            var name = identity.Name.Substring(identity.Name.IndexOf('\\') + 1);
            return name == _user;
        }

        private bool Inside(string path)
        {
            return Path.GetFullPath(path).StartsWith(_root + Path.DirectorySeparatorChar, StringComparison.Ordinal);
        }

        private static void Write(HttpListenerResponse response, XElement answer)
        {
            response.ContentType = "text/xml; charset=utf-8";
            answer.Save(response.OutputStream);
        }

        public void Dispose()
        {
            _listener.Close();
        }

        public static void Main(string[] args)
        {
            if (args.Length != 1 && args.Length != 2 && args.Length != 4)
            {
                Console.Error.WriteLine("usage: SharePointSite.exe FOLDER [PORT] [USER PASSWORD]");
                Environment.Exit(2);
            }

            var port = args.Length > 1 ? int.Parse(args[1]) : 8091;
            using (var site = args.Length == 4 ? new Site(args[0], port, args[2], args[3]) : new Site(args[0], port))
            {
                Console.WriteLine("Serving {0} at {1}", args[0], site.Url);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
