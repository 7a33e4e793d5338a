// Stand-in for Aspose.Words (not that product): its file formats. A "Word" file here is a small HTML
// subset, whatever the extension (.doc, .docx):
//   <p>, <h1>–<h3> (style="text-align:center|right"), <span style="font-family;color;font-weight:bold;
//   text-decoration:underline">, <br/> (line break), <br class="page"/> (page break),
//   <table><tr><td rowspan colspan valign="top|middle"> (cells hold <p> or tables),
//   <!--field:CODE--> result <!--/field--> (a field: code and result).
// A real binary .doc/.docx cannot be read. A PDF is written with iTextSharp; a PDF that was opened is
// written back page for page.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Aspose.Words.Tables;
using iTextSharp.text.pdf;
using P = iTextSharp.text;

namespace Aspose.Words
{
    internal static class FileFormats
    {
        private static readonly Regex Token = new Regex(@"<!--(.*?)-->|<![^>]*>|<(/?)(\w+)([^>]*)>|([^<]+)", RegexOptions.Singleline);

        internal static void Load(Document doc, string path)
        {
            var bytes = File.ReadAllBytes(path);
            doc.Append(new Section(doc));
            if (Encoding.ASCII.GetString(bytes, 0, Math.Min(4, bytes.Length)) == "%PDF")
            {
                // The PDF's content is not turned into nodes: the document keeps one empty section
                // and only holds the bytes, whereas Aspose.Words converts PDF pages into editable
                // paragraphs and tables.
                doc.pdf = bytes;
                return;
            }
            var html = Encoding.UTF8.GetString(bytes).TrimStart('\uFEFF', ' ', '\t', '\r', '\n');
            if (!html.StartsWith("<"))
                throw new NotSupportedException("无法读取 " + path + "：Word 代用品只读它自己的 HTML 格式，不读真正的 Word 文件。");
            html = Regex.Replace(html, "<head.*?</head>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);

            CompositeNode box = doc.Sections.First().Body; // 接收段落和表格的容器：正文或单元格
            Paragraph para = null;
            var font = new Font();
            var spans = new Dictionary<Cell, int[]>();
            Paragraph P() => para ?? (para = (Paragraph)box.Append(new Paragraph(doc)));

            foreach (Match m in Token.Matches(html))
            {
                string comment = m.Groups[1].Value, tag = m.Groups[3].Value.ToLower(), attrs = m.Groups[4].Value;
                bool close = m.Groups[2].Length > 0;
                if (comment.StartsWith("field:")) P().Append(new FieldStart(doc, comment.Substring(6)));
                else if (comment == "/field") P().Append(new FieldEnd(doc));
                else if (m.Groups[5].Success)
                {
                    var text = WebUtility.HtmlDecode(Regex.Replace(m.Groups[5].Value, @"\r?\n\s*", ""));
                    if (text.Length > 0 && (para != null || text.Trim().Length > 0)) P().Append(new Run(doc, text, font));
                }
                else if (tag == "p" || Regex.IsMatch(tag, "^h[1-3]$"))
                {
                    para = null;
                    if (close) continue;
                    P().Level = tag == "p" ? 0 : tag[1] - '0';
                    Enum.TryParse(Css(attrs, "text-align"), true, out ParagraphAlignment align);
                    para.Format.Alignment = align;
                }
                else if (tag == "span") font = close ? new Font() : ReadFont(attrs);
                else if (tag == "br") P().Append(new Run(doc, Attr(attrs, "class") == "page" ? "\f" : "\n", font));
                else if (tag == "table")
                {
                    para = null;
                    if (!close) box = (CompositeNode)box.Append(new Table(doc));
                    else
                    {
                        var t = Up<Table>(box);
                        ApplySpans(t, spans);
                        box = t.ParentNode;
                    }
                }
                else if (tag == "tr") box = close ? (CompositeNode)Up<Table>(box) : (CompositeNode)Up<Table>(box).Append(new Row(doc));
                else if (tag == "td" || tag == "th")
                {
                    para = null;
                    box = Up<Row>(box);
                    if (close) continue;
                    var cell = (Cell)box.Append(new Cell(doc));
                    int.TryParse(Attr(attrs, "rowspan"), out int rs);
                    int.TryParse(Attr(attrs, "colspan"), out int cs);
                    spans[cell] = new[] { Math.Max(rs, 1), Math.Max(cs, 1) };
                    if (Attr(attrs, "valign") == "middle") cell.Format.VerticalAlignment = CellVerticalAlignment.Center;
                    box = cell;
                }
            }
        }

        private static T Up<T>(Node n) where T : Node
        {
            while (n != null && !(n is T)) n = n.ParentNode;
            return (T)n;
        }

        // rowspan/colspan 展开为合并标记：每行都补齐被合并掉的单元格（Previous）
        private static void ApplySpans(Table table, Dictionary<Cell, int[]> spans)
        {
            var pending = new Dictionary<(int, int), Cell>(); // 上面的跨行单元格占用的 (行, 列)
            var rows = table.Rows.ToList();
            for (int r = 0; r < rows.Count; r++)
            {
                var given = rows[r].Cells.ToList();
                rows[r].RemoveAllChildren();
                int c = 0;
                foreach (var cell in given)
                {
                    while (pending.TryGetValue((r, c), out var taken)) { rows[r].Append(taken); c++; }
                    int[] s = spans.TryGetValue(cell, out var v) ? v : new[] { 1, 1 };
                    for (int i = 0; i < s[0]; i++)
                        for (int j = 0; j < s[1]; j++)
                        {
                            var x = i == 0 && j == 0 ? cell : new Cell(cell.Document);
                            x.Format.VerticalMerge = s[0] == 1 ? CellMerge.None : i == 0 ? CellMerge.First : CellMerge.Previous;
                            x.Format.HorizontalMerge = s[1] == 1 ? CellMerge.None : j == 0 ? CellMerge.First : CellMerge.Previous;
                            if (i == 0) rows[r].Append(x);
                            else pending[(r + i, c + j)] = x;
                        }
                    c += s[1];
                }
                while (pending.TryGetValue((r, c), out var rest)) { rows[r].Append(rest); c++; }
            }
        }

        private static string Attr(string attrs, string name) =>
            string.Concat(Regex.Match(attrs, @"\b" + name + @"\s*=\s*(?:""([^""]*)""|([^\s>""]+))", RegexOptions.IgnoreCase).Groups.Cast<Group>().Skip(1).Select(g => g.Value));

        private static string Css(string attrs, string prop) =>
            Regex.Match(Attr(attrs, "style"), @"(?:^|;)\s*" + prop + @"\s*:\s*([^;]*)", RegexOptions.IgnoreCase).Groups[1].Value.Trim();

        /// <summary>
        /// Only font name, colour, bold and single underline are read here, and only those are
        /// written back by the Css overload below; size, italic and other font properties are
        /// dropped, unlike Aspose.Words, which keeps them from HTML.
        /// </summary>
        private static Font ReadFont(string attrs)
        {
            string name = Css(attrs, "font-family"), color = Css(attrs, "color");
            return new Font
            {
                Name = name == "" ? null : name,
                Color = color == "" ? Color.Empty : ColorTranslator.FromHtml(color),
                Bold = Css(attrs, "font-weight") == "bold",
                Underline = Css(attrs, "text-decoration") == "underline" ? Underline.Single : Underline.None
            };
        }

        private static string Css(Font f) =>
            (f.Name == null ? "" : "font-family:" + f.Name + ";") +
            (f.Color.IsEmpty ? "" : "color:" + ColorTranslator.ToHtml(f.Color) + ";") +
            (f.Bold ? "font-weight:bold;" : "") +
            (f.Underline == Underline.Single ? "text-decoration:underline;" : "");

        internal static void SaveHtml(Document doc, string path)
        {
            var sb = new StringBuilder("<html><head><meta charset=\"utf-8\"></head><body>\n");
            foreach (var s in doc.Sections) WriteHtml(sb, s.Body);
            File.WriteAllText(path, sb.Append("</body></html>\n").ToString());
        }

        private static void WriteHtml(StringBuilder sb, CompositeNode box)
        {
            foreach (var n in box)
            {
                if (n is Paragraph p)
                {
                    string tag = p.Level > 0 ? "h" + p.Level : "p";
                    var align = p.Format.Alignment;
                    sb.Append("<" + tag + (align == ParagraphAlignment.Left ? "" : " style=\"text-align:" + align.ToString().ToLower() + "\"") + ">");
                    foreach (var i in p)
                    {
                        if (i is FieldStart f) sb.Append("<!--field:" + f.Code + "-->");
                        else if (i is FieldEnd) sb.Append("<!--/field-->");
                        else if (i is Run r)
                        {
                            string css = Css(r.Font), text = r.Text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\n", "<br/>").Replace("\f", "<br class=\"page\"/>");
                            sb.Append(css == "" ? text : "<span style=\"" + css + "\">" + text + "</span>");
                        }
                    }
                    sb.Append("</" + tag + ">\n");
                }
                else if (n is Table t)
                {
                    sb.Append("<table border=\"1\" cellspacing=\"0\">\n");
                    foreach (var row in t.Rows)
                    {
                        sb.Append("<tr>");
                        for (int c = 0; c < row.Cells.Count; c++)
                        {
                            if (!row.Spans(c, out int rs, out int cs)) continue;
                            var cell = row.Cells[c];
                            sb.Append("<td" + (rs > 1 ? " rowspan=\"" + rs + "\"" : "") + (cs > 1 ? " colspan=\"" + cs + "\"" : "") +
                                " valign=\"" + (cell.Format.VerticalAlignment == CellVerticalAlignment.Center ? "middle" : "top") + "\">");
                            WriteHtml(sb, cell);
                            sb.Append("</td>");
                        }
                        sb.Append("</tr>\n");
                    }
                    sb.Append("</table>\n");
                }
            }
        }

