/*
 * Control that lists the newest entries of an RSS feed. Setting RssFeedUrl clears the list and
 * starts a BackgroundWorker that calls CreateNews with 5 items, 55-character titles and
 * 1000-character summaries. On completion the worker refills the observable collection serving as
 * DataContext. AddNews downloads the feed, sorts it newest first and turns each item into a
 * NewsViewModel, decoding HTML, removing links and entities and truncating long text into
 * tooltips. No network or any failure yields one placeholder entry instead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.ServiceModel.Syndication;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using GALVENO.UI.Common;
using System.Collections.ObjectModel;
using System.Net.NetworkInformation;

namespace SyneLin.Controls
{
    public class NewsControl : Control
    {
        public static readonly DependencyProperty RssFeedUrlProperty = DependencyProperty.Register("RssFeedUrl",
            typeof (string), typeof (NewsControl),
            new PropertyMetadata(OnRssFeedUrlChanged));

        /// <summary>
        /// The DataContext, so the template binds straight to it; it is changed only in
        /// OnRssFeedUrlChanged and in RunWorkerCompleted.
        /// </summary>
        private readonly ObservableCollection<NewsViewModel> news = new ObservableCollection<NewsViewModel>();

        static NewsControl()
        {
            // Makes the control pick up its default template from the NewsControl style in the
            // theme.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(NewsControl),
                new FrameworkPropertyMetadata(typeof(NewsControl)));
        }

        public NewsControl()
        {
            DataContext = this.news;
        }

        public string RssFeedUrl
        {
            get { return (string)GetValue(RssFeedUrlProperty); }
            set { SetValue(RssFeedUrlProperty, value); }
        }

        /// <summary>
        /// Synchronous, because the download blocks; OnRssFeedUrlChanged runs it on the worker
        /// thread.
        /// </summary>
        public static IEnumerable<NewsViewModel> CreateNews(IWebProxy webProxy, string url, int maxNumberOfNews = 10, int maxTitleLength = 55, int maxSummaryLength = 130)
        {
            var news = new List<NewsViewModel>();
            AddNews(webProxy, url, maxNumberOfNews, maxTitleLength, maxSummaryLength, news);
            
            return news;
        }

        private static void AddNews(IWebProxy webProxy, string url, int maxNumberOfNews, int maxTitleLength, int maxSummaryLength, ICollection<NewsViewModel> collection)
        {
            // Only checks that some network interface is up, not that the feed is reachable; the
            // try block covers that.
            bool availableNetworkInterface = NetworkInterface.GetIsNetworkAvailable();
            if (availableNetworkInterface)
            {
                try
                {
                    SyndicationFeed feed;
                    string data;
                    using (var webClient = new WebClient())
                    {
                        webClient.Proxy = webProxy;
                        webClient.Encoding = System.Text.Encoding.UTF8;
                        data = webClient.DownloadString(url);
                    }

                    using (XmlReader reader = XmlReader.Create(new System.IO.StringReader(data)))
                    {
                        feed = SyndicationFeed.Load(reader);
                    }

                    int noOfItems = 0;
                    // Newest items come first, so the cap keeps the most recent ones.
                    foreach (SyndicationItem item in feed.Items.OrderByDescending(i => i.PublishDate))
                    {
                        // Items without a link fall back to the NewsFeedBaseUrl setting, which
                        // must be a valid absolute URI or the whole feed drops to the placeholder.
                        Uri baseUri = item.Links?.FirstOrDefault()?.Uri;
                        if (baseUri == null)
                            baseUri = new Uri(Properties.Settings.Default.NewsFeedBaseUrl);
                        // PublishDate keeps only the date part; missing title or summary text
                        // becomes an empty string before decoding.
                        var model = new NewsViewModel
                        {
                            BaseUri = baseUri,
                            Id = item.Id,
                            PublishDate = item.PublishDate.Date,
                            Title = WebUtility.HtmlDecode(item.Title?.Text ?? String.Empty),
                            Summary = WebUtility.HtmlDecode(item.Summary?.Text ?? String.Empty),
                        };

                        // With maxTitleLength 55, a 60-character title keeps its first 52
                        // characters plus "...", 55 in all, and the full title moves to
                        // TitleTooltip.
                        if (model.Title.Length > maxTitleLength)
                        {
                            model.TitleTooltip = model.Title;
                            model.Title = model.Title.Substring(0, maxTitleLength - 3) + "...";
                        }

                        // HtmlDecode already ran once, so any "&amp;" left here came from doubly
                        // encoded text.
                        model.Title = model.Title.Replace("&amp;", "&");
                        // Links are removed before truncation, so the summary limit counts the
                        // remaining text rather than markup.
                        model.Summary = RemoveHtmlLinks(model.Summary);
                        model.Summary = model.Summary.Replace("&amp;", "&");

                        // remove &#8230; and replace it with "..."
                        if (model.Summary.IndexOf("&#8230;") > -1)
                            model.Summary = model.Summary.Replace("&#8230;",
                                "..."); // Remove stupid "&#8230;" characters from the Rss Feed, make it three dots

                        if (!String.IsNullOrEmpty(model.Summary))
                        {
                            // Remove stupid "&#8211;" and "&#160;" characters from the Rss Feed, make it a yphen
                            model.Summary = model.Summary.Replace("&#8211;", "-");
                            model.Summary = model.Summary.Replace("&#160;", String.Empty);
                        }
                        // Cut the same way as the title, with the full summary kept in
                        // SummaryTooltip.
                        if (model.Summary.Length > maxSummaryLength)
                        {
                            model.SummaryTooltip = model.Summary;
                            model.Summary = model.Summary.Substring(0, maxSummaryLength - 3) + "...";
                        }

                        collection.Add(model);

                        noOfItems++;

                        // Checked for equality after each add, so a maxNumberOfNews of 0 or less
                        // never stops the loop and every item is taken.
                        if (noOfItems == maxNumberOfNews)
                            break;
                    }
                }
                catch
                {
                    // Items added before the failure are discarded, so a broken feed shows only
                    // the placeholder.
                    collection.Clear();
                    var unavailableNews = CreateUnavailableNews();
                    collection.Add(unavailableNews);
                }
            }
            else
            {
                var unavailableNews = CreateUnavailableNews();
                collection.Add(unavailableNews);
            }
        }

        /// <summary>
        /// The placeholder has a date and the resource message as summary but no Title, BaseUri or
        /// Id.
        /// </summary>
        private static NewsViewModel CreateUnavailableNews()
        {
            return new NewsViewModel()
            {
                PublishDate = DateTime.Now,
                Summary = Properties.Resources.RssFeedUnavailable
            };
        }

        private static void OnRssFeedUrlChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as NewsControl).OnRssFeedUrlChanged(e.NewValue as string);
        }

        /// <summary>
        /// Removes first html link from string s, return true if html link has been removed
        /// </summary>
        private static bool RemoveFirstHtmlLink(ref string s)
        {
            // For "x<a href='u'>y</a>z", the link spans indices 1 to 18 and removing it gives
            // "xz", true. When "</a>" ends the string or is missing, the text is cut at "<a href"
            // and false is returned, which ends the loop in RemoveHtmlLinks.
            int startIndex = s.IndexOf("<a href");
            // if no link found return
            if (startIndex > -1)
            {
                int endIndex = s.IndexOf("</a>", startIndex);
                if (endIndex > -1)
                {
                    endIndex = endIndex + 4; // it is end of "</a>" token, we want to remove also these 4 characters
                    if (endIndex < s.Length)
                    {
                        string s1 = s.Substring(0, startIndex);
                        string s2 = s.Substring(endIndex, s.Length - endIndex);
                        s = s1 + s2;
                        return true;
                    }
                       
                }

                s = s.Substring(0, startIndex);
                return false;              
            } 
            return false;
        }

        /// <summary>
        /// Removes html links from string s
        /// </summary>
        private static string RemoveHtmlLinks(string s)
        {
            bool removed;
            // Each successful call makes the string shorter, so the loop ends once no complete
            // link remains.
            do
            {
                removed = RemoveFirstHtmlLink(ref s);
            } while (removed);

            return s;        
        }

        private void OnRssFeedUrlChanged(string url)
        {
            news.Clear();

            // A new worker is created for every URL change; its completion handler runs on the UI
            // thread that started it and replaces the list.
            var worker = new BackgroundWorker();
            IWebProxy webProxy = null;
            worker.DoWork += (sender, e)
                => { e.Result = CreateNews(webProxy, url, 5, 55, 1000); };
            worker.RunWorkerCompleted += (sender, e) =>
            {
                this.news.Clear();
                foreach (var item in ((IEnumerable<NewsViewModel>)e.Result))
                    this.news.Add(item);
            };
            
            worker.RunWorkerAsync();
        }

    }
}
