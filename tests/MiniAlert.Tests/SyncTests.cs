/*
 * Runs a separate sync server process on a free loopback port and checks login, upload, listing
 * and fetch against it over HTTP. The class fixture is created once for the test class: it picks a
 * port, puts the URL into the MINIALERT_API_URL environment variable, starts the server and waits
 * for it to answer, then kills the process on dispose. Before each test, the constructor redirects
 * the data folder, clears the shared login state and turns off the WinForms synchronization
 * context.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using MiniAlert.Helper;
using MiniAlert.Models;
using Xunit;

namespace MiniAlert.Tests
{
    /// <summary>
    /// Starts the sync stand-in on this machine and points ApiHelper at it.
    /// </summary>
    public sealed class SyncServerFixture : IDisposable
    {
        private readonly Process server;

        public SyncServerFixture()
        {
            var listener = new TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            string url = "http://127.0.0.1:" + port + "/";
            Environment.SetEnvironmentVariable("MINIALERT_API_URL", url);

            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test output folder until a parent folder contains "stubs".
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
            {
                dir = Path.GetDirectoryName(dir);
            }
            string dll = Path.Combine(dir, "stubs", "SyncServer", "bin", "Debug", "net10.0", "SyncServer.dll");
            server = Process.Start(new ProcessStartInfo("dotnet", "\"" + dll + "\" --urls " + url) { UseShellExecute = false });
            using (var client = new HttpClient())
            {
                // Polls up to 100 times, 200 ms apart, which is about 20 seconds. Any HTTP
                // response counts as ready, because only a failed request throws from Wait. If
                // every attempt fails, the constructor returns anyway.
                for (int i = 0; i < 100; i++)
                {
                    try
                    {
                        client.GetAsync(url).Wait();
                        return;
                    }
                    catch (AggregateException)
                    {
                        Thread.Sleep(200);
                    }
                }
            }
        }

        public void Dispose()
        {
            server.Kill();
        }
    }

    public class SyncTests : IClassFixture<SyncServerFixture>
    {
        public SyncTests()
        {
            // Calling the empty method forces TestData's static constructor to run first.
            TestData.Use();
            // ApiHelper's login state is static, so a login from an earlier test would otherwise
            // carry over.
            ApiHelper.LoginInfo = null;
            // A form would otherwise make the test thread, which pumps no messages, the one that
            // every await goes back to.
            WindowsFormsSynchronizationContext.AutoInstall = false;
        }

        [Fact]
        public async System.Threading.Tasks.Task LoginKeepsTheAccountOnlyWithTheRightPassword()
        {
            var form = new LoginForm();
            // Login returns an error message on failure and an empty string on success.
            Assert.Equal("账号或密码错误！", await form.Login("demo", "wrong"));
            Assert.False(ApiHelper.IsLogin);

            Assert.Empty(await form.Login("demo", "demo123"));
            Assert.True(ApiHelper.IsLogin);
            Assert.Equal("演示用户", ApiHelper.LoginInfo.UserName);
        }

        [Fact]
        public async System.Threading.Tasks.Task UploadedRecordsAreListedNewestFirstAndCanBeFetched()
        {
            await new LoginForm().Login("test", "test123");
            foreach (string content in new[] { "first", "second" })
            {
                // Each upload holds one event with its own content, so the fetched older record
                // can be told apart.
                var sync = new Sync { Events = new List<Event> { new Event { ID = "1", Type = "每天", Date = "2026-01-07", Time = "08:00", Content = content } }, Tasks = new List<Task>() };
                Assert.True((await ApiHelper.PostAsync(sync, "api/MiniAlert/Sync/Upload")).IsSuccessStatusCode);
            }

            var list = (await ApiHelper.GetAsync<IEnumerable<Sync>>("api/MiniAlert/Sync/GetLastList?top=20")).ToList();
            Assert.Equal(2, list.Count);
            Assert.True(list[0].RecordId > list[1].RecordId);
            Assert.Equal("test", list[0].UserId);

            Sync older = await ApiHelper.GetAsync<Sync>("api/MiniAlert/Sync/Get/" + list[1].RecordId);
            Assert.Equal("first", older.Events.Single().Content);
            Assert.Null(await ApiHelper.GetAsync<Sync>("api/MiniAlert/Sync/Get/999"));
        }
    }
}
