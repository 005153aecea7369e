using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace Teeboost_Fenvarex.Tests
{
    /// <summary>Starts the search site's stand-in (stubs/teeview) on a free port; Proxy points at it.</summary>
    public class TeeviewFixture : IDisposable
    {
        private readonly Process server;
        public readonly IWebProxy Proxy;

        public TeeviewFixture()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "teeview", "teeview.py")))
                dir = Path.GetDirectoryName(dir);
            int port = FreePort();
            server = Process.Start(new ProcessStartInfo("python3", $"stubs/teeview/teeview.py {port}")
                { WorkingDirectory = dir, UseShellExecute = false });
            // Tries up to 100 times, 100 ms apart, about ten seconds in all, until the server
            // accepts connections. It goes on even if the server never does.
            for (int i = 0; i < 100 && !Listening(port); i++)
                Thread.Sleep(100);
            Proxy = new WebProxy("http://127.0.0.1:" + port);
        }

        /// <summary>
        /// Binding to port 0 lets the system pick an unused port, and stopping the listener frees
        /// that port for the server to take, or for nothing to listen on.
        /// </summary>
        public static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static bool Listening(int port)
        {
            // The connect succeeds only while something is listening on the port.
            try { using (new TcpClient("127.0.0.1", port)) return true; }
            catch (SocketException) { return false; }
        }

        public void Dispose()
        {
            server.Kill();
        }
    }

    public class SearchTests : IClassFixture<TeeviewFixture>
    {
        private readonly TeeviewFixture site;

        public SearchTests(TeeviewFixture site)
        {
            this.site = site;
        }

        private static (Teesearch, List<List<Teesearch.SearchData>>, int) Run(string term)
        {
            Teesearch search = new Teesearch(term);
            List<List<Teesearch.SearchData>> pages = new List<List<Teesearch.SearchData>>();
            int finished = 0;
            search.SearchUpdated = data => pages.Add(data);
            search.SearchFinished = () => finished++;
            search.Search();
            return (search, pages, finished);
        }

        [Fact]
        public void SearchPagesThroughTheSiteUntilNoResult()
        {
            WebRequest.DefaultWebProxy = site.Proxy;
            var (search, pages, finished) = Run("cat");
            // The search gives two updates, 10 results and then 3, and the finish comes without a
            // further update.
            Assert.Equal(new[] { 10, 3 }, pages.Select(p => p.Count));
            Assert.Equal(pages.SelectMany(p => p), search.AllData);
            Assert.Equal(1, finished);

            Teesearch.SearchData first = search.AllData[0];
            Assert.Equal("Grumpy Cat Morning Club", first.Title);
            Assert.Equal(new decimal[] { 20, 25 }, first.Prices);
            Assert.Equal(1250, first.SoldQty);
            Assert.Equal(40, first.TipQty);
            Assert.Equal("", first.Status);
            Assert.Equal("http://teeview.phatograph.com/grumpy-cat-morning-club", first.URL);
            Assert.EndsWith("-front.png", first.FrontImage);
            Assert.EndsWith("-back.png", first.BackImage);
            Assert.Empty(search.AllData.Single(d => d.Title == "Cat Mom Forever").Prices);
            Assert.Contains(search.AllData, d => d.Title == "Coffee & Cats");
            Assert.Equal("This campaign has expired", search.AllData.Single(d => d.Title == "Cat Nap Champion").Status);

            // A term with no results ends with nothing added and no update.
            (search, pages, finished) = Run("no such campaign");
            Assert.Empty(search.AllData);
            Assert.Empty(pages);
            Assert.Equal(1, finished);

            // With the site unreachable the search still ends.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + TeeviewFixture.FreePort());
            (search, pages, finished) = Run("cat");
            // With nothing listening on the proxy port no data is collected, yet SearchFinished
            // still fires once.
            Assert.Empty(search.AllData);
            Assert.Equal(1, finished);
        }
    }
}
