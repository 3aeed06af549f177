/*
 * Saves an uploaded image under a web folder with a generated name and returns that name, not its
 * path.
 */
namespace FENNEZA.Utility
{
    using System;
    using System.IO;
    using System.Web;

    /// <summary>
    /// 文件上传
    /// </summary>
    public class UploadFiles
    {
        /// <summary>
        /// 把图片以新的文件名保存到虚拟目录下，返回新文件名
        /// </summary>
        public string UploadImg(HttpPostedFile postedFile, string virtualFolder)
        {
            // MapPath needs HttpContext.Current, so this works only on a request thread; a missing
            // folder is created first.
            string folder = HttpContext.Current.Server.MapPath(virtualFolder);
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            // The name is 14 timestamp digits, then 8 hex digits from a GUID, then the client's
            // extension lowercased, so "Photo.JPG" ends in ".jpg".
            string fileName = DateTime.Now.ToString("yyyyMMddHHmmss") + Guid.NewGuid().ToString("N").Substring(0, 8) + Path.GetExtension(postedFile.FileName).ToLower();
            postedFile.SaveAs(Path.Combine(folder, fileName));
            return fileName;
        }
    }
}
