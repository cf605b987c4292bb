// Stands in for MapiMailMessage, which handed a message to the system mail client through MAPI
// (Windows only; no package registry serves it). ShowDialog instead writes the message, with its
// files attached, as one MIME .eml file in the system temp folder, built by System.Net.Mail.
// Only what PosterImage.ZoomAndSending.cs uses is written.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Mail;
using System.Text;

namespace VeryLargeImageManager
{
    public class MapiMailMessage
    {
        private readonly string subject;
        private readonly string body;

        public MapiMailMessage(string subject, string body)
        {
            this.subject = subject ?? "";
            this.body = body ?? "";
            Files = new List<string>();
        }

        /// <summary>Paths of the files to attach; Windows-style paths are mapped under Mono.</summary>
        public List<string> Files { get; private set; }

        /// <summary>
        /// Writes Path.GetTempPath()/VLIM-&lt;ticks&gt;.eml: the UTF-8 text and each file as a
        /// base64 attachment (image/png, image/jpeg or application/octet-stream).
        /// </summary>
        public void ShowDialog()
        {
            string emlPath = Path.Combine(Path.GetTempPath(), "VLIM-" + DateTime.Now.Ticks + ".eml");
            // SmtpClient names the file it writes itself, so it writes into a folder of its own
            // and the file is then moved to its final name.
            string pickup = emlPath + ".d";
            Directory.CreateDirectory(pickup);
            try
            {
                using (MailMessage message = new MailMessage("vlim@localhost", "vlim@localhost"))
                {
                    message.Subject = subject;
                    message.SubjectEncoding = Encoding.UTF8;
                    message.Body = body;
                    message.BodyEncoding = new UTF8Encoding(false);
                    message.Headers.Add("X-Unsent", "1");
                    foreach (string file in Files)
                    {
                        string path = Path.GetFullPath(file);
                        message.Attachments.Add(new Attachment(path, ContentTypeOf(path)));
                    }
                    using (SmtpClient client = new SmtpClient())
                    {
                        client.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
                        client.PickupDirectoryLocation = pickup;
                        client.Send(message);
                    }
                }
                File.Move(Directory.GetFiles(pickup, "*.eml")[0], emlPath);
            }
            finally
            {
                Directory.Delete(pickup, true);
            }
        }

        private static string ContentTypeOf(string path)
        {
            switch (Path.GetExtension(path).ToLowerInvariant())
            {
                case ".png":
                    return "image/png";
                case ".jpg":
                case ".jpeg":
                    return "image/jpeg";
                default:
                    return "application/octet-stream";
            }
        }
    }
}
