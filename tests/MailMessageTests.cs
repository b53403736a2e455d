/*
 * Checks that MailMessage joins recipients with commas while dropping null and empty entries,
 * keeps the other fields as given, and turns a null recipient array into an empty To string.
 */
namespace Rendario.Services.Email
{
    public class MailMessageTests
    {
        [Xunit.Fact]
        public void JoinsRecipientsSkippingEmptyOnesAndKeepsTheRest()
        {
            var message = new MailMessage("from@example.org",
                                          new[] { null, "a@example.org", "", "b@example.org" },
                                          "Subject",
                                          "Body");

            Xunit.Assert.Equal("a@example.org,b@example.org", message.To);
            Xunit.Assert.Equal("from@example.org", message.From);
            Xunit.Assert.Equal("Subject", message.Subject);
            Xunit.Assert.Equal("Body", message.Body);
            // A null recipient array gives string.Empty, not null.
            Xunit.Assert.Equal(string.Empty, new MailMessage("from@example.org", null, "Subject", "Body").To);
        }
    }
}
