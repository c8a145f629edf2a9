/*
 * Emails an error report whose subject is a fixed prefix plus the current local time and whose
 * body is the given text, then the stack on the next line. SMTP host, port and password are read
 * from environment variables, with host and port falling back to defaults. Any failure is shown in
 * a message box rather than thrown.
 */
using System;
using System.Linq;
using System.Text;
using System.Net.Mail;
using System.Net;
using System.Windows.Forms;


namespace BraveTo
{
    class clsMail
    {
        public static void SendReservationEmail(string text, string stack)
        {
            try
            {
                MailAddress from = new MailAddress("error-report@mail.example");
                MailAddress to = new MailAddress("error-report@mail.example");
                MailMessage message = new MailMessage(from, to);
                StringBuilder str = new StringBuilder();
                string s = "Fehler Xbonus: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"); 
                str.Append(s);
                message.Subject = str.ToString();
                StringBuilder strB = new StringBuilder();
                strB.Append(text);
                strB.Append(Environment.NewLine);
                strB.Append(stack);
                message.Body = strB.ToString();
                // int.Parse throws if SMTP_PORT is set but not numeric, and the catch below
                // reports that like a failed send.
                SmtpClient smtp = new SmtpClient(Environment.GetEnvironmentVariable("SMTP_HOST") ?? "smtp.live.com", int.Parse(Environment.GetEnvironmentVariable("SMTP_PORT") ?? "587"));
                smtp.UseDefaultCredentials = false;
                // The login name is the sender address, and the password is read only from
                // SMTP_PASSWORD.
                smtp.Credentials = new NetworkCredential("error-report@mail.example", Environment.GetEnvironmentVariable("SMTP_PASSWORD"));
                smtp.EnableSsl = true;
                smtp.Send(message);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Email Sendevorgang nicht OK " + ex.Message);
            }
        }

    }
}
