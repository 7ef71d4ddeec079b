/*
 * Tests FileManager/DownloadFile.aspx through the served application and also calls
 * DownloadFile.GetContentType directly. A stored file must come back byte for byte as an
 * attachment whose content type follows its extension. A missing name, or one that leads outside
 * the Files folder, must give the page's error label instead of file content. The read-only case
 * runs chattr, so it needs a Linux filesystem that has the immutable attribute.
 */
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using PictureFileManager.FileManager;
using Xunit;

namespace PictureFileManager.Tests
{
    public class DownloadTests
    {
        [Fact]
        public async Task A_stored_file_comes_back_as_an_attachment_and_a_missing_one_shows_the_error()
        {
            byte[] picture = App.Picture(40, 30);
            string fileName = App.Stored(".png", picture);
            HttpClient client = App.Client();

            HttpResponseMessage download = await client.GetAsync("FileManager/DownloadFile.aspx?FileName=" + fileName);

            Assert.Equal(picture, await download.Content.ReadAsByteArrayAsync());
            Assert.Equal("image/png", download.Content.Headers.ContentType.MediaType);
            Assert.Contains("attachment; filename=" + fileName, download.Content.Headers.GetValues("content-disposition"));

            // A fresh GUID name was never stored, so the page should answer with HTML and no
            // content-disposition header.
            HttpResponseMessage missing = await client.GetAsync("FileManager/DownloadFile.aspx?FileName=" + App.NewName(".png"));
            Assert.Matches("<span id=\"lblDisplayFilesError\">Could not find [^<]+</span>", await missing.Content.ReadAsStringAsync());
            Assert.Equal("text/html", missing.Content.Headers.ContentType.MediaType);
            Assert.False(missing.Content.Headers.Contains("content-disposition"));
        }

        [Fact]
        public async Task A_read_only_file_downloads()
        {
            byte[] picture = App.Picture(40, 30);
            string fileName = App.Stored(".png", picture);
            // The server runs as root, for whom only the immutable attribute makes a file read-only.
            Chattr("+i", App.PathOf(fileName));
            try
            {
                Assert.Equal(picture, await App.Client().GetByteArrayAsync("FileManager/DownloadFile.aspx?FileName=" + fileName));
            }
            finally
            {
                // The flag is removed in finally because an immutable file cannot be deleted or
                // changed, even by root, until it is cleared.
                Chattr("-i", App.PathOf(fileName));
            }
        }

        private static void Chattr(string change, string path)
        {
            // The path is quoted so that it reaches chattr as one argument, and a nonzero exit
            // code fails the test.
            using (Process chattr = Process.Start("chattr", change + " \"" + path + "\""))
            {
                chattr.WaitForExit();
                Assert.Equal(0, chattr.ExitCode);
            }
        }

        [Fact]
        public async Task A_name_that_leaves_the_Files_folder_is_refused()
        {
            // "../web.config" points from the Files folder to the web root, and the check for
            // "<configuration>" shows that none of that file is sent.
            string page = await App.Client().GetStringAsync("FileManager/DownloadFile.aspx?FileName=../web.config");

            Assert.Contains("<span id=\"lblDisplayFilesError\">Access to the requested file is denied.</span>", page);
            Assert.DoesNotContain("<configuration>", page);
        }

        [Theory]
        [InlineData(".JPEG", "image/jpeg")]
        [InlineData(".pdf", "application/pdf")]
        [InlineData("", "application/octet-stream")]
        public void The_content_type_follows_the_extension_in_any_case(string extension, string contentType)
        {
            // The theory shows that matching ignores case (".JPEG") and that an empty extension
            // falls back to application/octet-stream.
            Assert.Equal(contentType, new DownloadFile().GetContentType(extension));
        }
    }
}
