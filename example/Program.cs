/*
 * Command-line entry that builds a message, credentials and attachments from positional arguments
 * and hands them to EmailDispatcher for one synchronous SMTP send.
 */
namespace Rendario.Services.Email
{
    // Usage: <host> <port> <user> <password> <from> <to,to,...> <subject> <body> [file...]
    public static class Program
    {
        public static void Main(string[] args)
        {
            // The split recipients are joined back with commas by MailMessage, and that joined To
            // string is what gets printed at the end.
            var message = new MailMessage(args[4], args[5].Split(','), args[6], args[7]);
            var creds = new Credentials(args[2], PasswordEncoder.Encode(args[3]), null);
            // Arguments from index 8 on are attachment paths, so with exactly eight arguments the
            // array is empty and no file is read.
            var attachments = new Attachment[args.Length - 8];
            for (var i = 0; i < attachments.Length; i++)
            {
                var path = args[8 + i];
                attachments[i] = new Attachment(System.IO.File.ReadAllBytes(path), System.IO.Path.GetFileName(path));
            }

            new EmailDispatcher().SendMail(message,
                                           new MailHostInfo(args[0], int.Parse(args[1])),
                                           creds,
                                           attachments);
            System.Console.WriteLine("Sent to " + message.To);
        }
    }
}
