// Stands in for Sgml.SgmlReader: an XmlReader over the HTML given as InputStream. HtmlAgilityPack parses
// the HTML; the reader hands its elements (names lower-cased with CaseFolding.ToLower), attributes and
// text on without namespace, under one root element, for XDocument.Load.
using System.IO;
using System.Xml;
using HtmlAgilityPack;

namespace Sgml
{
    public enum CaseFolding { None, ToUpper, ToLower }

    public class SgmlReader : XmlReader
    {
        XmlReader inner;

        /// <summary>
        /// DocType is stored but never read, so no DTD is loaded. Sgml.SgmlReader uses it to choose
        /// the DTD that guides parsing.
        /// </summary>
        public string DocType { get; set; }
        public WhitespaceHandling WhitespaceHandling { get; set; }
        public CaseFolding CaseFolding { get; set; }
        public TextReader InputStream { get; set; }

        XmlReader Inner
        {
            get
            {
                if (inner == null)
                {
                    var html = new HtmlDocument();
                    html.Load(InputStream);
                    var xml = new XmlDocument();
                    foreach (HtmlNode n in html.DocumentNode.ChildNodes)
                        Copy(n, xml.DocumentElement ?? (XmlNode)xml, xml);
                    inner = new XmlNodeReader(xml);
                }
                return inner;
            }
        }

        string Fold(string name)
        {
            return XmlConvert.EncodeLocalName(CaseFolding == CaseFolding.ToLower ? name.ToLowerInvariant()
                : CaseFolding == CaseFolding.ToUpper ? name.ToUpperInvariant() : name);
        }

        void Copy(HtmlNode n, XmlNode parent, XmlDocument xml)
        {
            if (n.NodeType == HtmlNodeType.Element)
            {
                XmlElement e = xml.CreateElement(Fold(n.OriginalName));
                foreach (HtmlAttribute a in n.Attributes)
                    if (a.Name.Length > 0 && !a.Name.StartsWith("xmlns"))
                        e.SetAttribute(Fold(a.OriginalName), a.DeEntitizeValue);
                parent.AppendChild(e);
                foreach (HtmlNode c in n.ChildNodes) Copy(c, e, xml);
            }
            else if (n.NodeType == HtmlNodeType.Text && parent != xml)
            {
                string text = HtmlEntity.DeEntitize(((HtmlTextNode)n).Text);
                if (WhitespaceHandling != WhitespaceHandling.None || text.Trim().Length > 0)
                    parent.AppendChild(xml.CreateTextNode(text));
            }
        }

        public override bool Read() { return Inner.Read(); }
        public override XmlNodeType NodeType { get { return Inner.NodeType; } }
        public override string LocalName { get { return Inner.LocalName; } }
        public override string NamespaceURI { get { return Inner.NamespaceURI; } }
        public override string Prefix { get { return Inner.Prefix; } }
        public override string Value { get { return Inner.Value; } }
        public override int Depth { get { return Inner.Depth; } }
        public override string BaseURI { get { return Inner.BaseURI; } }
        public override bool IsEmptyElement { get { return Inner.IsEmptyElement; } }
        public override int AttributeCount { get { return Inner.AttributeCount; } }
        public override bool EOF { get { return Inner.EOF; } }
        public override ReadState ReadState { get { return Inner.ReadState; } }
        public override XmlNameTable NameTable { get { return Inner.NameTable; } }
        public override string GetAttribute(int i) { return Inner.GetAttribute(i); }
        public override string GetAttribute(string name) { return Inner.GetAttribute(name); }
        public override string GetAttribute(string name, string ns) { return Inner.GetAttribute(name, ns); }
        public override string LookupNamespace(string prefix) { return Inner.LookupNamespace(prefix); }
        public override bool MoveToAttribute(string name) { return Inner.MoveToAttribute(name); }
        public override bool MoveToAttribute(string name, string ns) { return Inner.MoveToAttribute(name, ns); }
        public override bool MoveToElement() { return Inner.MoveToElement(); }
        public override bool MoveToFirstAttribute() { return Inner.MoveToFirstAttribute(); }
        public override bool MoveToNextAttribute() { return Inner.MoveToNextAttribute(); }
        public override bool ReadAttributeValue() { return Inner.ReadAttributeValue(); }
        public override void ResolveEntity() { Inner.ResolveEntity(); }
    }
}
