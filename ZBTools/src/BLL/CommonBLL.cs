/*
 * Static helpers with no shared state: a lookup across two index-aligned lists, a recursive
 * directory copy, and a machine key hashed from local environment values.
 */
using System;
using System.Collections;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ZBTools.BLL
{
    /// <summary>
    /// 公共方法
    /// </summary>
    public class CommonBLL
    {
        /// <summary>
        /// 按显示名取值（名称与值为按下标对应的两个列表），没有时返回空
        /// </summary>
        public static string GetValue(ArrayList arrName, ArrayList arrValue, string strName)
        {
            // ArrayList.IndexOf compares with Equals, so the name must match exactly; a missing
            // name gives -1, and a value list shorter than the name list is caught by the second
            // test instead of throwing.
            int nIdx = arrName.IndexOf(strName);
            if (nIdx < 0 || nIdx >= arrValue.Count || null == arrValue[nIdx]) return string.Empty;
            return arrValue[nIdx].ToString();
        }

        /// <summary>
        /// 复制整个目录（含子目录）到目标目录；源目录不存在（如未保存过的新工程）时不复制
        /// </summary>
        public static void CopyFolderTo(string strSrcDir, string strDstDir)
        {
            if (!Directory.Exists(strSrcDir)) return;
            Directory.CreateDirectory(strDstDir);
            // Existing files at the target are overwritten because File.Copy is called with
            // overwrite true; subdirectories then recurse with the same rule.
            foreach (string strFile in Directory.GetFiles(strSrcDir))
                File.Copy(strFile, Path.Combine(strDstDir, Path.GetFileName(strFile)), true);
            foreach (string strDir in Directory.GetDirectories(strSrcDir))
                CopyFolderTo(strDir, Path.Combine(strDstDir, Path.GetFileName(strDir)));
        }

        /// <summary>
        /// 机器码：本机标识（机器名、处理器数、操作系统）的 MD5
        /// </summary>
        public static string getMachineKey()
        {
            string strId = Environment.MachineName + "|" + Environment.ProcessorCount + "|" + Environment.OSVersion;
            using (MD5 md5 = MD5.Create())
            {
                // The 16-byte MD5 hash becomes 32 uppercase hex characters once BitConverter's
                // dashes are removed.
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(strId))).Replace("-", "");
            }
        }
    }
}
