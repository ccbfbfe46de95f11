/*
 * Payloads for sending a chat message to a single chat or a group. They carry text, a forward
 * flag, a type string and named attachments. Each attachment holds its content as a string along
 * with MIME type, file name and size.
 */
using System.Collections.Generic;

namespace WebApi.Models.ViewModels
{
    //for sending Attachment:
    public class SendMessage
    {
        public int chat_id { get; set; }
        public string message { get; set; }
        public bool is_forward { get; set; }

        /// <summary>
        /// Attachments are keyed by string, so two attachments cannot share a key in one message.
        /// </summary>
        public Dictionary<string, Chat_Attachment_Tmp> attachments { get; set; }
        public string type { get; set; }
    }

    /// <summary>
    /// Same content as SendMessage, but the target is a groupID instead of chat_id.
    /// </summary>
    public class SendGroupMessage
    {
        public int groupID { get; set; }
        public string message { get; set; }
        public Dictionary<string, Chat_Attachment_Tmp> attachments { get; set; }
        public bool is_forward { get; set; }
        public string type { get; set; }
    }

    public class Chat_Attachment_Tmp
    {
        public string mimeType { get; set; }
        /// <summary>
        /// File content travels as a string, not a byte array; fileSize is a separate value and is
        /// not computed from it here.
        /// </summary>
        public string contentBytes { get; set; }
        public string fileName { get; set; }
        public long fileSize { get; set; }
    }
}
