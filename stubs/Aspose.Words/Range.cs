// Stand-in for Aspose.Words (not that product): find-and-replace over the plain document model, and fields.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Aspose.Words.Replacing;

namespace Aspose.Words
{
    public class Range
    {
        private readonly Document doc;
        internal Range(Document doc) { this.doc = doc; }

        public List<Field> Fields => doc.Descendants().OfType<FieldStart>().Select(s => new Field(s)).ToList();

        // 替换文本按字面写入（不展开 $1 之类）
        public void Replace(string oldValue, string newValue, bool isMatchCase, bool isMatchWholeWord)
        {
            string b = isMatchWholeWord ? @"\b" : "";
            Replace(new Regex(b + Regex.Escape(oldValue) + b, isMatchCase ? RegexOptions.None : RegexOptions.IgnoreCase), newValue);
        }
        public void Replace(Regex pattern, string replacement) => Replace(pattern, null, replacement, true);
        public void Replace(Regex pattern, IReplacingCallback handler, bool isForward) => Replace(pattern, handler, "", isForward);

        // 在每个段落的全文上匹配（占位符跨多个 Run 也能找到）。先把每处匹配切成整段的 Run，
        // 再逐个处理：回调收到匹配开头的 Run，可以改动文档树；返回 Replace 时匹配文字换成 Replacement。
        private void Replace(Regex re, IReplacingCallback handler, string replacement, bool isForward)
        {
            var matches = new List<List<Run>>();
            foreach (var p in doc.Descendants().OfType<Paragraph>().ToList())
                foreach (Match m in re.Matches(p.Text))
                    if (m.Length > 0) matches.Add(Isolate(p, m.Index, m.Index + m.Length));
            if (!isForward) matches.Reverse();
            foreach (var runs in matches)
            {
                if (!runs[0].Attached) continue;
                var args = new ReplacingArgs { MatchNode = runs[0], Replacement = replacement };
                if (handler != null && handler.Replacing(args) == ReplaceAction.Skip) continue;
                runs[0].Text = args.Replacement ?? "";
                foreach (var r in runs.Skip(1)) r.Remove();
            }
        }

        // 在段落文字位置 [start, end) 的边界处拆分 Run，返回恰好覆盖该区间的 Run
        private static List<Run> Isolate(Paragraph p, int start, int end)
        {
            var result = new List<Run>();
            int pos = 0;
            foreach (var r in p.Runs)
            {
                int len = r.Text.Length, a = Math.Max(start, pos) - pos, b = Math.Min(end, pos + len) - pos;
                pos += len;
                if (a >= b) continue;
                var m = a > 0 ? Split(r, a) : r;
                if (b - a < m.Text.Length) Split(m, b - a);
                result.Add(m);
            }
            return result;
        }

        // 在 at 处把 Run 一分为二，返回后半段
        private static Run Split(Run r, int at)
        {
            var right = (Run)r.Clone(true);
            right.Text = r.Text.Substring(at);
            r.Text = r.Text.Substring(0, at);
            r.ParentNode.InsertAfter(right, r);
            return right;
        }
    }

    // ZBFrm.Commands.cs 只引入 Aspose.Words 就用 Field / FieldType，所以它们在这里；
    // YDWord.cs 写作 Aspose.Words.Fields.Field，见下面的子类。
    public enum FieldType { FieldNone, FieldHyperlink, FieldSymbol, FieldTOC }

    /// <summary>
    /// Only HYPERLINK, SYMBOL and TOC codes get a type in this stub. Every other field code reads
    /// as FieldNone, unlike Aspose.Words, which recognises the other field types too.
    /// </summary>
    public class Field
    {
        internal Field(FieldStart start) { Start = start; }
        public FieldStart Start { get; }
        // 类型取自域代码的第一个词：HYPERLINK、SYMBOL、TOC
        public FieldType Type => Enum.TryParse("Field" + GetFieldCode().Trim().Split(' ')[0], true, out FieldType t) ? t : FieldType.FieldNone;
        public string GetFieldCode() => Start.Code;
        public FieldResult Result => new FieldResult { Value = string.Concat(ResultRuns().Select(r => r.Text)) };

        // 目录域：结果换成文档中 h1–h3 段落的文字，一行一个；其他域不变
        public void Update()
        {
            if (Type != FieldType.FieldTOC) return;
            foreach (var r in ResultRuns().ToList()) r.Remove();
            var doc = Start.Document;
            // The switches in the field code are not read, and no page numbers are added.
            // Aspose.Words builds the table from those switches instead.
            var headings = doc.Descendants().OfType<Paragraph>().Where(p => p.Level > 0).Select(p => p.Text);
            Start.ParentNode.InsertAfter(new Run(doc, string.Join("\n", headings), new Font()), Start);
        }

        private IEnumerable<Run> ResultRuns()
        {
            for (var n = Start.NextSibling; n != null && !(n is FieldEnd); n = n.NextSibling)
                if (n is Run r) yield return r;
        }
    }

    public class FieldResult
    {
        public string Value { get; internal set; }
    }
}

namespace Aspose.Words.Fields
{
    // 与 Aspose.Words.Field 是同一个域，只是 YDWord.cs 按这个命名空间称呼它。
    public class Field : Aspose.Words.Field
    {
        internal Field(FieldStart start) : base(start) { }
    }
}

namespace Aspose.Words.Replacing
{
    public enum ReplaceAction { Replace, Skip }

    public interface IReplacingCallback
    {
        ReplaceAction Replacing(ReplacingArgs args);
    }

    public class ReplacingArgs
    {
        internal ReplacingArgs() { }
        public Node MatchNode { get; internal set; }
        public string Replacement { get; set; }
    }
}
