using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web.Mvc;
using BRARENEX.Web.Controllers;
using BRARENEX.Web.Models.IO;
using BRARENEX.Web.Models.Website;
using BRARENEX.Web.Models.WebsiteIO;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRARENEX.Tests.Web
{
    /// <summary>
    /// The panel's file manager (WebsiteIOController) through WebsiteIOServiceClient to a listener
    /// standing in for the back end: the website is read from websites/{id}, then its folder from
    /// websites/{id}/io.
    /// </summary>
    public class WebsiteIOControllerTests
    {
        private const string BackEnd = "http://127.0.0.1:18582/";
        private const string Website = "{\"WebsiteId\":5,\"WebsiteName\":\"files.example\",\"RootFolderPath\":\"/srv/web/files.example\"}";

        /// <summary>
        /// Runs call while the listener answers each request with the answer for its path (the
        /// first whose key the path starts with; a third item is its HTTP status, 200 when none);
        /// returns what the call returned and the requests (method, path and query, body).
        /// </summary>
        private static Tuple<T, List<string[]>> Exchange<T>(Func<T> call, params string[][] answers)
        {
            var received = new List<string[]>();
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(BackEnd);
                listener.Start();
                var server = Task.Run(() =>
                {
                    while (true)
                    {
                        HttpListenerContext context;
                        try { context = listener.GetContext(); }
                        catch (HttpListenerException) { return; }
                        catch (ObjectDisposedException) { return; }
                        catch (InvalidOperationException) { return; }
                        var path = context.Request.Url.PathAndQuery;
                        using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                        {
                            received.Add(new[] { context.Request.HttpMethod, path, reader.ReadToEnd() });
                        }
                        var found = Array.Find(answers, a => path.StartsWith(a[0]));
                        var answer = Encoding.UTF8.GetBytes(found[1]);
                        context.Response.StatusCode = found.Length > 2 ? int.Parse(found[2]) : 200;
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(answer, 0, answer.Length);
                        context.Response.Close();
                    }
                });
                var result = call();
                listener.Stop();
                server.Wait(TimeSpan.FromSeconds(10));
                return Tuple.Create(result, received);
            }
        }

        [Fact]
        public void A_folder_of_the_website_is_listed_and_a_path_outside_it_is_not_asked_for()
        {
            var listing = "{\"SubFolderStructure\":[{\"Name\":\"index.html\",\"ObjectType\":\"File\",\"FullPath\":\"wwwroot/index.html\"}]}";
            var inside = Exchange(() => new WebsiteIOController().FoldersRight(new WebsiteFilesSearchModel { WebsiteId = 5, BasePath = "wwwroot", SkipFiles = false }), new[] { "/websites/5/io", listing });
            var outside = Exchange(() => new WebsiteIOController().GetDetail(5, "../../etc"), new[] { "/websites/5/io", listing }, new[] { "/websites/5", Website });

            Assert.Equal("/websites/5/io?BasePath=wwwroot&SkipFiles=False", inside.Item2[0][1]);
            var data = Assert.IsType<SearchDataOutModel<FileFolderModel>>(inside.Item1.Model);
            Assert.Equal(1, data.Count);
            Assert.Equal("index.html", data.ResultData[0].Name);
            Assert.Equal("/websites/5", Assert.Single(outside.Item2)[1]);
            Assert.Equal(0, (int)JObject.FromObject(outside.Item1.Data)["Count"]);
        }

        [Fact]
        public void The_upload_page_of_a_nested_folder_uploads_into_that_folder()
        {
            var page = Exchange(() => (ViewResult)new WebsiteIOController().Upload(5, "wwwroot/images"), new[] { "/websites/5", Website });

            // only "images" was kept
            Assert.Equal("wwwroot/images", Assert.IsType<WebsiteFileUploadModel>(page.Item1.Model).BasePath);
        }

        [Fact]
        public void A_new_file_is_posted_to_the_website_and_a_refusal_is_shown_with_the_back_ends_reason()
        {
            var made = Exchange(() => new WebsiteIOController().CreateNew(5, new WebsiteIoModel { ObjectName = "index.html", BasePath = "wwwroot", IsFile = true }),
                new[] { "/websites/5/io/new", "{}" });
            var refused = Exchange(() => new WebsiteIOController().CreateNew(5, new WebsiteIoModel { ObjectName = "", BasePath = "wwwroot", IsFile = true }),
                new[] { "/websites/5/io/new", "{\"ErrorDesc\":\"The file could not be created\"}", "400" });

            Assert.Equal("POST", made.Item2[0][0]);
            Assert.Equal("index.html", (string)JObject.Parse(made.Item2[0][2])["ObjectName"]);
            Assert.True((bool)JObject.FromObject(made.Item1.Data)["Success"]);
            var answer = JObject.FromObject(refused.Item1.Data);
            Assert.False((bool)answer["Success"]);
            Assert.Equal("The file could not be created", (string)answer["Message"]);
        }

        [Fact]
        public void An_edited_file_is_put_to_the_website_and_a_refusal_shows_the_back_ends_reason()
        {
            var file = new FileContentOutModel { WebsiteId = 5, ObjectName = "a.txt", BasePath = "wwwroot", TextData = "hi" };
            var saved = Exchange(() => (ViewResult)new WebsiteIOController().Update(file), new[] { "/websites/5/io/content", "{}" });
            var refused = Exchange(() => (ViewResult)new WebsiteIOController().Update(file), new[] { "/websites/5/io/content", "{\"ErrorDesc\":\"An error occured while editing this file\"}", "400" });

            Assert.Equal(new[] { "PUT", "/websites/5/io/content" }, new[] { saved.Item2[0][0], saved.Item2[0][1] });
            Assert.Equal("hi", (string)JObject.Parse(saved.Item2[0][2])["TextData"]);
            Assert.Equal("Update Successful", (string)saved.Item1.ViewBag.Title);
            Assert.Equal("An error occured while editing this file", (string)refused.Item1.ViewBag.Title);
        }

        [Fact]
        public void A_single_file_is_zipped_into_the_archive_named()
        {
            var zipped = Exchange(() => new WebsiteIOController().Zip(5, new WebsiteFilesZipModel { BasePath = "wwwroot", FilesName = new List<string> { "index.html" }, ArchieveName = "site.zip" }),
                new[] { "/websites/5/io/zip", "{}" });

            var sent = JObject.Parse(Assert.Single(zipped.Item2)[2]);
            Assert.Equal(new[] { "index.html" }, sent["FilesName"].Select(f => (string)f));
            Assert.Equal("site.zip", (string)sent["ArchieveName"]);
            Assert.True((bool)JObject.FromObject(zipped.Item1.Data)["Success"]);
        }
    }
}
