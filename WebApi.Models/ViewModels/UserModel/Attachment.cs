/*
 * Attachment metadata plus its content carried as a string in contentBytes, with MIME type, name
 * and size.
 */
namespace WebApi.Models.ViewModels.UserModel
{
    public class Attachment
    {
        public string mimeType { get; set; }
        public string contentBytes { get; set; }
        public string fileName { get; set; }
        public long fileSize { get; set; }
        public string title { get; set; }
        public string description { get; set; }
    }
}
