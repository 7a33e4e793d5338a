/*
 * Writes a document as PDF with selected pages: the whole document is saved to a temporary PDF,
 * the pages to keep are copied into the final file, and the temporary file is removed even when
 * copying fails. ToPdfFromPdf applies the same rule by delegating.
 */
using System.Collections.Generic;
using System.IO;
using Aspose.Words;
using iTextSharp.text.pdf;

namespace ZBTools.BLL
{
    /// <summary>
    /// 上传文档转换为 PDF
    /// </summary>
    public class UploadBLL
    {
        /// <summary>
        /// 文档另存为 PDF，只保留页码（从1起）在 listInclude 中（为空时全部）且不在 listExclude 中的页
        /// </summary>
        public static void FromDocToPdf(Document doc, string strPdfPath, bool bSpaceRem, List<int> listInclude, List<int> listExclude)
        {
            // The temporary file sits beside the target, for example out.pdf.tmp, so it needs the
            // same write access as the target.
            string strTmpPdf = strPdfPath + ".tmp";
            doc.Save(strTmpPdf, SaveFormat.Pdf);
            PdfReader reader = new PdfReader(strTmpPdf);
            try
            {
                using (FileStream fs = new FileStream(strPdfPath, FileMode.Create))
                {
                    iTextSharp.text.Document pdfDoc = new iTextSharp.text.Document();
                    PdfCopy copy = new PdfCopy(pdfDoc, fs);
                    pdfDoc.Open();
                    for (int i = 1; i <= reader.NumberOfPages; i++)
                    {
                        // Page numbers start at 1 and exclusion wins: with include {1,2,3} and
                        // exclude {2}, pages 1 and 3 are kept; an empty include list means all
                        // pages.
                        if ((listInclude.Count == 0 || listInclude.Contains(i)) && !listExclude.Contains(i))
                            copy.AddPage(copy.GetImportedPage(reader, i));
                    }
                    pdfDoc.Close();
                }
            }
            finally
            {
                reader.Close();
                File.Delete(strTmpPdf);
            }
        }

        /// <summary>
        /// 由 PDF 载入的文档，按同样的页码规则写出 PDF
        /// </summary>
        public static void ToPdfFromPdf(Document doc, string strPdfPath, bool bSpaceRem, List<int> listInclude, List<int> listExclude)
        {
            FromDocToPdf(doc, strPdfPath, bSpaceRem, listInclude, listExclude);
        }
    }
}
