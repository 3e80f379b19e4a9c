/*
 * A Template backed by a file name, which also carries a user name, a password and a domain.
 */
namespace OutlookTemplates.Core.Templates
{
    public class FileTemplate : Template
    {
        public string Filename { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string Domain { get; set; }
    }
}
