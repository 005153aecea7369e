/*
 * Main window with a search tab and a bookmarks tab. A search runs Teesearch on a background
 * thread, and each batch of results and the end of the search are posted back to the UI thread.
 * There AddRows turns each SearchData into a row and keeps the object in the row's Tag. The
 * Bookmark and Delete buttons read those Tags to write to Teedb or remove from it, and then
 * LoadBookmarks rebuilds the bookmarks list from the database.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace Teeboost_Fenvarex
{
    public partial class Main : Form
    {
        public Main()
        {
            InitializeComponent();
            this.Text = Globals.APP_NAME;
            // Both lists get the same six columns, in the order that AddRows fills each row's
            // cells.
            foreach (ListView lv in new ListView[] { lvResults, lvBookmarks })
            {
                lv.Columns.Add("Title", 220);
                lv.Columns.Add("Sold", 50);
                lv.Columns.Add("Tip", 50);
                lv.Columns.Add("Prices", 80);
                lv.Columns.Add("Status", 150);
                lv.Columns.Add("URL", 200);
            }
        }

        private void Main_Load(object sender, EventArgs e)
        {
            LoadBookmarks();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The button stays off until SearchFinished turns it back on, so it can't start a
            // second search thread while one is running.
            btnSearch.Enabled = false;
            lvResults.Items.Clear();
            lblStatus.Text = "Searching...";
            Teesearch search = new Teesearch(txtTerm.Text);
            // Both events come on the searching thread, so they are handed to the UI thread.
            search.SearchUpdated = data => BeginInvoke((Action)(() => AddRows(lvResults, data)));
            search.SearchFinished = () => BeginInvoke((Action)(() =>
            {
                btnSearch.Enabled = true;
                lblStatus.Text = search.AllData.Count + " results" +
                    (search.Error != null ? "; the search stopped: " + search.Error.Message : "");
            }));
            // A background thread, so a running search doesn't keep the process alive after the
            // window closes.
            new Thread(search.Search) { IsBackground = true }.Start();
        }

        private void btnBookmark_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lvResults.SelectedItems)
            {
                Teedb.InsertBookmark((Teesearch.SearchData)item.Tag);
            }
            LoadBookmarks();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lvBookmarks.SelectedItems)
            {
                // Bookmarks are removed by their URL, not by their ID.
                Teedb.DeleteBookmark(((Teesearch.SearchData)item.Tag).URL);
            }
            LoadBookmarks();
        }

        private void LoadBookmarks()
        {
            // Cleared first because AddRows only appends rows.
            lvBookmarks.Items.Clear();
            AddRows(lvBookmarks, Teedb.GetBookmarks());
        }

        private static void AddRows(ListView lv, List<Teesearch.SearchData> data)
        {
            foreach (Teesearch.SearchData sd in data)
            {
                // Prices are joined with commas, so 10 and 15 show as "10, 15", and an empty list
                // leaves the cell blank.
                ListViewItem item = new ListViewItem(new string[] { sd.Title, Globals.ShortenNums(sd.SoldQty),
                    Globals.ShortenNums(sd.TipQty), string.Join(", ", sd.Prices), sd.Status, sd.URL });
                item.Tag = sd;
                lv.Items.Add(item);
            }
        }
    }
}
