/*
 * Forwards the first two command-line arguments to clsMail.SendReservationEmail.
 */
namespace BraveTo
{
    class Example
    {
        static void Main(string[] args)
        {
            // With fewer than two arguments, this throws IndexOutOfRangeException.
            clsMail.SendReservationEmail(args[0], args[1]);
        }
    }
}
