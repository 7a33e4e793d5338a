// 替身（stand-in）：代替外部的 DWG 转 PDF 转换程序 DWG2PDF.exe，此处无该程序。
// 它只弹出一个小窗口说明自己是替身，不做任何转换；点“确定”后退出。
using System;
using System.Windows.Forms;

namespace DWG2PDF
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            MessageBox.Show("本程序是外部 DWG 转 PDF 转换程序的替身（stand-in），不做任何转换。", "DWG2PDF",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
