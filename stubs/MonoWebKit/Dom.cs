// Stands in for a browser engine's DOM under Mono (Mono.WebBrowser.DOM, as Mono's System.Windows.Forms.HtmlDocument and
// HtmlElement use it): no rendering, no scripts, no applets. The page is kept in memory as nodes (HtmlParser.cs reads it).
// Implemented are the members that HtmlDocument and HtmlElement call for what the terminal's code uses: Document.Url,
// Title, Body, ActiveElement, GetElementById, Write (and OpenNew, through the navigation), DocumentText; an element's
// GetAttribute, SetAttribute, Style, InnerHtml, OuterHtml, OuterText, RaiseEvent, Click and InvokeMember. Every other
// member of the interfaces, reached by no caller, throws NotSupportedException.
//
// InvokeMember: Mono's HtmlElement.InvokeMember(name, args) hands the engine the text "eval ('name(a,b)');" through
// element.Owner.InvokeScript. There is no applet and no script here: the call is recorded on the element and null is
// returned. After each call the element's attribute "data-invoked" holds the last call, "name(a,b)" as the engine got
// it, and "data-invoked-count" the number of calls (HtmlElement.GetAttribute reads both). Mono 6.8's HtmlElement passes
// each argument as the argument array's ToString() ("System.Object[]"), so the engine sees how many arguments there
// were but not their values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    /// <summary>A node of a page: an element, a text or a comment, or the document itself.</summary>
    public class Node : INode
    {
        internal readonly Document m_objOwner;
        internal Node m_objParent;
        internal readonly List<Node> m_lstChildren = new List<Node>();
        private readonly NodeType m_enuType;
        private readonly string m_strName;
        internal string m_strValue;
        // handlers attached by name (AttachEventHandler), raised by FireEvent
        private readonly Dictionary<string, EventHandler> m_dicHandlers = new Dictionary<string, EventHandler>();

        internal Node(Document f_objOwner, NodeType f_enuType, string f_strName, string f_strValue)
        {
            m_objOwner = f_objOwner;
            m_enuType = f_enuType;
            m_strName = f_strName;
            m_strValue = f_strValue;
        }

        internal string NodeName { get { return m_strName; } }

        internal void Append(Node f_objChild)
        {
            if (f_objChild.m_objParent != null)
                f_objChild.m_objParent.m_lstChildren.Remove(f_objChild);
            f_objChild.m_objParent = this;
            m_lstChildren.Add(f_objChild);
        }

        internal void ClearChildren()
        {
            foreach (Node l_objChild in m_lstChildren)
                l_objChild.m_objParent = null;
            m_lstChildren.Clear();
        }

        /// <summary>The first element below this node (depth first) that f_fnMatch accepts.</summary>
        internal Element Find(Predicate<Element> f_fnMatch)
        {
            foreach (Node l_objChild in m_lstChildren)
            {
                Element l_objElement = l_objChild as Element;
                if (l_objElement == null)
                    continue;
                if (f_fnMatch(l_objElement))
                    return l_objElement;
                Element l_objFound = l_objElement.Find(f_fnMatch);
                if (l_objFound != null)
                    return l_objFound;
            }
            return null;
        }

        // --- INode: members reached through HtmlDocument / HtmlElement ---

        public IDocument Owner
        {
            // an element hands the document through a view bound to it, so that InvokeMember's script reaches it
            get { Element l_objElement = this as Element; return l_objElement != null ? (IDocument)new ElementScope(m_objOwner, l_objElement) : m_objOwner; }
        }

        public void FireEvent(string eventName)
        {
            // no scripts: the page's own handlers (onclick="...") do not run; handlers attached from .NET do
            string l_strEvent = EventKey(eventName);
            NodeEventHandler l_objNodeHandler = null;
            switch (l_strEvent)
            {
                case "click": l_objNodeHandler = Click; break;
                case "dblclick": l_objNodeHandler = DoubleClick; break;
                case "keydown": l_objNodeHandler = KeyDown; break;
                case "keypress": l_objNodeHandler = KeyPress; break;
                case "keyup": l_objNodeHandler = KeyUp; break;
                case "mousedown": l_objNodeHandler = MouseDown; break;
                case "mouseenter": l_objNodeHandler = MouseEnter; break;
                case "mouseleave": l_objNodeHandler = MouseLeave; break;
                case "mousemove": l_objNodeHandler = MouseMove; break;
                case "mouseover": l_objNodeHandler = MouseOver; break;
                case "mouseup": l_objNodeHandler = MouseUp; break;
                case "focus": l_objNodeHandler = OnFocus; break;
                case "blur": l_objNodeHandler = OnBlur; break;
            }
            // Only this node's own handlers run. The event does not bubble up to the parent
            // elements as a click or key event does in a browser, and nothing follows as a default
            // action (a click on a link goes nowhere).
            if (l_objNodeHandler != null)
                l_objNodeHandler(this, new NodeEventArgs(this));
            EventHandler l_objHandler;
            lock (m_dicHandlers)
                m_dicHandlers.TryGetValue(l_strEvent, out l_objHandler);
            if (l_objHandler != null)
                l_objHandler(this, EventArgs.Empty);
        }

        public void AttachEventHandler(string eventName, EventHandler handler)
        {
            string l_strEvent = EventKey(eventName);
            lock (m_dicHandlers)
            {
                EventHandler l_objHandler;
                m_dicHandlers.TryGetValue(l_strEvent, out l_objHandler);
                m_dicHandlers[l_strEvent] = l_objHandler + handler;
            }
        }

        public void DetachEventHandler(string eventName, EventHandler handler)
        {
            string l_strEvent = EventKey(eventName);
            lock (m_dicHandlers)
            {
                EventHandler l_objHandler;
                if (m_dicHandlers.TryGetValue(l_strEvent, out l_objHandler))
                    m_dicHandlers[l_strEvent] = l_objHandler - handler;
            }
        }

        // "onclick" and "click" name one event
        private static string EventKey(string f_strEvent)
        {
            string l_strEvent = (f_strEvent ?? string.Empty).Trim().ToLowerInvariant();
            return l_strEvent.StartsWith("on") ? l_strEvent.Substring(2) : l_strEvent;
        }

        public event NodeEventHandler Click;
        public event NodeEventHandler DoubleClick;
        public event NodeEventHandler KeyDown;
        public event NodeEventHandler KeyPress;
        public event NodeEventHandler KeyUp;
        public event NodeEventHandler MouseDown;
        public event NodeEventHandler MouseEnter;
        public event NodeEventHandler MouseLeave;
        public event NodeEventHandler MouseMove;
        public event NodeEventHandler MouseOver;
        public event NodeEventHandler MouseUp;
        public event NodeEventHandler OnFocus;
        public event NodeEventHandler OnBlur;

        // --- INode: reached by no caller ---

        internal static NotSupportedException Unsupported()
        {
            return new NotSupportedException("not part of the browser engine's stand-in (mono-webkit)");
        }

        public INode InsertBefore(INode newChild, INode refChild) { throw Unsupported(); }
        public INode ReplaceChild(INode newChild, INode oldChild) { throw Unsupported(); }
        public INode RemoveChild(INode child) { throw Unsupported(); }
        public INode AppendChild(INode child) { throw Unsupported(); }
        public void AttachEventHandler(string eventName, Delegate handler) { throw Unsupported(); }
        public void DetachEventHandler(string eventName, Delegate handler) { throw Unsupported(); }
        public IAttributeCollection Attributes { get { throw Unsupported(); } }
        public INodeList ChildNodes { get { throw Unsupported(); } }
        public INode FirstChild { get { throw Unsupported(); } }
        public INode LastChild { get { throw Unsupported(); } }
        public string LocalName { get { throw Unsupported(); } }
        public INode Next { get { throw Unsupported(); } }
        public INode Parent { get { throw Unsupported(); } }
        public INode Previous { get { throw Unsupported(); } }
        public NodeType Type { get { return m_enuType; } }
        public string Value { get { throw Unsupported(); } set { throw Unsupported(); } }
        public IntPtr AccessibleObject { get { throw Unsupported(); } }
    }

    /// <summary>An element of a page, with its attributes in their order.</summary>
    public class Element : Node, IElement
    {
        private readonly List<KeyValuePair<string, string>> m_lstAttributes = new List<KeyValuePair<string, string>>();

        internal Element(Document f_objOwner, string f_strTagName)
            : base(f_objOwner, NodeType.Element, f_strTagName.ToLowerInvariant(), null)
        {
        }

        /// <summary>Records a call that InvokeMember handed to the page (the applet's method), see the file's top.</summary>
        internal void RecordCall(string f_strCall)
        {
            lock (m_lstAttributes)
            {
                int l_nCount;
                int.TryParse(GetAttribute("data-invoked-count"), out l_nCount);
                SetAttribute("data-invoked", f_strCall);
                SetAttribute("data-invoked-count", (l_nCount + 1).ToString());
            }
        }

        public string GetAttribute(string name)
        {
            // as .NET's HtmlElement, an attribute that is not there reads as ""
            string l_strName = name.ToLowerInvariant();
            lock (m_lstAttributes)
                foreach (KeyValuePair<string, string> l_objAttribute in m_lstAttributes)
                    if (l_objAttribute.Key == l_strName)
                        return l_objAttribute.Value;
            return string.Empty;
        }

        public void SetAttribute(string name, string value)
        {
            string l_strName = name.ToLowerInvariant();
            lock (m_lstAttributes)
            {
                int l_nIndex = m_lstAttributes.FindIndex(a => a.Key == l_strName);
                KeyValuePair<string, string> l_objAttribute = new KeyValuePair<string, string>(l_strName, value ?? string.Empty);
                if (l_nIndex < 0)
                    m_lstAttributes.Add(l_objAttribute);
                else
                    m_lstAttributes[l_nIndex] = l_objAttribute;
            }
        }

        internal List<KeyValuePair<string, string>> AttributeList
        {
            get { lock (m_lstAttributes) return new List<KeyValuePair<string, string>>(m_lstAttributes); }
        }

        public string Style
        {
            get { return GetAttribute("style"); }
            set { SetAttribute("style", value); }
        }

        public string InnerHTML
        {
            get
            {
                StringBuilder l_sbHtml = new StringBuilder();
                foreach (Node l_objChild in m_lstChildren)
                    HtmlParser.Write(l_objChild, l_sbHtml);
                return l_sbHtml.ToString();
            }
            set
            {
                ClearChildren();
                HtmlParser.ParseFragment(this, value ?? string.Empty);
            }
        }

        public string OuterHTML
        {
            get
            {
                StringBuilder l_sbHtml = new StringBuilder();
                HtmlParser.Write(this, l_sbHtml);
                return l_sbHtml.ToString();
            }
            set
            {
                // WebBrowser.DocumentText sets the root's OuterHTML: the text becomes the page, as a new document
                if (m_objParent != m_objOwner)
                    throw Unsupported();
                m_objOwner.m_objBrowser.ShowPage("about:blank", null, value ?? string.Empty);
            }
        }

        public string OuterText
        {
            get
            {
                StringBuilder l_sbText = new StringBuilder();
                HtmlParser.WriteText(this, l_sbText);
                return l_sbText.ToString();
            }
            // Setting OuterText throws here, while a browser replaces the element with the given
            // text.
            set { throw Unsupported(); }
        }

        // --- IElement: reached by no caller ---

        public IElement AppendChild(IElement child) { throw Unsupported(); }
        public void Blur() { throw Unsupported(); }
        public void Focus() { throw Unsupported(); }
        public bool HasAttribute(string name) { throw Unsupported(); }
        public IElementCollection GetElementsByTagName(string id) { throw Unsupported(); }
        public void ScrollIntoView(bool alignWithTop) { throw Unsupported(); }
        public IElementCollection All { get { throw Unsupported(); } }
        public IElementCollection Children { get { throw Unsupported(); } }
        public int ClientWidth { get { throw Unsupported(); } }
        public int ClientHeight { get { throw Unsupported(); } }
        public int ScrollHeight { get { throw Unsupported(); } }
        public int ScrollWidth { get { throw Unsupported(); } }
        public int ScrollLeft { get { throw Unsupported(); } set { throw Unsupported(); } }
        public int ScrollTop { get { throw Unsupported(); } set { throw Unsupported(); } }
        public int OffsetHeight { get { throw Unsupported(); } }
        public int OffsetWidth { get { throw Unsupported(); } }
        public int OffsetLeft { get { throw Unsupported(); } }
        public int OffsetTop { get { throw Unsupported(); } }
        public IElement OffsetParent { get { throw Unsupported(); } }
        public string InnerText { get { throw Unsupported(); } set { throw Unsupported(); } }
        public int TabIndex { get { throw Unsupported(); } set { throw Unsupported(); } }
        public string TagName { get { throw Unsupported(); } }
        public bool Disabled { get { throw Unsupported(); } set { throw Unsupported(); } }
        public System.IO.Stream ContentStream { get { throw Unsupported(); } }
    }

    /// <summary>A loaded page: its address and its nodes (html, head, body).</summary>
    public class Document : Node, IDocument
    {
        internal readonly WebBrowser m_objBrowser;
        private readonly string m_strUrl;
        // the address navigated to, as given (Reload goes there again); null for a page made from text
        internal readonly string m_strSource;
        // document.write: the first Write after loading starts the page anew, later ones add to it
        private StringBuilder m_sbWritten;

        internal Document(WebBrowser f_objBrowser, string f_strUrl, string f_strSource)
            : base(null, NodeType.Document, "#document", null)
        {
            m_objBrowser = f_objBrowser;
            m_strUrl = f_strUrl;
            m_strSource = f_strSource;
        }

        public string Url { get { return m_strUrl; } }

        public IElement DocumentElement { get { return Find(e => e.NodeName == "html"); } }

        /// <summary>
        /// Only a body element is found here. A browser's document.body also gives a frameset, so a
        /// frameset page reads null in this stub.
        /// </summary>
        public IElement Body { get { return Find(e => e.NodeName == "body"); } }

        // nothing takes the focus in a page that is not shown: as in a browser, the body is the active element
        public IElement Active { get { return Body; } }

        public IElement GetElementById(string id)
        {
            return Find(e => e.GetAttribute("id") == id);
        }

        public string Title
        {
            get
            {
                Element l_objTitle = Find(e => e.NodeName == "title");
                return l_objTitle == null ? string.Empty : string.Join(" ", l_objTitle.OuterText.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
            }
            set
            {
                Element l_objTitle = Find(e => e.NodeName == "title");
                if (l_objTitle == null)
                {
                    l_objTitle = new Element(this, "title");
                    Find(e => e.NodeName == "head").Append(l_objTitle);
                }
                l_objTitle.ClearChildren();
                l_objTitle.Append(new Node(this, NodeType.Text, "#text", value ?? string.Empty));
            }
        }

        public void Write(string text)
        {
            if (m_sbWritten == null)
                m_sbWritten = new StringBuilder();
            m_sbWritten.Append(text);
            // The whole text written so far is parsed again on each call. Each Write therefore
            // builds every node anew and loses attributes and handlers set on the old ones, while
            // a browser adds what is written to its open stream and keeps the nodes already made.
            HtmlParser.ParseDocument(this, m_sbWritten.ToString());
        }

        // --- IDocument: reached by no caller ---

        public IAttribute CreateAttribute(string name) { throw Unsupported(); }
        public IElement CreateElement(string tagName) { throw Unsupported(); }
        public IElement GetElement(int x, int y) { throw Unsupported(); }
        public IElementCollection GetElementsByTagName(string id) { throw Unsupported(); }
        public string InvokeScript(string script) { throw Unsupported(); }
        public string ActiveLinkColor { get { throw Unsupported(); } set { throw Unsupported(); } }
        public IElementCollection Anchors { get { throw Unsupported(); } }
        public IElementCollection Applets { get { throw Unsupported(); } }
        public string Background { get { throw Unsupported(); } set { throw Unsupported(); } }
        public string BackColor { get { throw Unsupported(); } set { throw Unsupported(); } }
        public string Charset { get { throw Unsupported(); } set { throw Unsupported(); } }
        public string Cookie { get { throw Unsupported(); } set { throw Unsupported(); } }
        public IDocumentType DocType { get { throw Unsupported(); } }
        public string Domain { get { throw Unsupported(); } }
        public string ForeColor { get { throw Unsupported(); } set { throw Unsupported(); } }
        public IElementCollection Forms { get { throw Unsupported(); } }
        public IElementCollection Images { get { throw Unsupported(); } }
        public IDOMImplementation Implementation { get { throw Unsupported(); } }
        public string LinkColor { get { throw Unsupported(); } set { throw Unsupported(); } }
        public IElementCollection Links { get { throw Unsupported(); } }
        public IStylesheetList Stylesheets { get { throw Unsupported(); } }
        public string VisitedLinkColor { get { throw Unsupported(); } set { throw Unsupported(); } }
        public IWindow Window { get { throw Unsupported(); } }
        public event EventHandler LoadStopped { add { throw Unsupported(); } remove { throw Unsupported(); } }
    }

    /// <summary>
    /// The document as an element hands it on (INode.Owner): HtmlElement.InvokeMember runs its script through it, and the
    /// call is recorded on that element. The members that HtmlElement.Document reaches are the document's own.
    /// </summary>
    internal sealed class ElementScope : IDocument
    {
        private readonly Document m_objDocument;
        private readonly Element m_objElement;

        internal ElementScope(Document f_objDocument, Element f_objElement)
        {
            m_objDocument = f_objDocument;
            m_objElement = f_objElement;
        }

        public string InvokeScript(string script)
        {
            // "eval ('name(a,b)');" as HtmlElement.InvokeMember writes it; there is no applet to answer
            const string EVAL_START = "eval ('", EVAL_END = "');";
            string l_strCall = script ?? string.Empty;
            if (l_strCall.StartsWith(EVAL_START) && l_strCall.EndsWith(EVAL_END))
                l_strCall = l_strCall.Substring(EVAL_START.Length, l_strCall.Length - EVAL_START.Length - EVAL_END.Length);
            m_objElement.RecordCall(l_strCall);
            return null;
        }

        /// <summary>
        /// Owner makes a new scope on each read, where the engine hands back the document itself.
        /// Equality and hash go to the document, so such reads compare equal to it and to each
        /// other.
        /// </summary>
        public override bool Equals(object obj)
        {
            ElementScope l_objScope = obj as ElementScope;
            return m_objDocument.Equals(l_objScope != null ? l_objScope.m_objDocument : obj);
        }

        public override int GetHashCode() { return m_objDocument.GetHashCode(); }

        public string Url { get { return m_objDocument.Url; } }
        public string Title { get { return m_objDocument.Title; } set { m_objDocument.Title = value; } }
        public IElement Body { get { return m_objDocument.Body; } }
        public IElement Active { get { return m_objDocument.Active; } }
        public IElement DocumentElement { get { return m_objDocument.DocumentElement; } }
        public IElement GetElementById(string id) { return m_objDocument.GetElementById(id); }
        public void Write(string text) { m_objDocument.Write(text); }

        // --- reached by no caller ---

        private static NotSupportedException Unsupported() { return Node.Unsupported(); }
        public void FireEvent(string eventName) { throw Unsupported(); }
        public void AttachEventHandler(string eventName, EventHandler handler) { throw Unsupported(); }
        public void DetachEventHandler(string eventName, EventHandler handler) { throw Unsupported(); }
        public IDocument Owner { get { throw Unsupported(); } }
        public NodeType Type { get { throw Unsupported(); } }
        public IAttribute CreateAttribute(string name) { throw Unsupported(); }
        public IElement CreateElement(string tagName) { throw Unsupported(); }
        public IElement GetElement(int x, int y) { throw Unsupported(); }
        public IElementCollection GetElementsByTagName(string id) { throw Unsupported(); }
        public string ActiveLinkColor { get { throw Unsupported(); } set { throw Unsupported(); } }
        public IElementCollection Anchors { get { throw Unsupported(); } }
        public IElementCollection Applets { get { throw Unsupported(); } }
        public string Background { get { throw Unsupported(); } set { throw Unsupported(); } }
        public string BackColor { get { throw Unsupported(); } set { throw Unsupported(); } }
        public string Charset { get { throw Unsupported(); } set { throw Unsupported(); } }
        public string Cookie { get { throw Unsupported(); } set { throw Unsupported(); } }
        public IDocumentType DocType { get { throw Unsupported(); } }
        public string Domain { get { throw Unsupported(); } }
        public string ForeColor { get { throw Unsupported(); } set { throw Unsupported(); } }
        public IElementCollection Forms { get { throw Unsupported(); } }
        public IElementCollection Images { get { throw Unsupported(); } }
        public IDOMImplementation Implementation { get { throw Unsupported(); } }
        public string LinkColor { get { throw Unsupported(); } set { throw Unsupported(); } }
        public IElementCollection Links { get { throw Unsupported(); } }
        public IStylesheetList Stylesheets { get { throw Unsupported(); } }
        public string VisitedLinkColor { get { throw Unsupported(); } set { throw Unsupported(); } }
        public IWindow Window { get { throw Unsupported(); } }
        public event EventHandler LoadStopped { add { throw Unsupported(); } remove { throw Unsupported(); } }
        public INode InsertBefore(INode newChild, INode refChild) { throw Unsupported(); }
        public INode ReplaceChild(INode newChild, INode oldChild) { throw Unsupported(); }
        public INode RemoveChild(INode child) { throw Unsupported(); }
        public INode AppendChild(INode child) { throw Unsupported(); }
        public void AttachEventHandler(string eventName, Delegate handler) { throw Unsupported(); }
        public void DetachEventHandler(string eventName, Delegate handler) { throw Unsupported(); }
        public IAttributeCollection Attributes { get { throw Unsupported(); } }
        public INodeList ChildNodes { get { throw Unsupported(); } }
        public INode FirstChild { get { throw Unsupported(); } }
        public INode LastChild { get { throw Unsupported(); } }
        public string LocalName { get { throw Unsupported(); } }
        public INode Next { get { throw Unsupported(); } }
        public INode Parent { get { throw Unsupported(); } }
        public INode Previous { get { throw Unsupported(); } }
        public string Value { get { throw Unsupported(); } set { throw Unsupported(); } }
        public IntPtr AccessibleObject { get { throw Unsupported(); } }
        public event NodeEventHandler Click { add { throw Unsupported(); } remove { throw Unsupported(); } }
        public event NodeEventHandler DoubleClick { add { throw Unsupported(); } remove { throw Unsupported(); } }
        public event NodeEventHandler KeyDown { add { throw Unsupported(); } remove { throw Unsupported(); } }
        public event NodeEventHandler KeyPress { add { throw Unsupported(); } remove { throw Unsupported(); } }
        public event NodeEventHandler KeyUp { add { throw Unsupported(); } remove { throw Unsupported(); } }
        public event NodeEventHandler MouseDown { add { throw Unsupported(); } remove { throw Unsupported(); } }
        public event NodeEventHandler MouseEnter { add { throw Unsupported(); } remove { throw Unsupported(); } }
        public event NodeEventHandler MouseLeave { add { throw Unsupported(); } remove { throw Unsupported(); } }
        public event NodeEventHandler MouseMove { add { throw Unsupported(); } remove { throw Unsupported(); } }
        public event NodeEventHandler MouseOver { add { throw Unsupported(); } remove { throw Unsupported(); } }
        public event NodeEventHandler MouseUp { add { throw Unsupported(); } remove { throw Unsupported(); } }
        public event NodeEventHandler OnFocus { add { throw Unsupported(); } remove { throw Unsupported(); } }
        public event NodeEventHandler OnBlur { add { throw Unsupported(); } remove { throw Unsupported(); } }
    }
}
