/*
 * Sends one multipart mail over authenticated SMTP. SendMail configures the client and
 * credentials, and CreateMessage builds a message with the plain text as its body and the HTML as
 * an alternate view. Both the client and the message are disposed after the send.
 */
using System;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.Mail;
using System.Net.Mime;

namespace CalviLor.Util.Mail
{
    public static class MailHelper
    {
        public static void SendMail(string from, string to, string subject, string textPlainBody, string htmlBody, string smtpHost, int smtpPort, string smtpUsername, string smtpPassword, Boolean smtpUseSsl)
        {
            using(var smtpClient = new SmtpClient(smtpHost, smtpPort))
            {
                smtpClient.EnableSsl = smtpUseSsl;
                // Default credentials are switched off, so the given username and password are the
                // ones sent to the server.
                smtpClient.UseDefaultCredentials = false;
                smtpClient.Credentials = new NetworkCredential(smtpUsername, smtpPassword);
               
                using (var mailMessage = CreateMessage(from, to, subject, textPlainBody, htmlBody))
                    smtpClient.Send(mailMessage);
            }
        }

        private static MailMessage CreateMessage(string from, string to, string subject, string textPlainBody, string htmlBody)
        {
            var message = new MailMessage(from, to);

            message.BodyEncoding = System.Text.Encoding.UTF8;
            message.Subject = subject;
            message.Body = textPlainBody;

            var contentType = new ContentType("text/html");
            // Mail readers that show HTML take this view, and the others fall back to the plain
            // text Body.
            var htmlView = AlternateView.CreateAlternateViewFromString(htmlBody, contentType);

            message.AlternateViews.Add(htmlView);

            return message;
        }
    }
}
