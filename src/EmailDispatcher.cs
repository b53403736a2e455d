/*
 * Sends one message over SMTP by copying its fields into a System.Net.Mail message, wrapping each
 * attachment's bytes in a memory stream, decoding the stored password into network credentials and
 * sending synchronously.
 */
namespace Rendario.Services.Email
{
    public class EmailDispatcher : IEmailDispatcher
    {
        public void SendMail(MailMessage message,
                             MailHostInfo host,
                             Credentials creds,
                             Attachment[] attachments)
        {
            // Leaving these using blocks disposes the client and the mail, and disposing the mail
            // also disposes the attachments added to it and their memory streams.
            using (var mail = new System.Net.Mail.MailMessage(message.From, message.To, message.Subject, message.Body))
            using (var client = new System.Net.Mail.SmtpClient(host.Address, host.Port))
            {
                foreach (var attachment in attachments)
                {
                    mail.Attachments.Add(new System.Net.Mail.Attachment(new System.IO.MemoryStream(attachment.Data),
                                                                        attachment.Name));
                }
                // The password arrives Base64-encoded in Credentials and is decoded only here,
                // just before it is handed to the client.
                client.Credentials = new System.Net.NetworkCredential(creds.Username,
                                                                      PasswordEncoder.Decode(creds.Password),
                                                                      creds.Domain);
                client.Send(mail);
            }
        }
    }
}
