// Stand-in for Aspose.Words (a paid Word engine that cannot be used here). This is not that product:
// a plain document model with only the members ZBTools calls (YDWord, PDFHelper, ZBFrm).
// Document → Section → Body → Paragraph / Table; Table → Row → Cell → Paragraph; Paragraph → Run / field markers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Aspose.Words
{
    // 名称与节点类名相同（NodeType 由类名得出）
    public enum NodeType { Document, Section, Body, Paragraph, Run, FieldStart, FieldEnd, Table, Row, Cell }
    public enum SaveFormat { Doc, Pdf }
    public enum ImportFormatMode { KeepSourceFormatting }
    public enum ParagraphAlignment { Left, Center, Right }
    public enum Underline { None, Single }
    public enum BreakType { PageBreak }

    public abstract class Node
    {
        internal Document owner;
        private NodeType? type;
        public NodeType NodeType => type ?? (type = (NodeType)Enum.Parse(typeof(NodeType), GetType().Name)).Value;
        public CompositeNode ParentNode { get; internal set; }
        public Document Document => this as Document ?? ParentNode?.Document ?? owner;
        public Node NextSibling
        {
            get
            {
                var kids = ParentNode?.kids;
                int i = kids == null ? -1 : kids.IndexOf(this);
                return i >= 0 && i + 1 < kids.Count ? kids[i + 1] : null;
            }
        }
        public void Remove()
        {
            owner = Document;
            ParentNode?.kids.Remove(this);
            ParentNode = null;
        }
        public Node Clone(bool isCloneChildren) => Copy(isCloneChildren);
        internal virtual Node Copy(bool deep)
        {
            var n = (Node)MemberwiseClone();
            n.ParentNode = null;
            return n;
        }
        // 是否仍在某个文档的树中（替换回调可能已删掉匹配所在段落）
        internal bool Attached => this is Document || ParentNode != null && ParentNode.Attached;
    }

    public abstract class CompositeNode : Node, IEnumerable<Node>
    {
        internal List<Node> kids = new List<Node>();
        public bool HasChildNodes => kids.Count > 0;
        public void RemoveAllChildren() { foreach (var n in kids.ToList()) n.Remove(); }
        // refChild 为 null 时插到最前
        public Node InsertAfter(Node newChild, Node refChild) => Insert(newChild, kids.IndexOf(refChild) + 1);
        // refChild 为 null 时追加到末尾
        internal Node InsertBefore(Node newChild, Node refChild) => Insert(newChild, refChild == null ? kids.Count : kids.IndexOf(refChild));
        internal Node Append(Node newChild) => InsertBefore(newChild, null);
        private Node Insert(Node n, int index)
        {
            n.Remove();
            n.ParentNode = this;
            kids.Insert(index, n);
            return n;
        }
        // 文档顺序的全部后代
        internal IEnumerable<Node> Descendants()
        {
            foreach (var n in kids.ToList())
            {
                yield return n;
                if (n is CompositeNode c)
                    foreach (var d in c.Descendants()) yield return d;
            }
        }
        internal override Node Copy(bool deep)
        {
            var c = (CompositeNode)base.Copy(deep);
            c.kids = new List<Node>();
            if (deep) foreach (var n in kids) c.Append(n.Copy(true));
            return c;
        }
        public IEnumerator<Node> GetEnumerator() => kids.ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Document : CompositeNode
    {
        internal byte[] pdf; // 打开的是 PDF 文件：原样保留其页面

        /// <summary>读本代用品的 HTML 子集（扩展名不限）或一个 PDF；真正的二进制 .doc/.docx 读不了。</summary>
        public Document(string fileName) { FileFormats.Load(this, fileName); }

        public IEnumerable<Section> Sections => kids.OfType<Section>().ToList();
        public Range Range => new Range(this);
        /// <summary>
        /// A negative index finds nothing in this stub and gives null, whereas Aspose.Words counts
        /// a negative index from the end, so -1 gives the last matching node.
        /// </summary>
        public Node GetChild(NodeType nodeType, int index, bool isDeep) =>
            (isDeep ? Descendants() : kids).Where(n => n.NodeType == nodeType).ElementAtOrDefault(index);
        /// <summary>
        /// The import format mode is ignored in this stub. Each source section is only deep-cloned
        /// and appended, whereas Aspose.Words also imports the styles and lists those sections use.
        /// </summary>
        public void AppendDocument(Document srcDoc, ImportFormatMode importFormatMode)
        {
            var importer = new NodeImporter(srcDoc, this, importFormatMode);
            foreach (var s in srcDoc.Sections) Append(importer.ImportNode(s, true));
        }
        /// <summary>
        /// Only table-of-contents fields are recalculated in this stub, whereas Aspose.Words also
        /// updates other field types.
        /// </summary>
        public void UpdateFields() { foreach (var f in Range.Fields) f.Update(); }
        public void Save(string fileName) =>
            Save(fileName, ".pdf".Equals(Path.GetExtension(fileName), StringComparison.OrdinalIgnoreCase) ? SaveFormat.Pdf : SaveFormat.Doc);
        /// <summary>
        /// Any format other than Pdf writes this model's HTML subset, so a file saved as Doc is not
        /// the binary Word file Aspose.Words would write. Save(fileName) treats every extension
        /// except .pdf the same way, .docx included.
        /// </summary>
        public void Save(string fileName, SaveFormat saveFormat)
        {
            if (saveFormat == SaveFormat.Pdf) FileFormats.SavePdf(this, fileName);
            else FileFormats.SaveHtml(this, fileName);
        }
    }

    public class Section : CompositeNode
    {
        internal Section(Document doc) { owner = doc; Append(new Body { owner = doc }); }
        public Body Body => kids.OfType<Body>().FirstOrDefault();
    }

    public class Body : CompositeNode
    {
        internal Body() { }
    }

    public class Paragraph : CompositeNode
    {
        internal int Level; // <h1>–<h3> 为 1–3，普通段落为 0
        internal ParagraphFormat Format = new ParagraphFormat();
        public Paragraph(Document doc) { owner = doc; }
        public bool IsEndOfSection => ParentNode is Body && NextSibling == null;
        public RunCollection Runs => new RunCollection(this);
        internal string Text => string.Concat(Runs.Select(r => r.Text));
        internal override Node Copy(bool deep)
        {
            var p = (Paragraph)base.Copy(deep);
            p.Format = Format.Copy();
            return p;
        }
    }

    public class ParagraphFormat
    {
        public ParagraphAlignment Alignment { get; set; }
        internal ParagraphFormat Copy() => (ParagraphFormat)MemberwiseClone();
    }

    /// <summary>一段同格式的文字；"\n" 为换行，"\f" 为分页符。</summary>
    public class Run : Node
    {
        internal string Text;
        internal Run(Document doc, string text, Font font) { owner = doc; Text = text; Font = font.Copy(); }
        public Font Font { get; private set; }
        internal override Node Copy(bool deep)
        {
            var r = (Run)base.Copy(deep);
            r.Font = Font.Copy();
            return r;
        }
    }

    public class Font
    {
        public string Name { get; set; }
        public System.Drawing.Color Color { get; set; }
        public bool Bold { get; set; }
        public Underline Underline { get; set; }
        public int SpacingOffset { get; set; } // 只记在内存里，不写入文件
        internal Font Copy() => (Font)MemberwiseClone();
    }

    /// <summary>域开始标记，带域代码；结果是它与 FieldEnd 之间的 Run。</summary>
    public class FieldStart : Node
    {
        internal string Code;
        internal FieldStart(Document doc, string code) { owner = doc; Code = code; }
        public Paragraph ParentParagraph => ParentNode as Paragraph;
    }

    public class FieldEnd : Node
    {
        internal FieldEnd(Document doc) { owner = doc; }
    }

    /// <summary>父节点中某类子节点的即时视图。</summary>
    public class NodeCollection<T> : IEnumerable<T> where T : Node
    {
        private readonly CompositeNode parent;
        internal NodeCollection(CompositeNode parent) { this.parent = parent; }
        private List<T> Items => parent.kids.OfType<T>().ToList();
        public int Count => Items.Count;
        public T this[int index] => Items[index];
        public void Insert(int index, T node) => parent.InsertBefore(node, index < Count ? this[index] : null);
        public void Remove(T node) => node.Remove();
        public IEnumerator<T> GetEnumerator() => Items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class RunCollection : NodeCollection<Run>
    {
        internal RunCollection(Paragraph p) : base(p) { }
    }

    public class NodeImporter
    {
        private readonly Document dst;
        public NodeImporter(Document srcDoc, Document dstDoc, ImportFormatMode importFormatMode) { dst = dstDoc; }
        public Node ImportNode(Node srcNode, bool isImportChildren)
        {
            var n = srcNode.Clone(isImportChildren);
            n.owner = dst;
            return n;
        }
    }
}

namespace Aspose.Words.Lists
{
    // YDWord.cs 引入此命名空间但不用其中任何类型；这个内部类型只为让命名空间存在。
    internal static class NamespaceAnchor { }
}
