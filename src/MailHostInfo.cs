/*
 * Holds the mail host address and port handed to a dispatcher, both fixed at construction.
 */
namespace Rendario.Services.Email
{
    [System.Serializable]
    public class MailHostInfo
    {
        public readonly string Address;
        public readonly int Port;

        public MailHostInfo(string address)
        {
            Address = address;
            // Port 0 means no port was given; any default is up to the code that reads it.
            Port = 0;
        }

        public MailHostInfo(string address, int port)
        {
            Address = address;
            Port = port;
        }
    }
}
