/*
 * One mail attachment: its MIME type, file name, size as a long, and content held as a string.
 */
using Newtonsoft.Json;
namespace WebApi.Models.DataModels
{
    public class Mail_Attachment
    {
        public string mimeType { get; set; }
        public string contentBytes { get; set; }
        public string fileName { get; set; }
        public long fileSize { get; set; }
    }
}
