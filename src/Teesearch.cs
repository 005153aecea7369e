/*
 * Scrapes a paged web search for a term and turns each result card into a SearchData. Search
 * fetches pages in order from 1 and parses each with GetSearchData. It adds the items to AllData,
 * passes that page's items to SearchUpdated, and raises SearchFinished once the loop stops.
 * AllData and Error are reset at the start of every Search call, so they describe only the latest
 * run.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Functions;
using HtmlAgilityPack;

namespace Teeboost_Fenvarex
{
    public class Teesearch
    {
        private const string TEE_URL = "http://teeview.phatograph.com/?commit=Search&page=[pagenum]&q=[term]";
        public SearchUpdateDelegate SearchUpdated;
        public SearchFinishedDelegate SearchFinished;
        public string Term;
        public List<SearchData> AllData;
        // The error that ended the last search early, or null when it ran to the no-result page.
        public Exception Error;
        public Teesearch(string term)
        {
            this.Term = term;
        }
        public void Search()
        {
            bool cont = true;
            // The term is URL-encoded once before the loop so that spaces and symbols survive
            // inside the query string.
            string term = Extensions.URLEncode(Term);
            int pagenum = 1;
            int timeouts = 0;
            AllData = new List<SearchData>();
            Error = null;
            // The loop ends on the no-result page, on a non-timeout exception, or when the same
            // page has timed out 3 times in a row; an earlier timeout retries that page.
            while(cont)
            {
                try
                {
                    string pageUrl = TEE_URL.Replace("[pagenum]", pagenum.ToString()).Replace("[term]", term);
                    string html = Functions.Functions.GetWebPageData(pageUrl, 25000);
                    // Any page without the no-result marker counts as a result page, even one with
                    // no cards, so the loop keeps going until the marker appears.
                    if (!html.Contains("<strong>No result! Try another search.</strong>"))
                    {
                        // The page number advances and the timeout count resets only after a page
                        // is fetched. A timeout therefore retries the same page, and the count
                        // tracks only consecutive failures.
                        pagenum++;
                        timeouts = 0;
                        List<SearchData> data = GetSearchData(html);
                        // AllData is extended before SearchUpdated runs, so a handler that reads
                        // it already sees this page.
                        AllData.AddRange(data);
                        if (SearchUpdated != null)
                        {
                            SearchUpdated(data);
                        }
                    }
                    else
                    {
                        cont = false;
                    }

                }
                catch (TimeoutException ex)
                {
                    // The pre-increment counts this failure first: the first and second timeouts
                    // retry, and the third stores the exception and stops.
                    if (++timeouts >= 3)
                    {
                        Error = ex;
                        cont = false;
                    }
                }
                catch (Exception ex)
                {
                    // A parse failure on any item also lands here and ends the whole search,
                    // dropping the rest of that page; Error tells the caller.
                    Error = ex;
                    cont = false;
                }
            }
            // search is finished
            if (SearchFinished != null)
            {
                // Raised on every exit path, including after an error, which Error then holds.
                SearchFinished();
            }
        }

        private List<SearchData> GetSearchData(string html)
        {
            HtmlDocument hdoc = new HtmlDocument();
            hdoc.LoadHtml(html);
            List<SearchData> dt = new List<SearchData>();
            // contains() is a substring test, so any div whose class text includes "tee" matches;
            // SelectNodes returns null rather than an empty collection when nothing matches.
            HtmlNodeCollection nodes = hdoc.DocumentNode.SelectNodes(".//div[contains(@class, 'tee')]");
            if (nodes != null)
            {
                foreach(HtmlNode node in nodes)
                {
                    SearchData sdata = new SearchData();
                  
                    var img = node.SelectSingleNode(".//img");
                    string frontimg = img.Attributes["src"].Value;
                    string backimg = img.Attributes["data-back"].Value;

                    // DeEntitize turns entities such as &amp; into their characters; the link href
                    // on the next line is kept as written, not made absolute.
                    string title = HtmlEntity.DeEntitize(node.SelectSingleNode(".//div[contains(@class, 'caption')]//h3").InnerText);
                    string url = node.SelectSingleNode(".//div[contains(@class, 'caption')]//h3//a").Attributes["href"].Value;
                    var priceh = node.SelectSingleNode(".//h4");

                    if (priceh != null)
                    {
                        string priceText = priceh.InnerText;
                        priceText = priceText.Replace("$", "");
                        // The price heading is split on commas after removing "$", so "$20,$27.50"
                        // gives [20, 27.50].
                        string[] allprice = priceText.Split(new char[] { ',' });
                        sdata.Prices = new List<decimal>();
                        foreach (string price in allprice)
                        {
                            sdata.Prices.Add(Convert.ToDecimal(price, CultureInfo.InvariantCulture));
                        }
                    }
                    else
                    {
                        // A card with no h4 gets an empty price list rather than null, the same
                        // shape Teedb returns for a blank price column.
                        sdata.Prices = new List<decimal>();
                    }
                    var p = node.SelectSingleNode(".//p");
                    // The paragraph is trimmed and split on newlines. The first entry holds "sold
                    // / qty", and the third entry, when present, is the status, taken untrimmed.
                    var lines = p.InnerText.Trim().Split(new char[] { '\n' });
                    string soldLine = lines[0];
                    string status = "";
                    if (lines.Count() >= 3)
                    {
                        status = lines[2];
                    }

                    status = status.Replace("This campaign was expired", "This campaign has expired");

                    // For a first entry of "12 / 50", sold is 12 and qty is 50 after trimming.
                    string sold = soldLine.Split(new char[] { '/' })[0].Trim();
                    string qty = soldLine.Split(new char[] { '/' })[1].Trim();
                    sdata.FrontImage = frontimg;
                    sdata.BackImage = backimg;
                    sdata.Title = title;
                    sdata.Status = status;
                    sdata.SoldQty = Convert.ToInt32(sold);
                    sdata.TipQty = Convert.ToInt32(qty);
                    sdata.URL = url;
                    dt.Add(sdata);
                }
            }

            return dt;
        }


        public delegate void SearchUpdateDelegate(List<SearchData> data);
        public delegate void SearchFinishedDelegate();

        /// <summary>
        /// Plain data shared by the scraper and Teedb; ID stays 0 for scraped items and is filled
        /// only when rows are read from the database.
        /// </summary>
        public class SearchData
        {
            public int ID;
            public string URL;
            public string Title;
            public string FrontImage;
            public string BackImage;
            public int SoldQty;
            public int TipQty;
            public string Status;
            public List<decimal> Prices;
        }
    }    
}
