/*
 * Drives the FileUpload.ashx handler over HTTP by posting raw bytes with its options in the query
 * string, then checks the answer text and the file left on disk. Every request goes through
 * Upload, and each test takes a fresh name from App.NewName so tests do not share files. A success
 * answers with the stored name, a refusal with "0", and a chunk that is not the last with an empty
 * string. A 600 by 400 picture is expected to be shrunk, while a 200 by 100 picture is kept byte
 * for byte.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Xunit;

namespace PictureFileManager.Tests
{
    public class UploadTests
    {
        /// <summary>
        /// Returns the body whatever the status code, so tests judge the handler by its text alone.
        /// </summary>
        private static async Task<string> Upload(HttpClient client, string query, byte[] content)
        {
            HttpResponseMessage answer = await client.PostAsync("FileUpload.ashx?" + query, new ByteArrayContent(content));
            return await answer.Content.ReadAsStringAsync();
        }

        [Fact]
        public async Task A_signed_in_upload_is_stored_and_a_large_picture_shrunk()
        {
            string fileName = App.NewName(".png");

            string answer = await Upload(await App.SignedIn(), "filename=" + fileName, App.Picture(600, 400));

            Assert.Equal(fileName, answer);
            // 600 by 400 halves to 300 by 200, so the longer side fits 300 and the proportions
            // stay the same.
            Assert.Equal(new Size(300, 200), App.SizeOf(File.ReadAllBytes(App.PathOf(fileName))));
        }

        [Fact]
        public async Task A_picture_within_300_pixels_is_stored_unchanged()
        {
            string fileName = App.NewName(".png");
            byte[] picture = App.Picture(200, 100);

            await Upload(await App.SignedIn(), "filename=" + fileName, picture);

            Assert.Equal(picture, File.ReadAllBytes(App.PathOf(fileName)));
        }

        [Fact]
        public async Task Without_sign_in_nothing_is_stored()
        {
            string fileName = App.NewName(".png");

            Assert.Equal("0", await Upload(App.Client(), "filename=" + fileName, App.Picture(20, 20)));
            Assert.False(File.Exists(App.PathOf(fileName)));
        }

        [Theory]
        [InlineData("notes.txt")]
        [InlineData("..%2F..%2Fleft-the-files-folder.png")]
        public async Task Another_extension_or_a_name_leaving_the_Files_folder_is_refused(string fileName)
        {
            Assert.Equal("0", await Upload(await App.SignedIn(), "filename=" + fileName, App.Picture(20, 20)));
            // The name is unescaped so the check looks where the ../ name would have landed.
            Assert.False(File.Exists(App.PathOf(Uri.UnescapeDataString(fileName))));
        }

        [Fact]
        public async Task Chunks_are_appended_and_the_whole_picture_shrunk_at_the_end()
        {
            HttpClient client = await App.SignedIn();
            string fileName = App.NewName(".png");
            byte[] picture = App.Picture(600, 400);
            byte[] first = picture.Take(picture.Length / 2).ToArray();
            byte[] rest = picture.Skip(first.Length).ToArray();

            // A chunk that is not the last answers an empty string and leaves exactly its bytes on
            // disk.
            Assert.Equal("", await Upload(client, "filename=" + fileName + "&StartByte=0&Complete=false", first));
            Assert.Equal(first, File.ReadAllBytes(App.PathOf(fileName)));
            // StartByte equals the first chunk's length, so the rest is appended after it.
            Assert.Equal(fileName, await Upload(client, "filename=" + fileName + "&StartByte=" + first.Length + "&Complete=true", rest));

            Assert.Equal(new Size(300, 200), App.SizeOf(File.ReadAllBytes(App.PathOf(fileName))));
        }

        [Fact]
        public async Task GetBytes_drops_a_partial_file_and_answers_0()
        {
            HttpClient client = await App.SignedIn();
            string fileName = App.NewName(".png");
            await Upload(client, "filename=" + fileName + "&StartByte=0&Complete=false", App.Picture(600, 400));

            // GetBytes with an empty body on an unfinished upload answers 0 and removes the
            // partial file.
            Assert.Equal("0", await Upload(client, "filename=" + fileName + "&GetBytes=true", new byte[0]));
            Assert.False(File.Exists(App.PathOf(fileName)));
        }
    }
}
