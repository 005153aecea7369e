/*
 * Runs Teedb and DBManager against real database files. The first test stores two bookmarks, reads
 * them back field by field and then deletes one by URL. The second opens a separate file through
 * DBManager and checks its insert, scalar and command helpers, both with and without the
 * transaction argument.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace Teeboost_Fenvarex.Tests
{
    public class BookmarkTests
    {
        [Fact]
        public void BookmarksAreStoredListedAndDeleted()
        {
            // Deleting the database file first lets the IDs 1 and 2 checked below hold on every
            // run.
            File.Delete(Globals.GetAppDir(Globals.DB_FILE));
            Teedb.InsertBookmark(new Teesearch.SearchData { URL = "http://a/1", Title = "One", FrontImage = "f1",
                BackImage = "b1", SoldQty = 1250, TipQty = 40, Status = "", Prices = new List<decimal> { 10, 15 } });
            Teedb.InsertBookmark(new Teesearch.SearchData { URL = "http://a/2", Title = "Two", FrontImage = "f2",
                BackImage = "b2", SoldQty = 3, TipQty = 10, Status = "This campaign has expired", Prices = new List<decimal>() });

            List<Teesearch.SearchData> all = Teedb.GetBookmarks();
            Assert.Equal(new[] { 1, 2 }, all.Select(b => b.ID));
            Assert.Equal(new[] { "http://a/1", "http://a/2" }, all.Select(b => b.URL));
            Assert.Equal(new decimal[] { 10, 15 }, all[0].Prices);
            // An empty price list must come back empty.
            Assert.Empty(all[1].Prices);
            Assert.Equal(1250, all[0].SoldQty);
            Assert.Equal(40, all[0].TipQty);
            Assert.Equal("This campaign has expired", all[1].Status);

            // Whether or not inserting the same URL again adds a row, deleting by that URL must
            // leave only "Two".
            Teedb.InsertBookmark(all[0]);
            Teedb.DeleteBookmark("http://a/1");
            Assert.Equal(new[] { "Two" }, Teedb.GetBookmarks().Select(b => b.Title));
        }

        [Fact]
        public void DBManagerQueriesAnotherFile()
        {
            string file = Path.Combine(Path.GetTempPath(), "teeboost-other.mdb");
            File.Delete(file);
            using (var cnn = DBManager.GetConnection(file))
            {
                var row = new Dictionary<string, object> { { "url", "u" }, { "sold", 5 } };
                Assert.Equal(1, DBManager.ExecuteNonQuery(cnn, "INSERT INTO boost (url, sold) VALUES(@url, @sold)", row));
                // The same insert through the overload that takes a transaction, here null. The
                // row is now stored twice, so COUNT gives 2 and SUM gives 5 + 5 = 10.
                Assert.Equal(1, DBManager.ExecuteNonQuery(cnn, "INSERT INTO boost (url, sold) VALUES(@url, @sold)", row, null));
                var url = new Dictionary<string, object> { { "url", "u" } };
                Assert.Equal(2, System.Convert.ToInt32(DBManager.ExecuteScalar(cnn, "SELECT COUNT(*) FROM boost WHERE url=@url", url)));
                Assert.Equal(10, System.Convert.ToInt32(DBManager.ExecuteScalar(cnn, "SELECT SUM(sold) FROM boost WHERE url=@url", url, null)));
                // A query that matches no row gives null.
                Assert.Null(DBManager.ExecuteScalar(cnn, "SELECT sold FROM boost WHERE url=@url", new Dictionary<string, object> { { "url", "none" } }));
                // GetCommand only builds the command, and running it updates both rows stored for
                // "u".
                var cmd = DBManager.GetCommand("UPDATE boost SET sold=@sold WHERE url=@url", cnn,
                    new Dictionary<string, object> { { "sold", 7 }, { "url", "u" } });
                Assert.Equal(2, cmd.ExecuteNonQuery());
            }
        }
    }
}
