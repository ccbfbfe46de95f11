/*
 * Screenshot upload payload: user, company and task ids, keystroke and mouse counts, an
 * application data string and a list of files. MonitoringSettingsDTO has no members.
 */
using System.Collections.Generic;

namespace WebApi.Models.ViewModels
{
    public class StoreScreenshotData
    {
        public int userId { get; set; }
        public int companyId { get; set; }
        public int activeTask_Id { get; set; }
        public int key_strokes { get; set; }
        public int mouse_strokes { get; set; }
        public string application_data { get; set; }
        public List<StoreScreenshotFile> files { get; set; }
    }

    /// <summary>
    /// Same fields as Chat_Attachment_Tmp: content as a string, with MIME type, file name and size.
    /// </summary>
    public class StoreScreenshotFile
    {
        public string mimeType { get; set; }
        public string contentBytes { get; set; }
        public string fileName { get; set; }
        public long fileSize { get; set; }
    }

    /// <summary>
    /// Has no members, so it serializes to an empty object.
    /// </summary>
    public class MonitoringSettingsDTO
    {
    }
}
