// Stands in for a browser engine's HTML reader under Mono (see WebBrowser.cs): no rendering, no scripts, no applets.
// A small tolerant reader for the simple pages the terminal ships: start and end tags with their attributes (quoted or
// not, entities decoded), text, comments; the elements that take no end tag (br, img, input, param …); script and style
// kept as raw text; an end tag closes up to its open element and one that matches none is dropped. A page without
// html, head or body gets them, as a browser's DOM has them. Write turns nodes back into HTML (InnerHTML, OuterHTML).
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    internal static class HtmlParser
    {
        private static readonly HashSet<string> s_setVoid = new HashSet<string>
        {
            "area", "base", "basefont", "br", "col", "embed", "frame", "hr", "img", "input", "isindex", "keygen",
            "link", "meta", "param", "source", "track", "wbr"
        };

        // their content is text up to their end tag; script and style keep it undecoded
        private static readonly HashSet<string> s_setRawText = new HashSet<string> { "script", "style", "textarea", "title", "xmp" };

        /// <summary>Makes f_strHtml the whole content of f_objDocument, with html, head and body.</summary>
        internal static void ParseDocument(Document f_objDocument, string f_strHtml)
        {
            f_objDocument.ClearChildren();
            Parse(f_objDocument, f_objDocument, f_strHtml);

            Element l_objHtml = ChildElement(f_objDocument, "html");
            if (l_objHtml == null)
                l_objHtml = new Element(f_objDocument, "html");
            foreach (Node l_objNode in f_objDocument.m_lstChildren.ToArray())
                if (l_objNode != l_objHtml)
                    l_objHtml.Append(l_objNode);
            f_objDocument.Append(l_objHtml);

            Element l_objHead = ChildElement(l_objHtml, "head");
            // Without a body tag, everything but the head goes into a new body, including a title,
            // meta or link that a browser would put into the head. The head made below then stays
            // empty, and Title still finds a title that sits in the body.
            if (ChildElement(l_objHtml, "body") == null && ChildElement(l_objHtml, "frameset") == null)
            {
                Element l_objBody = new Element(f_objDocument, "body");
                foreach (Node l_objNode in l_objHtml.m_lstChildren.ToArray())
                    if (l_objNode != l_objHead)
                        l_objBody.Append(l_objNode);
                l_objHtml.Append(l_objBody);
            }
            // what a page writes after its body's end still belongs to the body
            Element l_objBodyAfter = ChildElement(l_objHtml, "body");
            if (l_objBodyAfter != null)
                for (int n = l_objHtml.m_lstChildren.IndexOf(l_objBodyAfter) + 1; n < l_objHtml.m_lstChildren.Count; )
                    l_objBodyAfter.Append(l_objHtml.m_lstChildren[n]);
            if (l_objHead == null)
            {
                l_objHead = new Element(f_objDocument, "head");
                l_objHead.m_objParent = l_objHtml;
                l_objHtml.m_lstChildren.Insert(0, l_objHead);
            }
        }

        /// <summary>Adds the nodes of f_strHtml to f_objParent (InnerHTML).</summary>
        internal static void ParseFragment(Element f_objParent, string f_strHtml)
        {
            Parse(f_objParent.m_objOwner, f_objParent, f_strHtml);
        }

        private static Element ChildElement(Node f_objParent, string f_strName)
        {
            foreach (Node l_objChild in f_objParent.m_lstChildren)
                if (l_objChild is Element && l_objChild.NodeName == f_strName)
                    return (Element)l_objChild;
            return null;
        }

        private static void Parse(Document f_objDocument, Node f_objRoot, string f_strHtml)
        {
            List<Node> l_lstOpen = new List<Node> { f_objRoot };
            string s = f_strHtml;
            int i = 0;
            while (i < s.Length)
            {
                Node l_objCurrent = l_lstOpen[l_lstOpen.Count - 1];
                int l_nTag = s.IndexOf('<', i);
                if (l_nTag < 0)
                    l_nTag = s.Length;
                if (l_nTag > i)
                    AddText(f_objDocument, l_objCurrent, WebUtility.HtmlDecode(s.Substring(i, l_nTag - i)));
                i = l_nTag;
                if (i >= s.Length)
                    break;

                if (string.CompareOrdinal(s, i, "<!--", 0, 4) == 0)
                {
                    int l_nEnd = s.IndexOf("-->", i + 4, StringComparison.Ordinal);
                    if (l_nEnd < 0)
                        l_nEnd = s.Length;
                    l_objCurrent.Append(new Node(f_objDocument, NodeType.Comment, "#comment", s.Substring(i + 4, l_nEnd - i - 4)));
                    i = Math.Min(s.Length, l_nEnd + 3);
                }
                else if (i + 1 < s.Length && (s[i + 1] == '!' || s[i + 1] == '?'))
                {
                    // doctype, processing instruction: not kept
                    i = SkipTo(s, '>', i);
                }
                else if (i + 1 < s.Length && s[i + 1] == '/')
                {
                    int l_nEnd = SkipTo(s, '>', i);
                    string l_strName = ReadName(s, i + 2);
                    for (int n = l_lstOpen.Count - 1; n > 0 && l_strName.Length > 0; n--)
                        if (l_lstOpen[n].NodeName == l_strName)
                        {
                            l_lstOpen.RemoveRange(n, l_lstOpen.Count - n);
                            break;
                        }
                    i = l_nEnd;
                }
                else if (i + 1 < s.Length && char.IsLetter(s[i + 1]))
                {
                    bool l_bSelfClosing;
                    Element l_objElement = ReadStartTag(f_objDocument, s, ref i, out l_bSelfClosing);
                    // No element is closed by what follows it. A p or li that starts inside an
                    // open p or li nests in it here, where a browser closes the first one.
                    l_objCurrent.Append(l_objElement);
                    string l_strName = l_objElement.NodeName;
                    // A "/>" ends any element here, so <div/> and <script/> stay empty. A browser
                    // ignores "/>" on elements that are not void and opens them as usual.
                    if (s_setRawText.Contains(l_strName) && !l_bSelfClosing)
                    {
                        int l_nEnd = IndexOfEndTag(s, l_strName, i);
                        string l_strText = s.Substring(i, l_nEnd - i);
                        // xmp text is decoded here, and Write encodes it again, while a browser
                        // keeps it as raw text, as it does for style.
                        AddText(f_objDocument, l_objElement, l_strName == "script" || l_strName == "style" ? l_strText : WebUtility.HtmlDecode(l_strText));
                        i = l_nEnd < s.Length ? SkipTo(s, '>', l_nEnd) : l_nEnd;
                    }
                    else if (!l_bSelfClosing && !s_setVoid.Contains(l_strName))
                        l_lstOpen.Add(l_objElement);
                }
                else
                {
                    AddText(f_objDocument, l_objCurrent, "<");
                    i++;
                }
            }
        }

        private static void AddText(Document f_objDocument, Node f_objParent, string f_strText)
        {
            if (f_strText.Length == 0)
                return;
            int l_nLast = f_objParent.m_lstChildren.Count - 1;
            if (l_nLast >= 0 && f_objParent.m_lstChildren[l_nLast].Type == NodeType.Text)
                f_objParent.m_lstChildren[l_nLast].m_strValue += f_strText;
            else
                f_objParent.Append(new Node(f_objDocument, NodeType.Text, "#text", f_strText));
        }

        // the position after the next f_chEnd from f_nFrom, or the end of the text
        private static int SkipTo(string s, char f_chEnd, int f_nFrom)
        {
            int l_nEnd = s.IndexOf(f_chEnd, f_nFrom);
            return l_nEnd < 0 ? s.Length : l_nEnd + 1;
        }

        private static string ReadName(string s, int f_nFrom)
        {
            int i = f_nFrom;
            while (i < s.Length && !char.IsWhiteSpace(s[i]) && s[i] != '>' && s[i] != '/' && s[i] != '=')
                i++;
            return s.Substring(f_nFrom, i - f_nFrom).ToLowerInvariant();
        }

        private static int IndexOfEndTag(string s, string f_strName, int f_nFrom)
        {
            int l_nEnd = s.IndexOf("</" + f_strName, f_nFrom, StringComparison.OrdinalIgnoreCase);
            return l_nEnd < 0 ? s.Length : l_nEnd;
        }

        // s[i] is '<'; i ends after the tag's '>'
        private static Element ReadStartTag(Document f_objDocument, string s, ref int i, out bool f_bSelfClosing)
        {
            Element l_objElement = new Element(f_objDocument, ReadName(s, i + 1));
            f_bSelfClosing = false;
            i += 1 + l_objElement.NodeName.Length;
            while (i < s.Length)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c))
                {
                    i++;
                    continue;
                }
                if (c == '>')
                {
                    i++;
                    return l_objElement;
                }
                if (c == '/')
                {
                    f_bSelfClosing = i + 1 < s.Length && s[i + 1] == '>';
                    i++;
                    continue;
                }
                f_bSelfClosing = false;
                string l_strName = ReadName(s, i);
                if (l_strName.Length == 0)
                {
                    // a stray '=' where a name belongs
                    i++;
                    continue;
                }
                i += l_strName.Length;
                while (i < s.Length && char.IsWhiteSpace(s[i]))
                    i++;
                string l_strValue = string.Empty;
                if (i < s.Length && s[i] == '=')
                {
                    i++;
                    while (i < s.Length && char.IsWhiteSpace(s[i]))
                        i++;
                    int l_nStart = i;
                    if (i < s.Length && (s[i] == '"' || s[i] == '\''))
                    {
                        int l_nEnd = s.IndexOf(s[i], i + 1);
                        if (l_nEnd < 0)
                            l_nEnd = s.Length;
                        l_strValue = s.Substring(l_nStart + 1, l_nEnd - l_nStart - 1);
                        i = Math.Min(s.Length, l_nEnd + 1);
                    }
                    else
                    {
                        while (i < s.Length && !char.IsWhiteSpace(s[i]) && s[i] != '>')
                            i++;
                        l_strValue = s.Substring(l_nStart, i - l_nStart);
                    }
                }
                if (l_objElement.AttributeList.FindIndex(a => a.Key == l_strName) < 0)
                    l_objElement.SetAttribute(l_strName, WebUtility.HtmlDecode(l_strValue));
            }
            return l_objElement;
        }

        /// <summary>Writes f_objNode as HTML.</summary>
        internal static void Write(Node f_objNode, StringBuilder f_sbHtml)
        {
            switch (f_objNode.Type)
            {
                case NodeType.Text:
                    bool l_bRaw = f_objNode.m_objParent != null && (f_objNode.m_objParent.NodeName == "script" || f_objNode.m_objParent.NodeName == "style");
                    f_sbHtml.Append(l_bRaw ? f_objNode.m_strValue : Encode(f_objNode.m_strValue, false));
                    return;
                case NodeType.Comment:
                    f_sbHtml.Append("<!--").Append(f_objNode.m_strValue).Append("-->");
                    return;
                case NodeType.Element:
                    Element l_objElement = (Element)f_objNode;
                    f_sbHtml.Append('<').Append(l_objElement.NodeName);
                    foreach (KeyValuePair<string, string> l_objAttribute in l_objElement.AttributeList)
                        f_sbHtml.Append(' ').Append(l_objAttribute.Key).Append("=\"").Append(Encode(l_objAttribute.Value, true)).Append('"');
                    f_sbHtml.Append('>');
                    if (s_setVoid.Contains(l_objElement.NodeName))
                        return;
                    foreach (Node l_objChild in l_objElement.m_lstChildren)
                        Write(l_objChild, f_sbHtml);
                    f_sbHtml.Append("</").Append(l_objElement.NodeName).Append('>');
                    return;
                default:
                    foreach (Node l_objChild in f_objNode.m_lstChildren)
                        Write(l_objChild, f_sbHtml);
                    return;
            }
        }

        /// <summary>Writes the text of f_objNode and all below it (OuterText).</summary>
        internal static void WriteText(Node f_objNode, StringBuilder f_sbText)
        {
            // Text nodes are joined as they stand: br and block elements add no line breaks, and
            // hidden content is not left out, unlike a browser's rendered outerText.
            if (f_objNode.Type == NodeType.Text)
                f_sbText.Append(f_objNode.m_strValue);
            else if (f_objNode.Type != NodeType.Comment && f_objNode.NodeName != "script" && f_objNode.NodeName != "style")
                foreach (Node l_objChild in f_objNode.m_lstChildren)
                    WriteText(l_objChild, f_sbText);
        }

        private static string Encode(string f_strText, bool f_bAttribute)
        {
            StringBuilder l_sbText = new StringBuilder(f_strText.Length);
            foreach (char c in f_strText)
            {
                switch (c)
                {
                    case '&': l_sbText.Append("&amp;"); break;
                    case '<': l_sbText.Append(f_bAttribute ? "<" : "&lt;"); break;
                    case '>': l_sbText.Append(f_bAttribute ? ">" : "&gt;"); break;
                    case '"': l_sbText.Append(f_bAttribute ? "&quot;" : "\""); break;
                    case '\u00a0': l_sbText.Append("&nbsp;"); break;
                    default: l_sbText.Append(c); break;
                }
            }
            return l_sbText.ToString();
        }
    }
}
