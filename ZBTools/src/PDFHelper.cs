/*
 * Converts a Word file to PDF with Aspose.Words in a single load-and-save step and reports the
 * outcome as a bool. Any exception from loading or saving is caught here. Its message is shown to
 * the user in a message box and false is returned, so callers get a flag rather than an exception.
 */
using System;

using Aspose.Words;
using ZBTools;
using System.Windows.Forms;

namespace ZBTools
{
    /// <summary>
    /// PDF conversion through Aspose.Words.
    /// </summary>
    public class PDFHelper
    {
        /// <summary>
        /// 转换MS Word为PDF
        /// </summary>
        /// <returns>返回转换结果，如果转换成功，返回true，否则返回false</returns>
        public static bool MSWord2PDF(string strWordPath, string strPDFPath)
        {
            bool bRetVal = true; //返回值，默认为True  
            string strExceptionMSG = "";
            try
            {
                Document doc = new Document(strWordPath);
                doc.Save(strPDFPath, SaveFormat.Pdf);
            }
            catch (Exception ex)
            {
                strExceptionMSG = ex.Message;
                bRetVal = false; //发生异常，返回值设置为false
            }
            if (!bRetVal) MessageBox.Show("转换PDF出错！"+strExceptionMSG);

            return bRetVal;
        }

    }
}
