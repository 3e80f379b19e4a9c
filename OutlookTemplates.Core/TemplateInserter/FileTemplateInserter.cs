/*
 * Inserts a file template into Word. It runs the expiration notifier, downloads the template's
 * Filename to a temp file using the template's user name, password and domain, inserts that file
 * at the application's current selection, then deletes the file. Failures from COM or the download
 * come back through errorMessage, which is empty on success.
 */
namespace OutlookTemplates.Core.TemplateInserter
{
    using System;
    using System.IO;
    using System.Net;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using Microsoft.Office.Interop.Word;
    using Templates;
    using License.ExpirationNotifier;

    public class FileTemplateInserter : BaseTemplateInserter, ITemplateInserter<FileTemplate>
    {
        public FileTemplateInserter(IExpirationNotifier expirationNotifier)
            : base(expirationNotifier)
        {
        }

        public void Insert(Document document, FileTemplate template, out string errorMessage)
        {
            try
            {
                // Runs before the download, so a notifier that shows a dialog blocks insertion
                // until the dialog is closed.
                ExpirationNotifier.Notify();

                object link = false;

                using (var client = new WebClient())
                {
                    client.Credentials = new NetworkCredential(template.UserName, template.Password, template.Domain);

                    // Every call uses the same fixed name, so an earlier download at this path is
                    // overwritten.
                    var tempFile = Path.Combine(Path.GetTempPath(), "TempTemplate.docx");

                    client.DownloadFile(template.Filename, tempFile);

                    try
                    {
                        object range = Missing.Value;
                        object confirmConversions = Missing.Value;
                        object linkToFile = Missing.Value;
                        // Insertion goes to document.Application.Selection, not to a range of the
                        // passed document. The optional arguments are Missing, and the last one,
                        // false, is Word's Attachment flag.
                        document.Application.Selection.InsertFile(tempFile, ref range, ref confirmConversions, ref linkToFile, ref link);
                    }
                    finally
                    {
                        File.Delete(tempFile);
                    }
                }

                errorMessage = string.Empty;
            }
            catch (Exception e) when (e is COMException || e is WebException)
            {
                // COM and download errors become errorMessage; other exceptions reach the caller.
                errorMessage = String.Format("Failed loading template {0}. {1}", template.Filename, e.Message);
            }
        }

        public override void Insert(Document document, ITemplate template, out string errorMessage)
        {
            errorMessage = string.Empty;

            var fileTemplate = template as FileTemplate;
            if (fileTemplate == null)
            {
                // Any other template type returns with an empty errorMessage, nothing inserted and
                // no notification.
                return;
            }

            Insert(document, fileTemplate, out errorMessage);
        }
    }
}
