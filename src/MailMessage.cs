/*
 * Holds one outgoing message and joins the recipient array into a single comma-separated To
 * string.
 */
namespace Rendario.Services.Email
{
    [System.Serializable]
    public class MailMessage
    {
        public readonly string To;
        public readonly string From;
        public readonly string Subject;
        public readonly string Body;

        public MailMessage(string from, string[] to, string subject, string body)
        {
            // A null recipient array leaves To as an empty string rather than null.
            To = string.Empty;
            if (to != null)
            {
                // start suppresses the separator before the first kept address.
                var start = true;
                foreach (var s in to)
                {
                    // Null and empty entries are skipped without adding a comma, so { "a", "", "b"
                    // } gives "a,b".
                    if (!string.IsNullOrEmpty(s))
                    {
                        if (!start)
                        {
                            To += ",";
                        }
                        else
                        {
                            start = false;
                        }
                        To += s;
                    }
                }
            }
            From = from;
            Subject = subject;
            Body = body;
        }
    }
}
