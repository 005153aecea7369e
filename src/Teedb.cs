/*
 * Stores scraped search items as rows of the boost table and reads them back as SearchData. Each
 * method opens its own connection through DBManager.GetConnection, and the using block disposes it
 * when done. Prices, a list, live in one text column: GetPricesString joins them with ", " and
 * GetPrices splits that text back, both in the invariant culture, so the decimal point is a dot on
 * any locale.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;
using System.Globalization;

namespace Teeboost_Fenvarex
{
    public static class Teedb
    {
        public static List<Teesearch.SearchData> GetBookmarks()
        {
            string query = "SELECT * FROM boost";
            List<Teesearch.SearchData> data = new List<Teesearch.SearchData>();
            using (OleDbConnection cnn = DBManager.GetConnection())
            {
                
                OleDbCommand cmd = new OleDbCommand(query, cnn);
                using (OleDbDataReader dr = cmd.ExecuteReader())
                {
                    if (dr.HasRows)
                    {
                        while (dr.Read())
                        {
                            Teesearch.SearchData xd = new Teesearch.SearchData();
                            // The id column is read here, but InsertBookmark does not supply it.
                            xd.ID = Convert.ToInt32(dr["id"]);

                            xd.URL = dr["URL"].ToString();
                            xd.Title = dr["title"].ToString();
                            xd.FrontImage = dr["front"].ToString();
                            xd.BackImage = dr["back"].ToString();
                            xd.SoldQty = Convert.ToInt32(dr["sold"]);
                            xd.TipQty = Convert.ToInt32(dr["tipqty"]);
                            xd.Status = dr["status"].ToString();

                            // Rebuilds the list from the joined text, so "20, 27.5" gives [20,
                            // 27.5].
                            xd.Prices = GetPrices(dr["price"].ToString());
                            data.Add(xd);
                        }
                    }
                }
            }
            return data;
        }
        private static List<decimal> GetPrices(string prices)
        {
            List<decimal> data = new List<decimal>();
            // An empty or blank column gives an empty list; Convert.ToDecimal allows the leading
            // space left by the ", " separator.
            string[] pr = prices.Trim().Split(new char[]{','}, StringSplitOptions.RemoveEmptyEntries);
            if (pr.Count() > 0)
            {
                foreach (string pp in pr)
                {
                    data.Add(Convert.ToDecimal(pp, CultureInfo.InvariantCulture));
                }
            }

            return data;
        }
        public static void DeleteBookmark(string url)
        {
            string query = "DELETE FROM boost WHERE url=@url";
            using (OleDbConnection cnn = DBManager.GetConnection())
            {
                // Matches on url alone, so every row with that url is deleted, and nothing happens
                // when no row matches.
                DBManager.ExecuteNonQuery(cnn, query, new Dictionary<string, object>()
                {
                    {"url",url}
                });
            }
        }
        public static void InsertBookmark(Teesearch.SearchData searchd)
        {
            string query = "INSERT INTO boost (url, title, front, back, sold, tipqty, status, price) " +
                           "VALUES(@url, @title, @front, @back, @sold, @tipqty, @status, @price)";
            using (OleDbConnection cnn = DBManager.GetConnection())
            {
                string prices = GetPricesString(searchd.Prices);
                // Entries follow the same order as the placeholders in the query, since Jet OLE DB
                // binds parameters by position rather than by name.
                DBManager.ExecuteNonQuery(cnn, query, new Dictionary<string, object>()
                {
                    {"url", searchd.URL},
                    {"title", searchd.Title},
                    {"front", searchd.FrontImage},
                    {"back", searchd.BackImage},
                    {"sold", searchd.SoldQty},
                    {"tipqty", searchd.TipQty},
                    {"status", searchd.Status},
                    {"price", prices}
                });
            }
        }
        private static string GetPricesString(List<decimal> prices)
        {
            string full = "";
            foreach (decimal pr in prices)
            {
                // Each price is followed by ", ", so [20, 27.5] builds "20, 27.5, " and the last
                // two characters are cut below.
                full = full + pr.ToString(CultureInfo.InvariantCulture) + ", ";
            }
            // An empty list leaves full empty, so the cut is skipped and an empty string is
            // stored.
            if(full.Length > 0)
                full = full.Substring(0, full.Length - 2);

            return full;
        }
    }
}