        internal static void SavePdf(Document doc, string path)
        {
            // A loaded PDF is written back byte for byte, so any change made to the document after
            // loading is lost, unlike Aspose.Words, which renders the current model.
            if (doc.pdf != null)
            {
                File.WriteAllBytes(path, doc.pdf);
                return;
            }
            // Every run is set in this one non-embedded font at a fixed size (10.5 pt, headings 18
            // minus twice the level, so h1 is 16 and h3 is 12), ignoring Font.Name, unlike
            // Aspose.Words, which renders each run in its own font.
            var bf = BaseFont.CreateFont("STSong-Light", "UniGB-UCS2-H", BaseFont.NOT_EMBEDDED);
            using (var fs = new FileStream(path, FileMode.Create))
            {
                // Page size and margins are fixed at A4 with 60-point margins whatever the
                // section's page setup, unlike Aspose.Words, which lays out each section by its
                // own setup.
                var pdf = new P.Document(P.PageSize.A4, 60, 60, 60, 60);
                var writer = PdfWriter.GetInstance(pdf, fs);
                pdf.Open();
                writer.PageEmpty = false; // 空文档也有一页
                foreach (var s in doc.Sections) WritePdf(s.Body, bf, e => pdf.Add(e), () => pdf.NewPage());
                pdf.Close();
            }
        }

