// 替身（stand-in）：代替电子签章 PDF 阅读 ActiveX 控件 iWebPDF 的包装类 AxiWebPDF.AxWebPDF，此处无该控件。
// 它不显示 PDF，只打开文件并用 iTextSharp 真实读出其中数字签名的个数（AcroFields 的签名名）。
using System;
using System.Windows.Forms;
using iTextSharp.text.pdf;

namespace AxiWebPDF
{
    public class AxWebPDF : Control
    {
        private PdfReader m_Reader;

        /// <summary>打开本地 PDF；不是可读的 PDF 时什么也不打开（签名数为 0）。</summary>
        public void WebOpenLocalFile(string strPath)
        {
            WebClose();
            try
            {
                m_Reader = new PdfReader(strPath);
            }
            catch (Exception)
            {
                m_Reader = null;
            }
        }

        /// <summary>已打开 PDF 中数字签名的个数；未打开时为 0。</summary>
        public int SignatureCount()
        {
            return m_Reader == null ? 0 : m_Reader.AcroFields.GetSignatureNames().Count;
        }

        public void WebClose()
        {
            if (m_Reader == null) return;
            m_Reader.Close();
            m_Reader = null;
        }
    }
}
