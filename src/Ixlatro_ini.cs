/*
 * Holds one settable connection string and has no other behavior.
 */
namespace BradeVex
{
    public class Ixlatro_ini
    {
        public string ConnectStr { get; set; }
    }
}
