/*
 * Pairs an attachment's bytes with its name; both fields are set once, at construction.
 */
namespace Rendario.Services.Email
{
    [System.Serializable]
    public class Attachment
    {
        public readonly byte[] Data;
        public readonly string Name;

        public Attachment(byte[] data, string name)
        {
            // The caller's array reference is stored as is, so later changes to that array show
            // through Data.
            Data = data;
            Name = name;
        }
    }
}
