using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Xunit;

// The tests share one served application and its Files folder: one at a time, none reads a folder that another
// is changing.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PictureFileManager.Tests
{
    /// <summary>
    /// The application that test.sh serves: its address, its Files folder, a client, and pictures to send.
    /// </summary>
    internal static class App
    {
        public static readonly Uri Url = new Uri(Environment.GetEnvironmentVariable("APP_URL"));

        // MapPath(@"~\") answers the web root with a trailing backslash under Mono, and the application adds
        // @"Files\" to it.
        public static readonly string FilesFolder = Environment.GetEnvironmentVariable("APP_WEBROOT") + "/" + @"\Files\";

        public static HttpClient Client()
        {
            return new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = Url };
        }

        public static async Task<HttpClient> SignedIn()
        {
            HttpClient client = Client();
            FormUrlEncodedContent account = new FormUrlEncodedContent(new[]
            {
                new System.Collections.Generic.KeyValuePair<string, string>("UserName", "demo"),
                new System.Collections.Generic.KeyValuePair<string, string>("Password", "demo-password"),
            });
            HttpResponseMessage answer = await client.PostAsync("Authentication.axd", account);
            if (await answer.Content.ReadAsStringAsync() != "1")
            {
                throw new InvalidOperationException("sign-in refused");
            }
            return client;
        }

        /// <summary>
        /// A name no other test uses, with the given extension.
        /// </summary>
        public static string NewName(string extension)
        {
            return Guid.NewGuid().ToString("N") + extension;
        }

        public static string PathOf(string fileName)
        {
            return Path.Combine(FilesFolder, fileName);
        }

        public static byte[] Picture(int width, int height)
        {
            using (Bitmap bitmap = new Bitmap(width, height))
            using (MemoryStream png = new MemoryStream())
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.Clear(Color.SteelBlue);
                    graphics.FillEllipse(Brushes.Orange, 0, 0, width / 2, height / 2);
                }
                bitmap.Save(png, ImageFormat.Png);
                return png.ToArray();
            }
        }

        public static Size SizeOf(byte[] picture)
        {
            using (Image image = Image.FromStream(new MemoryStream(picture)))
            {
                return image.Size;
            }
        }

        /// <summary>
        /// Puts a file into the Files folder, as an earlier upload would have.
        /// </summary>
        public static string Stored(string extension, byte[] content)
        {
            string fileName = NewName(extension);
            Directory.CreateDirectory(FilesFolder);
            File.WriteAllBytes(PathOf(fileName), content);
            return fileName;
        }
    }
}
