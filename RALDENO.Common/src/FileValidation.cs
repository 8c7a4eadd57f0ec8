/*
 * Checks that an uploaded file really is a picture by its leading bytes (JPEG, PNG, GIF or BMP),
 * whatever its name says.
 */
using System;
using System.IO;
using System.Web;

namespace RALDENO.Common
{
    public static class FileValidation
    {
        public static bool IsSecureUploadPhoto(HttpPostedFile file)
        {
            if (file == null || file.ContentLength < 4)
            {
                return false;
            }
            Stream stream = file.InputStream;
            long position = stream.Position;
            byte[] head = new byte[8];
            stream.Position = 0;
            int read = stream.Read(head, 0, head.Length);
            stream.Position = position;
            if (read < 4)
            {
                return false;
            }
            bool jpeg = head[0] == 0xFF && head[1] == 0xD8 && head[2] == 0xFF;
            bool png = head[0] == 0x89 && head[1] == 0x50 && head[2] == 0x4E && head[3] == 0x47;
            bool gif = head[0] == 0x47 && head[1] == 0x49 && head[2] == 0x46 && head[3] == 0x38;
            bool bmp = head[0] == 0x42 && head[1] == 0x4D;
            return jpeg || png || gif || bmp;
        }
    }
}
