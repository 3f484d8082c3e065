/*
 * Takes one uploaded file on a button postback, saves it briefly under createzip, and wraps it as
 * the only entry of a new zip under upload. It then deletes the temporary copy and reports
 * success, or the exception message, through Label1.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Security;

namespace WebApplication2
{
    public partial class WebForm1 : System.Web.UI.Page
    {
        private void Upload()
        {
            if (!Directory.Exists(ZipfilePath))
                Directory.CreateDirectory(ZipfilePath);

            if (!Directory.Exists(UploadfilePath))
                Directory.CreateDirectory(UploadfilePath);

            if (FileUpload1.HasFile)
            {
                // 5242880 is 5 × 1024 × 1024 bytes; the check is strict, so files of that size or
                // larger are skipped with no status shown.
                if (FileUpload1.PostedFile.ContentLength < Maxfilesize)
                {
                    try
                    {
                        string filename = Path.GetFileName(FileUpload1.FileName);
                        // A GUID in N format gives 32 hex digits, so simultaneous uploads never
                        // share a temporary name.
                        string orgpath = string.Format("{0}/{1}.tmp", ZipfilePath, Guid.NewGuid().ToString("N"));
                        FileUpload1.SaveAs(orgpath);
                        // The timestamp gives names like 031524143005_report.pdf.zip; a same-named
                        // upload within that second makes Create mode throw, which lands in the
                        // catch below.
                        string zipfile = string.Format("{0}/{1}_{2}.zip", UploadfilePath, DateTime.Now.ToString("MMddyyHHmmss"), filename);
                        using (ZipArchive zip = ZipFile.Open(zipfile, ZipArchiveMode.Create))
                        {
                            zip.CreateEntryFromFile(orgpath, filename);
                        }
                        Delete(orgpath);
                        Label1.Text = string.Format("<font color='#080'>" + "Status: فایل مورد نظر آپلود و تبدیل به فرمت Zip شد" + "</font>", zipfile);
                    }
                    catch (Exception ex)
                    {
                        Label1.Text = string.Format("<font color='#800'>" + "Status: خطا {0}" + "</font>", ex.Message);
                    }

                }
            }
        }
        public static string ZipfilePath
        {
            get
            {
                return HttpContext.Current.Server.MapPath("~/createzip");
            }
        }
        public static string UploadfilePath
        {
            get
            {
                return HttpContext.Current.Server.MapPath("~/upload");
            }
        }

        public static int Maxfilesize
        {
            get
            {
                return 5242880;
            }
        }
        private void Delete(string file)
        {
            if (File.Exists(file))
                File.Delete(file);
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            Upload();
        }
    }
}
