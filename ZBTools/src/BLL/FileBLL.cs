/*
 * Builds the paths the program uses: the new-project template beside the executable, the
 * recent-projects list under the user's application data folder, and the output folder under the
 * temp directory. The list and output methods create whatever is missing on each call, so callers
 * can use the returned path at once.
 */
using System;
using System.IO;

namespace ZBTools.BLL
{
    /// <summary>
    /// 程序使用的文件与目录
    /// </summary>
    public class FileBLL
    {
        /// <summary>
        /// 新建工程的模板（程序目录下的 jl_zb.xml）
        /// </summary>
        public static string GetZBXmlTemplatePath()
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "jl_zb.xml");
        }

        /// <summary>
        /// 最近工程清单，不存在时创建空清单
        /// </summary>
        public static string GetZBProjectSummaryXmlPath()
        {
            string strDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ZBTools");
            string strPath = Path.Combine(strDir, "ZBProjectSummary.xml");
            if (!File.Exists(strPath))
            {
                Directory.CreateDirectory(strDir);
                // A root element with no children gives the list a valid, empty document to load.
                File.WriteAllText(strPath, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<ZBProjectSummary />");
            }
            return strPath;
        }

        /// <summary>
        /// 解析后页面的输出目录（主窗口的 Web 根目录）
        /// </summary>
        public static string GetZBDstDir()
        {
            string strDir = Path.Combine(Path.GetTempPath(), "ZBTools", "zb");
            Directory.CreateDirectory(strDir);
            return strDir;
        }

        /// <summary>
        /// 页面在输出目录中的全路径
        /// </summary>
        public static string GetZBDstUrlPath(string strPage)
        {
            return Path.Combine(GetZBDstDir(), strPage);
        }
    }
}
