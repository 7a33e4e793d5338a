// Stand-in for Aspose.Words (not that product): a cursor that writes into the plain document model.
using System.Linq;
using Aspose.Words.Tables;

namespace Aspose.Words
{
    public class DocumentBuilder
    {
        private Paragraph para; // 光标所在段落
        private Node before;    // 光标位于此节点之前；null 表示段落末尾

        public DocumentBuilder(Document doc)
        {
            Document = doc;
            MoveToDocumentEnd();
        }

        public Document Document { get; }
        // 之后写入的文字使用的格式
        public Font Font { get; } = new Font();
        // 光标所在段落 / 单元格的格式
        public ParagraphFormat ParagraphFormat => para.Format;
        public CellFormat CellFormat => (para.ParentNode as Cell)?.Format ?? new CellFormat();

        public void MoveToDocumentEnd()
        {
            var body = Document.Sections.Last().Body;
            para = body.kids.LastOrDefault() as Paragraph ?? (Paragraph)body.Append(new Paragraph(Document));
            before = null;
        }

        // 移到单元格开头；已清空的单元格会重新得到一个段落
        public void MoveToCell(int tableIndex, int rowIndex, int columnIndex, int characterIndex)
        {
            var table = (Table)Document.GetChild(NodeType.Table, tableIndex, true);
            para = table.Rows[rowIndex].Cells[columnIndex].FirstParagraph;
            // characterIndex is ignored and the cursor always lands at the start of the cell,
            // unlike Aspose.Words, which moves it to the given character.
            before = para.kids.FirstOrDefault();
        }

        // 段落：移到其末尾；行内节点：移到它之前
        public void MoveTo(Node node)
        {
            para = node as Paragraph ?? (Paragraph)node.ParentNode;
            before = node is Paragraph ? null : node;
        }

        public void Write(string text) => Insert(new Run(Document, text, Font));

        public void Writeln(string text)
        {
            Write(text);
            Writeln();
        }

        // 在光标处分段：光标后的内容移到新段落，新段落沿用当前段落格式
        public void Writeln()
        {
            var p = new Paragraph(Document) { Format = para.Format.Copy() };
            para.ParentNode.InsertAfter(p, para);
            foreach (var n in para.kids.Skip(before == null ? para.kids.Count : para.kids.IndexOf(before)).ToList())
                p.Append(n);
            para = p;
        }

        /// <summary>
        /// breakType is ignored and every call writes a page-break run, unlike Aspose.Words, which
        /// inserts the kind of break asked for.
        /// </summary>
        public void InsertBreak(BreakType breakType) => Write("\f");

        public void InsertHyperlink(string urlDisplayText, string urlOrBookmark, bool isBookmark)
        {
            Insert(new FieldStart(Document, "HYPERLINK \"" + urlOrBookmark + "\""));
            Write(urlDisplayText);
            Insert(new FieldEnd(Document));
        }

        // switches 例如 \o "1-3" \h \z \u；Update() 之后才有目录内容
        public Fields.Field InsertTableOfContents(string switches)
        {
            var start = new FieldStart(Document, "TOC " + switches);
            Insert(start);
            Insert(new FieldEnd(Document));
            return new Fields.Field(start);
        }

        private void Insert(Node node) => para.InsertBefore(node, before);
    }
}
