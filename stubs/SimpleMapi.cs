// Stand-in for Simple MAPI.NET (namespace Win32Mapi, class SimpleMapi), which hands a message to the
// user's mail client: the members WindowNewFile calls. There is no mail client here, so Send writes
// the message (recipients, subject, text, attachment paths) to the log.
using System.Collections.Generic;
using com.torroria.UIHelper;

namespace Win32Mapi
{
    public class SimpleMapi
    {
        private readonly List<string> recipients = new List<string>();
        private readonly List<string> attachments = new List<string>();

        /// <summary>
        /// Adds a recipient of the next message; cc true adds it as a copy.
        /// </summary>
        public void AddRecipient(string name, string addr, bool cc)
        {
            var recipient = addr == null ? name : name + " <" + addr + ">";
            recipients.Add((cc ? "Cc: " : "To: ") + recipient);
        }

        /// <summary>
        /// Attaches a file, by path, to the next message.
        /// </summary>
        public void Attach(string filepath)
        {
            attachments.Add(filepath);
        }

        /// <summary>
        /// Hands the message to the mail client (here: the log) and starts a new one. ShowDialog
        /// asks the client to open its compose window. Returns true when the message was handed on.
        /// </summary>
        public bool Send(string subject, string noteText, bool ShowDialog = true)
        {
            Utils.Log("[SimpleMapi] Send" + (ShowDialog ? " (compose dialog)" : "")
                + " Recipients: [" + string.Join(", ", recipients) + "]"
                + " Subject: " + subject
                + " Text: " + noteText
                + " Attachments: [" + string.Join(", ", attachments) + "]");
            recipients.Clear();
            attachments.Clear();
            return true;
        }
    }
}