        // 段落、表格写入 PDF；分页符（"\f"）换页，单元格内的分页符忽略
        private static void WritePdf(CompositeNode box, BaseFont bf, Action<P.IElement> add, Action newPage)
        {
            foreach (var n in box)
            {
                if (n is Paragraph p)
                {
                    P.Paragraph NewPara()
                    {
                        var np = new P.Paragraph { Alignment = new[] { P.Element.ALIGN_LEFT, P.Element.ALIGN_CENTER, P.Element.ALIGN_RIGHT }[(int)p.Format.Alignment] };
                        np.SetLeading(0, 1.5f);
                        return np;
                    }
                    var para = NewPara();
                    foreach (var r in p.Runs)
                    {
                        var style = (r.Font.Bold || p.Level > 0 ? P.Font.BOLD : 0) | (r.Font.Underline == Underline.Single ? P.Font.UNDERLINE : 0);
                        var font = new P.Font(bf, p.Level > 0 ? 18 - 2 * p.Level : 10.5f, style, new P.BaseColor(r.Font.Color.IsEmpty ? Color.Black : r.Font.Color));
                        var parts = r.Text.Split('\f');
                        for (int i = 0; i < parts.Length; i++)
                        {
                            if (i > 0)
                            {
                                add(para);
                                newPage();
                                para = NewPara();
                            }
                            para.Add(new P.Chunk(parts[i], font));
                        }
                    }
                    if (p.Text.Trim().Length == 0) para.Add(new P.Chunk(" "));
                    add(para);
                }
                else if (n is Table t && t.HasChildNodes)
                {
                    var pt = new PdfPTable(t.Rows.Max(r => r.Cells.Count)) { WidthPercentage = 100 };
                    foreach (var row in t.Rows)
                    {
                        for (int c = 0; c < row.Cells.Count; c++)
                        {
                            if (!row.Spans(c, out int rs, out int cs)) continue;
                            var cell = row.Cells[c];
                            var pc = new PdfPCell
                            {
                                Rowspan = rs,
                                Colspan = cs,
                                VerticalAlignment = cell.Format.VerticalAlignment == CellVerticalAlignment.Center ? P.Element.ALIGN_MIDDLE : P.Element.ALIGN_TOP
                            };
                            WritePdf(cell, bf, pc.AddElement, () => { });
                            pt.AddCell(pc);
                        }
                        pt.CompleteRow();
                    }
                    add(pt);
                }
            }
        }
    }
}
