// Stand-in for the SharePoint client library (Microsoft.SharePoint.Client), which no registry
// serves for .NET Framework here. It holds only the members the add-in calls and does real HTTP
// requests to the site with the context's credentials (in Forms mode, its login info). The site
// answers the XML that stubs/SharePointSite serves:
//   GET {site}/_api/web/lists                                  <lists><list title= baseTemplate= hidden= /></lists>
//   GET {site}/_api/web/lists/getbytitle('{title}')/rootfolder/files   <files><file name= serverRelativeUrl= /></files>
// An HTTP error surfaces as its WebException; an answer that is not a site's as ClientRequestException.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Xml;
using System.Xml.Linq;

namespace Microsoft.SharePoint.Client
{
    public enum ClientAuthenticationMode
    {
        Default,
        FormsAuthentication,
        Anonymous
    }

    public class FormsAuthenticationLoginInfo
    {
        public FormsAuthenticationLoginInfo(string loginName, string password)
        {
            LoginName = loginName;
            Password = password;
        }

        public string LoginName { get; private set; }
        public string Password { get; private set; }
    }

    public class ClientRequestException : Exception
    {
        public ClientRequestException(string message, Exception innerException = null)
            : base(message, innerException)
        {
        }
    }

    public class ClientContext : IDisposable
    {
        private readonly List<ClientObjectCollection> _created = new List<ClientObjectCollection>();
        private readonly List<ClientObjectCollection> _pending = new List<ClientObjectCollection>();
        private Web _web;

        public ClientContext(Uri webFullUrl)
        {
            Url = webFullUrl.AbsoluteUri.TrimEnd('/');
        }

        public ClientContext(string webFullUrl)
            : this(new Uri(webFullUrl, UriKind.Absolute))
        {
        }

        public string Url { get; private set; }
        public ICredentials Credentials { get; set; }
        public ClientAuthenticationMode AuthenticationMode { get; set; }
        public FormsAuthenticationLoginInfo FormsAuthenticationLoginInfo { get; set; }

        public Web Web
        {
            get { return _web ?? (_web = new Web(this)); }
        }

        /// <summary>
        /// Marks the collection to be fetched by the next ExecuteQuery.
        /// </summary>
        public void Load<T>(T clientObject) where T : ClientObjectCollection
        {
            // Here only collections can be loaded and no property selection is taken, whereas the
            // real Load accepts any client object and optional retrieval expressions.
            _pending.Add(clientObject);
        }

        /// <summary>
        /// The query over this context's collections of T is evaluated when enumerated, so it
        /// holds their items once ExecuteQuery has fetched them.
        /// </summary>
        public IEnumerable<T> LoadQuery<T>(IEnumerable<T> clientObjects)
        {
            _pending.AddRange(_created.OfType<ClientObjectCollection<T>>());
            return clientObjects;
        }

        public void ExecuteQuery()
        {
            // One GET is sent for each pending collection, unlike the real library, which batches
            // the whole query into a single request to the site's client service.
            foreach (var collection in _pending.Distinct().ToList())
            {
                collection.Fill(Get(collection.Path));
            }

            _pending.Clear();
        }

        internal T Register<T>(T collection) where T : ClientObjectCollection
        {
            _created.Add(collection);
            return collection;
        }

        private XElement Get(string path)
        {
            var request = (HttpWebRequest)WebRequest.Create(Url + path);
            // In Forms mode the login is sent as network credentials, unlike the real library,
            // which signs in through the site's forms authentication service and sends the cookie
            // it gets back.
            request.Credentials = AuthenticationMode == ClientAuthenticationMode.FormsAuthentication
                && FormsAuthenticationLoginInfo != null
                ? new NetworkCredential(FormsAuthenticationLoginInfo.LoginName, FormsAuthenticationLoginInfo.Password)
                : Credentials;

            using (var response = request.GetResponse())
            using (var stream = response.GetResponseStream())
            {
                try
                {
                    return XDocument.Load(stream).Root;
                }
                catch (XmlException e)
                {
                    throw new ClientRequestException(string.Format("'{0}' did not answer as a SharePoint site.", Url), e);
                }
            }
        }

