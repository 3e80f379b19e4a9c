// Stand-in for Outlook with Word as its mail editor, which exists only on Windows with Office.
// It loads the add-in as Outlook does (ThisAddIn, then its ribbon for a compose window) and
// implements only the Outlook, Office and Word members the add-in calls.
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Office.Core;
using Microsoft.Office.Tools.Outlook;
using OutlookTemplates;
using OutlookInterop = Microsoft.Office.Interop.Outlook;
using WordInterop = Microsoft.Office.Interop.Word;

namespace Outlook
{
    public class OutlookApplication : OutlookInterop.Application
    {
        private readonly OfficeExplorer _explorer = new OfficeExplorer();

        public OutlookApplication()
        {
            Inspector = new ComposeInspector();
        }

        public ComposeInspector Inspector { get; private set; }
        public ThisAddIn AddIn { get; private set; }

        public OutlookInterop.Explorer ActiveExplorer()
        {
            return _explorer;
        }

        public OutlookInterop.Inspector ActiveInspector()
        {
            return Inspector;
        }

        /// <summary>
        /// Starts the add-in and asks it for the compose window's ribbon, as Outlook does.
        /// </summary>
        public Ribbon LoadAddIn(string ribbonId = "Microsoft.Outlook.Mail.Compose")
        {
            AddIn = new ThisAddIn(new Factory(), this);
            AddIn.OnStartup();
            var extensibility = (IRibbonExtensibility)AddIn.RequestService(typeof(IRibbonExtensibility).GUID);
            return new Ribbon(extensibility, extensibility.GetCustomUI(ribbonId), Inspector);
        }
    }

    public class OfficeExplorer : OutlookInterop.Explorer
    {
        public CommandBars CommandBars
        {
            get { return new OfficeCommandBars(); }
        }
    }

    /// <summary>
    /// Office's built-in images are not here: no image is drawn for an imageMso name.
    /// </summary>
    public class OfficeCommandBars : CommandBars
    {
        public stdole.IPictureDisp GetImageMso(string idMso, int width, int height)
        {
            return null;
        }
    }

    public class MailItem : OutlookInterop.MailItem
    {
        public bool Sent { get; set; }
    }

    public class ComposeInspector : OutlookInterop.Inspector
    {
        public ComposeInspector()
        {
            Mail = new MailItem();
            Editor = new WordEditor();
        }

        public MailItem Mail { get; private set; }
        public WordEditor Editor { get; private set; }

        public object CurrentItem
        {
            get { return Mail; }
        }

        public object WordEditor
        {
            get { return Editor; }
        }
    }

    /// <summary>
    /// Word as the mail editor: the document, its application and its selection, over the mail body.
    /// </summary>
    public class WordEditor : WordInterop.Document, WordInterop.Application, WordInterop.Selection
    {
        public WordEditor()
        {
            Body = new TextBox { Multiline = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Vertical };
        }

        public TextBox Body { get; private set; }

        public WordInterop.Application Application
        {
            get { return this; }
        }

        public WordInterop.Selection Selection
        {
            get { return this; }
        }

        /// <summary>
        /// Puts the text of the .docx file at the cursor, a line a paragraph.
        /// </summary>
        public void InsertFile(string FileName, ref object Range, ref object ConfirmConversions, ref object Link, ref object Attachment)
        {
            XNamespace w = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
            using (var archive = new ZipArchive(File.OpenRead(FileName)))
            using (var stream = archive.GetEntry("word/document.xml").Open())
            {
                var paragraphs = XDocument.Load(stream).Descendants(w + "p")
                    .Select(p => string.Concat(p.Descendants(w + "t").Select(t => t.Value)));
                Body.SelectedText = string.Join(Environment.NewLine, paragraphs) + Environment.NewLine;
            }
        }
    }

    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            var outlook = new OutlookApplication();
            var ribbon = outlook.LoadAddIn();
            Application.Run(new ComposeWindow(ribbon, outlook.Inspector));
            outlook.AddIn.OnShutdown();
        }
    }
}
