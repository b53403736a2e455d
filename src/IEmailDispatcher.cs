/*
 * Sends one message to a given host, using the given credentials and attachments.
 */
namespace Rendario.Services.Email
{
    public interface IEmailDispatcher
    {
        void SendMail(MailMessage message,
                      MailHostInfo host,
                      Credentials creds,
                      Attachment[] attachments);
    }
}
