// Stand-in for Aspose.Words (not that product): tables of the plain document model. Cells keep their
// place in every row; a merge is a flag (First starts it, Previous joins the cell before/above).
using System.Linq;

namespace Aspose.Words.Tables
{
    public enum CellMerge { None, First, Previous }
    public enum CellVerticalAlignment { Top, Center }

    public class CellFormat
    {
        public CellMerge HorizontalMerge { get; set; }
        public CellMerge VerticalMerge { get; set; }
        public CellVerticalAlignment VerticalAlignment { get; set; }
        internal CellFormat Copy() => (CellFormat)MemberwiseClone();
    }

    public class Table : CompositeNode
    {
        internal Table(Document doc) { owner = doc; }
        public RowCollection Rows => new RowCollection(this);
    }

    public class Row : CompositeNode
    {
        internal Row(Document doc) { owner = doc; }
        public CellCollection Cells => new CellCollection(this);

        // 单元格 c 在 HTML/PDF 中的跨行、跨列数；被合并掉的单元格返回 false
        internal bool Spans(int c, out int rowSpan, out int colSpan)
        {
            var cells = Cells;
            var f = cells[c].Format;
            rowSpan = colSpan = 1;
            if (f.VerticalMerge == CellMerge.Previous || f.HorizontalMerge == CellMerge.Previous) return false;
            while (c + colSpan < cells.Count && cells[c + colSpan].Format.HorizontalMerge == CellMerge.Previous) colSpan++;
            for (var r = NextSibling as Row; r != null && c < r.Cells.Count && r.Cells[c].Format.VerticalMerge == CellMerge.Previous; r = r.NextSibling as Row)
                rowSpan++;
            return true;
        }
    }

    public class Cell : CompositeNode
    {
        internal CellFormat Format = new CellFormat();
        internal Cell(Document doc) { owner = doc; }
        /// <summary>
        /// When the cell has no paragraph, this stub appends an empty one and returns it. In
        /// Aspose.Words, FirstParagraph gives null in that case.
        /// </summary>
        internal Paragraph FirstParagraph => kids.OfType<Paragraph>().FirstOrDefault() ?? (Paragraph)Append(new Paragraph(Document));
        internal override Node Copy(bool deep)
        {
            var c = (Cell)base.Copy(deep);
            c.Format = Format.Copy();
            return c;
        }
    }

    public class RowCollection : NodeCollection<Row>
    {
        internal RowCollection(Table t) : base(t) { }
    }

    public class CellCollection : NodeCollection<Cell>
    {
        internal CellCollection(Row r) : base(r) { }
    }
}