        public void Dispose()
        {
        }
    }

    public class Web
    {
        private readonly ClientContext _context;
        private ListCollection _lists;

        internal Web(ClientContext context)
        {
            _context = context;
        }

        public ListCollection Lists
        {
            get { return _lists ?? (_lists = _context.Register(new ListCollection(_context))); }
        }
    }

    public abstract class ClientObjectCollection
    {
        protected ClientObjectCollection(ClientContext context, string path, string elementName)
        {
            Context = context;
            Path = path;
            ElementName = elementName;
        }

        internal ClientContext Context { get; private set; }
        internal string Path { get; private set; }
        private string ElementName { get; set; }

        internal void Fill(XElement answer)
        {
            if (answer == null || answer.Name.LocalName != ElementName + "s")
            {
                throw new ClientRequestException(string.Format("'{0}' did not answer as a SharePoint site.", Context.Url));
            }

            Fill(answer.Elements(ElementName));
        }

        protected abstract void Fill(IEnumerable<XElement> items);
    }

    public abstract class ClientObjectCollection<T> : ClientObjectCollection, IEnumerable<T>
    {
        private readonly List<T> _items = new List<T>();

        protected ClientObjectCollection(ClientContext context, string path, string elementName)
            : base(context, path, elementName)
        {
        }

        protected override void Fill(IEnumerable<XElement> items)
        {
            _items.Clear();
            _items.AddRange(items.Select(Create));
        }

        protected abstract T Create(XElement item);

        public IEnumerator<T> GetEnumerator()
        {
            // Before ExecuteQuery has filled it, this enumerates as empty, whereas the real
            // library throws because the collection is not initialized.
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class ListCollection : ClientObjectCollection<List>
    {
        internal ListCollection(ClientContext context)
            : base(context, "/_api/web/lists", "list")
        {
        }

        public List GetByTitle(string title)
        {
            return new List(Context, title);
        }

        protected override List Create(XElement item)
        {
            return new List(Context, (string)item.Attribute("title"))
            {
                BaseTemplate = (int)item.Attribute("baseTemplate"),
                Hidden = (bool)item.Attribute("hidden")
            };
        }
    }

    public class List
    {
        private readonly ClientContext _context;

        internal List(ClientContext context, string title)
        {
            _context = context;
            Title = title;
        }

        /// <summary>
        /// Title can be read here without loading the list, unlike the real library, which throws
        /// for a property that has not been loaded.
        /// </summary>
        public string Title { get; private set; }
        public int BaseTemplate { get; internal set; }
        public bool Hidden { get; internal set; }

        public Folder RootFolder
        {
            get { return new Folder(_context, string.Format("/_api/web/lists/getbytitle('{0}')/rootfolder", Uri.EscapeDataString(Title))); }
        }
    }

    public class Folder
    {
        private readonly ClientContext _context;
        private readonly string _path;
        private FileCollection _files;

        internal Folder(ClientContext context, string path)
        {
            _context = context;
            _path = path;
        }

        public FileCollection Files
        {
            get { return _files ?? (_files = _context.Register(new FileCollection(_context, _path + "/files"))); }
        }
    }

    public class FileCollection : ClientObjectCollection<File>
    {
        internal FileCollection(ClientContext context, string path)
            : base(context, path, "file")
        {
        }

        protected override File Create(XElement item)
        {
            return new File((string)item.Attribute("name"), (string)item.Attribute("serverRelativeUrl"));
        }
    }

    public class File
    {
        internal File(string name, string serverRelativeUrl)
        {
            Name = name;
            ServerRelativeUrl = serverRelativeUrl;
        }

        public string Name { get; private set; }
        public string ServerRelativeUrl { get; private set; }
    }
}
