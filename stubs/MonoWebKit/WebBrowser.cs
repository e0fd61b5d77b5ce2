// Stands in for a browser engine under Mono: no rendering, no scripts, no applets. Mono's System.Windows.Forms.WebBrowser
// takes its engine from Mono.WebBrowser.Manager.GetNewInstance, which, with the environment variable
// MONO_BROWSER_ENGINE=webkit, loads the assembly "mono-webkit" and creates its Mono.WebKit.WebBrowser; without an engine
// Mono uses its NullBrowser, with which a WebBrowser's Url and Document stay null. This engine loads a page into a DOM in
// memory (Dom.cs, HtmlParser.cs) and raises the load events that WebBrowser listens to, so that Url, Document,
// DocumentText and DocumentCompleted work.
//
// Navigation: a local file path or a file:// URI is read as HTML. The terminal passes Windows paths
// ("startup\\page.html"): the path is tried as given and then with '\' as '/'. "about:blank" is an empty page (OpenNew).
// A page loads at once, inside Navigate: LoadStarted (WebBrowser.Navigating), LoadCommited (Navigated, Url) and
// LoadFinished (Document, DocumentCompleted) are raised before Navigate returns. As in a browser, every navigation ends
// in a page: a file that is not there, or an address of another scheme (http …, which this engine does not fetch), gives
// an empty page at that address, as a browser's error page would (the windows' handlers then find no element and show
// their no-data message). WebBrowser.DocumentText becomes a new page at about:blank with the same events.
// Members of the interfaces that no caller reaches throw NotSupportedException.
using System;
using System.IO;
using System.Text;
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    public class WebBrowser : IWebBrowser, INavigation
    {
        private const string ABOUT_BLANK = "about:blank";

        private Document m_objDocument;
        private bool m_bInitialized;
        private bool m_bOffline;

        // --- IWebBrowser: reached by System.Windows.Forms.WebBrowser(Base) ---

        public bool Load(IntPtr handle, int width, int height)
        {
            // a browser starts on an empty page, which DocumentText replaces
            m_objDocument = new Document(this, ABOUT_BLANK, null);
            HtmlParser.ParseDocument(m_objDocument, string.Empty);
            m_bInitialized = true;
            return true;
        }

        public bool Initialized { get { return m_bInitialized; } }

        public IDocument Document { get { return m_objDocument; } }

        public INavigation Navigation { get { return this; } }

        public bool Offline
        {
            get { return m_bOffline; }
            set { m_bOffline = value; }
        }

        // nothing is drawn: showing, hiding, focus and size change nothing
        public void Shutdown() { }
        public void FocusIn(FocusOption focus) { }
        public void FocusOut() { }
        public void Activate() { }
        public void Deactivate() { }
        public void Resize(int width, int height) { }

        public void Render(byte[] data)
        {
            // WebBrowser.DocumentStream: its bytes become the page
            ShowPage(ABOUT_BLANK, null, Encoding.UTF8.GetString(data));
        }

        public event NodeEventHandler KeyDown;
        public event NodeEventHandler KeyPress;
        public event NodeEventHandler KeyUp;
        public event NodeEventHandler MouseClick;
        public event NodeEventHandler MouseDoubleClick;
        public event NodeEventHandler MouseDown;
        public event NodeEventHandler MouseEnter;
        public event NodeEventHandler MouseLeave;
        public event NodeEventHandler MouseMove;
        public event NodeEventHandler MouseUp;
        public event EventHandler Focus;
        public event CreateNewWindowEventHandler CreateNewWindow;
        public event AlertEventHandler Alert;
        public event LoadStartedEventHandler LoadStarted;
        public event LoadCommitedEventHandler LoadCommited;
        public event ProgressChangedEventHandler ProgressChanged;
        public event LoadFinishedEventHandler LoadFinished;
        public event StatusChangedEventHandler StatusChanged;
        public event SecurityChangedEventHandler SecurityChanged;
        public event ContextMenuEventHandler ContextMenuShown;
        public event NavigationRequestedEventHandler NavigationRequested;

        // --- INavigation: reached by WebBrowser.Navigate, Url, Refresh, Stop and HtmlDocument.OpenNew ---

        public void Go(string url)
        {
            Go(url, LoadFlags.None);
        }

        public void Go(string url, LoadFlags flags)
        {
            if (string.IsNullOrEmpty(url) || string.Equals(url, ABOUT_BLANK, StringComparison.OrdinalIgnoreCase))
            {
                ShowPage(ABOUT_BLANK, null, string.Empty);
                return;
            }
            // as a browser, a navigation always ends in a page: one that cannot be read here (another scheme, a
            // file that is not there) is an empty page at that address, as a browser's error page
            Uri l_objUri;
            if (Uri.TryCreate(url, UriKind.Absolute, out l_objUri) && !l_objUri.IsFile)
            {
                ShowPage(l_objUri.AbsoluteUri, url, string.Empty);
                return;
            }
            string l_strPath = url;
            if (l_objUri != null && url.StartsWith("file:", StringComparison.OrdinalIgnoreCase))
                l_strPath = l_objUri.LocalPath;
            foreach (string l_strTry in new[] { l_strPath, l_strPath.Replace('\\', '/') })
            {
                if (File.Exists(l_strTry))
                {
                    string l_strFile = Path.GetFullPath(l_strTry);
                    ShowPage(new Uri(l_strFile).AbsoluteUri, url, File.ReadAllText(l_strFile));
                    return;
                }
            }
            ShowPage(new Uri(Path.GetFullPath(l_strPath.Replace('\\', '/'))).AbsoluteUri, url, string.Empty);
        }

        public void Reload()
        {
            Reload(ReloadOption.None);
        }

        public void Reload(ReloadOption option)
        {
            // a page navigated to is read again; one made from text (DocumentText) is shown again
            Document l_objDocument = m_objDocument;
            if (l_objDocument == null)
                return;
            if (l_objDocument.m_strSource != null)
                Go(l_objDocument.m_strSource);
            else
                ShowPage(l_objDocument.Url, null, ((IElement)l_objDocument.DocumentElement).OuterHTML);
        }

        // a page loads inside Navigate: there is nothing to stop
        public void Stop() { }

        /// <summary>Makes f_strHtml the page at f_strUrl, raising the load events as a browser does.</summary>
        internal void ShowPage(string f_strUrl, string f_strSource, string f_strHtml)
        {
            Document l_objDocument = new Document(this, f_strUrl, f_strSource);
            HtmlParser.ParseDocument(l_objDocument, f_strHtml);
            LoadStartedEventHandler l_objStarted = LoadStarted;
            if (l_objStarted != null)
                l_objStarted(this, new LoadStartedEventArgs(f_strUrl, string.Empty));
            m_objDocument = l_objDocument;
            LoadCommitedEventHandler l_objCommited = LoadCommited;
            if (l_objCommited != null)
                l_objCommited(this, new LoadCommitedEventArgs(f_strUrl));
            LoadFinishedEventHandler l_objFinished = LoadFinished;
            if (l_objFinished != null)
                l_objFinished(this, new LoadFinishedEventArgs(f_strUrl));
        }

        // --- reached by no caller ---

        public void Render(string html) { throw Node.Unsupported(); }
        public void Render(string html, string uri, string contentType) { throw Node.Unsupported(); }
        public void ExecuteScript(string script) { throw Node.Unsupported(); }
        public IWindow Window { get { throw Node.Unsupported(); } }
        public bool Back() { throw Node.Unsupported(); }
        public bool Forward() { throw Node.Unsupported(); }
        public void Home() { throw Node.Unsupported(); }
        public void Go(int index) { throw Node.Unsupported(); }
        public void Go(int index, bool relative) { throw Node.Unsupported(); }
        public bool CanGoBack { get { throw Node.Unsupported(); } }
        public bool CanGoForward { get { throw Node.Unsupported(); } }
        public int HistoryCount { get { throw Node.Unsupported(); } }
    }
}
