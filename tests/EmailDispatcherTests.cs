/*
 * Integration test that starts an in-process netDumbster SMTP server, sends a two-recipient
 * message with two attachments to it through EmailDispatcher, then checks the envelope addresses
 * and the MIME-parsed subject, body, attachment names and bytes.
 */
namespace Rendario.Services.Email
{
    public class EmailDispatcherTests
    {
        [Xunit.Fact]
        public void SendsMailWithAttachmentsToEachRecipient()
        {
            // The server picks its own port, which is read back from its configuration below
            // instead of being hard-coded.
            using (var server = netDumbster.smtp.SimpleSmtpServer.Start())
            {
                var message = new MailMessage("from@example.org",
                                              new[] { "a@example.org", "b@example.org" },
                                              "Subject",
                                              "Body");
                var attachments = new[]
                {
                    new Attachment(new byte[] { 1, 2, 3 }, "one.bin"),
                    new Attachment(System.Text.Encoding.ASCII.GetBytes("text"), "two.txt")
                };
                // The password goes in encoded because SendMail decodes it before building the
                // network credentials.
                var creds = new Credentials("user", PasswordEncoder.Encode("secret"), null);

                new EmailDispatcher().SendMail(message,
                                               new MailHostInfo("127.0.0.1", server.Configuration.Port),
                                               creds,
                                               attachments);

                // A count of one shows that both recipients were served by a single send rather
                // than one message each.
                Xunit.Assert.Equal(1, server.ReceivedEmailCount);
                var received = server.ReceivedEmail[0];
                Xunit.Assert.Equal("from@example.org", received.FromAddress.Address);
                Xunit.Assert.Equal(new[] { "a@example.org", "b@example.org" },
                                   System.Linq.Enumerable.Select(received.ToAddresses, a => a.Address));
                // Subject, body and attachments can only be read after parsing the raw MIME data
                // the server stored.
                var parsed = netDumbster.smtp.MailMessageMimeParser.ParseMessage(received.Data);
                Xunit.Assert.Equal("Subject", parsed.Subject);
                Xunit.Assert.Equal("Body", parsed.Body);
                Xunit.Assert.Equal(attachments.Length, parsed.Attachments.Count);
                // Attachments are compared by position, so this relies on the parsed order
                // matching the order they were added.
                for (var i = 0; i < attachments.Length; i++)
                {
                    var data = new System.IO.MemoryStream();
                    parsed.Attachments[i].ContentStream.CopyTo(data);
                    Xunit.Assert.Equal(attachments[i].Name, parsed.Attachments[i].Name);
                    Xunit.Assert.Equal(attachments[i].Data, data.ToArray());
                }
            }
        }
    }
}
