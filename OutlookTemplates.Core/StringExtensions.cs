/*
 * String helpers that shorten text with an optional ellipsis and split a login name into user and
 * domain parts.
 */
namespace OutlookTemplates.Core
{
    public static class StringExtensions
    {
        public static string TruncateToLenth(this string s, int maxLength, bool addEllipsis = true)
        {
            if (string.IsNullOrEmpty(s))
            {
                return s;
            }

            if (s.Length <= maxLength)
            {
                return s;
            }

            // The ellipsis is added beyond maxLength, so "abcdef" with 4 gives "abcd...", seven
            // characters. A negative maxLength makes Substring throw for any non-empty string.
            return s.Substring(0, maxLength) + (addEllipsis ? "..." : "");
        }

        public static void ParseDomainAndUsername(this string userLoginName, out string username, out string domainOrComputer)
        {
            username = string.Empty;
            domainOrComputer = string.Empty;

            if (userLoginName == null)
            {
                return;
            }

            // The backslash form wins over '@', so "CORP\name" gives domain "CORP" and user
            // "name". The index must be above 0, so a leading separator is not split on.
            var index = userLoginName.IndexOf('\\');
            if (index > 0)
            {
                domainOrComputer = userLoginName.Substring(0, index);
                username = userLoginName.Substring(index + 1);

                return;
            }

            index = userLoginName.IndexOf('@');
            if (index > 0)
            {
                username = userLoginName.Substring(0, index);
                domainOrComputer = userLoginName.Substring(index + 1);

                return;
            }

            username = userLoginName;
        }
}
}
