/*
 * Holds the username, password and domain passed to SendMail as read-only fields, kept exactly as
 * given.
 */
namespace Rendario.Services.Email
{
    [System.Serializable]
    public class Credentials
    {
        public readonly string Username;
        public readonly string Password;
        public readonly string Domain;

        public Credentials(string username, string password, string domain)
        {
            Username = username;
            Password = password;
            Domain = domain;
        }
    }
}
