/*
 * Tests the served data service by putting picture files straight into the shared Files folder
 * with App.Stored and reading them back through FileDomainServiceData.svc as JSON. The JSON is
 * parsed with JavaScriptSerializer, so a list of records arrives as object[] and each record as a
 * Dictionary keyed by field name. Other tests leave their files in the same folder, so each test
 * finds its own records by their fresh GUID names and never counts the whole list.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Script.Serialization;
using Xunit;

namespace PictureFileManager.Tests
{
    public class DataServiceTests
    {
        /// <summary>
        /// Each call uses a new client that has not signed in, so these reads are expected to work
        /// without the forms cookie.
        /// </summary>
        private static async Task<object> Get(string path)
        {
            return new JavaScriptSerializer().DeserializeObject(await App.Client().GetStringAsync("FileDomainServiceData.svc/" + path));
        }

        /// <summary>
        /// FileImage travels as a base64 string in the JSON, so the stored bytes are encoded the
        /// same way before the two are compared.
        /// </summary>
        private static void AssertRecord(string fileName, byte[] content, object record)
        {
            Dictionary<string, object> fields = (Dictionary<string, object>)record;
            Assert.Equal(fileName, fields["FileName"]);
            Assert.Equal(System.Convert.ToBase64String(content), fields["FileImage"]);
        }

        [Fact]
        public async Task FileRecords_lists_each_file_with_its_bytes()
        {
            byte[] png = App.Picture(30, 20);
            byte[] jpg = App.Picture(20, 30);
            string a = App.Stored(".png", png);
            string b = App.Stored(".jpg", jpg);

            // Single both picks out this test's record among leftovers from other tests and fails
            // if the same name were listed twice.
            object[] records = (object[])await Get("FileRecords");

            AssertRecord(a, png, records.Single(r => (string)((Dictionary<string, object>)r)["FileName"] == a));
            AssertRecord(b, jpg, records.Single(r => (string)((Dictionary<string, object>)r)["FileName"] == b));
        }

        [Fact]
        public async Task A_record_is_looked_up_by_its_file_name()
        {
            byte[] picture = App.Picture(30, 20);
            string fileName = App.Stored(".png", picture);

            // Both scalar queries take the file name as the key and should give the same record
            // when it exists.
            AssertRecord(fileName, picture, await Get("FileRecords_Single?FileName=" + fileName));
            AssertRecord(fileName, picture, await Get("FileRecords_SingleOrDefault?FileName=" + fileName));
        }

        [Fact]
        public async Task An_unknown_name_fails_Single_and_gives_null_from_SingleOrDefault()
        {
            string unknown = App.NewName(".png");
            HttpResponseMessage single = await App.Client().GetAsync("FileDomainServiceData.svc/FileRecords_Single?FileName=" + unknown);

            // The test expects status 500 with the message of LINQ's Single on an empty sequence
            // as the whole body, while SingleOrDefault gives the JSON literal null.
            Assert.Equal(HttpStatusCode.InternalServerError, single.StatusCode);
            Assert.Equal("Sequence contains no elements", await single.Content.ReadAsStringAsync());
            Assert.Equal("null", await App.Client().GetStringAsync("FileDomainServiceData.svc/FileRecords_SingleOrDefault?FileName=" + unknown));
        }

        [Fact]
        public async Task Deleting_a_record_removes_its_file()
        {
            string deleted = App.Stored(".png", App.Picture(30, 20));
            string kept = App.Stored(".png", App.Picture(30, 20));

            // A second stored file is checked afterwards so that the DELETE is shown to remove
            // only the named record and its file.
            HttpResponseMessage answer = await App.Client().SendAsync(new HttpRequestMessage(HttpMethod.Delete, "FileDomainServiceData.svc/FileRecords?FileName=" + deleted));

            Assert.Equal(HttpStatusCode.NoContent, answer.StatusCode);
            Assert.False(File.Exists(App.PathOf(deleted)));
            object[] names = ((object[])await Get("FileRecords")).Select(r => ((Dictionary<string, object>)r)["FileName"]).ToArray();
            Assert.DoesNotContain(deleted, names);
            Assert.Contains(kept, names);
        }
    }
}
