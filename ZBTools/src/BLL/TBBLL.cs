/*
 * Unpacks a tender or Q&A file: the XML is loaded, the Base64 zip under ZBFile/ZipZB is extracted
 * into a work folder, and the XiangMuInfo element is written beside it as a separate XML file.
 * GetZBDocuments then lists the extracted files, and GetZBBaseInfoJson turns that saved element's
 * attributes into JSON, so both rely on LoadFile having run for the same folder. XML, Base64 and
 * zip format errors come back as false; other exceptions propagate.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using Ionic.Zip;
using Newtonsoft.Json;

namespace ZBTools.BLL
{
    /// <summary>
    /// 读回招标文件（.ZZF）和答疑文件（.ZCF）。两者格式相同：一个 XML 文档，即 templet/zbfile.xml
    /// 经 SetZbValue 填值后，根 ZBFile 下再挂 ZBBLL.generateZBXML 的 XiangMuInfo 元素；
    /// ZBFile/ZipZB 是 body.zip（工作目录 zip\ 下的 PDF）的 Base64，ZBFile/ZipDS 是它的签名。
    /// </summary>
    public class TBBLL
    {
        /// <summary>解出的项目基本信息（XiangMuInfo 元素）存放的文件名</summary>
        public const string XiangMuInfoFile = "XiangMuInfo.xml";

        /// <summary>
        /// 把招标文件 strPath 解到 strDir，文档名称和文件路径放进两个列表；不是招标文件时返回 false
        /// </summary>
        public bool loadZBZBFile(string strDir, string strPath, ref ArrayList arrPageName, ref ArrayList arrFileName)
        {
            return LoadFile(strDir, strPath, ref arrPageName, ref arrFileName);
        }

        /// <summary>
        /// 把答疑文件 strPath 解到 strDir（格式与招标文件相同）
        /// </summary>
        public bool loadZBDYFile(string strDir, string strPath, ref ArrayList arrPageName, ref ArrayList arrFileName)
        {
            return LoadFile(strDir, strPath, ref arrPageName, ref arrFileName);
        }

        private bool LoadFile(string strDir, string strPath, ref ArrayList arrPageName, ref ArrayList arrFileName)
        {
            XmlDocument doc = new XmlDocument();
            byte[] bytesZip;
            try
            {
                doc.Load(strPath);
                XmlNode ndZip = doc.SelectSingleNode("ZBFile/ZipZB");
                // An absent or empty ZipZB node means the file is not one of these documents, so
                // nothing is extracted.
                if (null == ndZip || 0 == ndZip.InnerText.Length) return false;
                bytesZip = Convert.FromBase64String(ndZip.InnerText);
            }
            catch (XmlException) { return false; }
            catch (FormatException) { return false; }

            // The folder is created only after the payload decodes, so a rejected file creates no
            // folder.
            Directory.CreateDirectory(strDir);
            try
            {
                // 文件名按 UTF-8 读（写 body.zip 时应以 UTF-8 保存中文文件名）
                ReadOptions opt = new ReadOptions { Encoding = Encoding.UTF8 };
                using (ZipFile zip = ZipFile.Read(new MemoryStream(bytesZip), opt))
                {
                    // Files already in strDir are replaced silently, so reopening a file into the
                    // same folder refreshes it.
                    zip.ExtractAll(strDir, ExtractExistingFileAction.OverwriteSilently);
                }
            }
            catch (ZipException) { return false; }

            XmlNode ndInfo = doc.SelectSingleNode("ZBFile/XiangMuInfo");
            if (null != ndInfo)
            {
                XmlDocument docInfo = new XmlDocument();
                docInfo.AppendChild(docInfo.CreateXmlDeclaration("1.0", "UTF-8", null));
                docInfo.AppendChild(docInfo.ImportNode(ndInfo, true));
                // Saving the element by itself lets the listing and the detail window read project
                // info without reloading the whole file.
                docInfo.Save(Path.Combine(strDir, XiangMuInfoFile));
            }

            // Entries are appended to the caller's lists; items already there stay and also block
            // duplicates by path.
            GetZBDocuments(strDir, ref arrPageName, ref arrFileName);
            return true;
        }

        /// <summary>
        /// 列出 strDir 中解出的文档：先是 XiangMuInfo 中 ZBFileTender/ZBFile 列出且存在的文件
        /// （名称取 FileName），再是其余文件（名称取文件名）
        /// </summary>
        public void GetZBDocuments(string strDir, ref ArrayList arrPageName, ref ArrayList arrFileName)
        {
            string strInfoPath = Path.Combine(strDir, XiangMuInfoFile);
            if (File.Exists(strInfoPath))
            {
                XmlDocument docInfo = new XmlDocument();
                docInfo.Load(strInfoPath);
                foreach (XmlNode nd in docInfo.SelectNodes("XiangMuInfo/BiaoShu/ZBFileTender/ZBFile"))
                {
                    string strFile = Path.Combine(strDir, XmlTools.XmlHelper.GetAttributeInnerTxt(nd, "TenderName"));
                    // Listed files missing on disk are dropped, and the Contains check keeps a
                    // file named twice in the XML under its first name. An empty TenderName
                    // resolves to strDir itself, which File.Exists rejects.
                    if (!File.Exists(strFile) || arrFileName.Contains(strFile)) continue;
                    arrPageName.Add(XmlTools.XmlHelper.GetAttributeInnerTxt(nd, "FileName"));
                    arrFileName.Add(strFile);
                }
            }

            // The second pass adds every other file, recursively, named by its file name without
            // extension; for example sub\a.pdf is listed as a. The saved info file itself is
            // skipped.
            foreach (string strFile in Directory.GetFiles(strDir, "*", SearchOption.AllDirectories))
            {
                if (strFile == strInfoPath || arrFileName.Contains(strFile)) continue;
                arrPageName.Add(Path.GetFileNameWithoutExtension(strFile));
                arrFileName.Add(strFile);
            }
        }

        /// <summary>
        /// strDir 中项目基本信息（XiangMuInfo 根元素的属性，如 XiangMuMC）的 JSON 对象；没有时返回 ""
        /// </summary>
        public string GetZBBaseInfoJson(string strDir)
        {
            string strInfoPath = Path.Combine(strDir, XiangMuInfoFile);
            if (!File.Exists(strInfoPath)) return "";

            XmlDocument docInfo = new XmlDocument();
            docInfo.Load(strInfoPath);
            Dictionary<string, string> dict = new Dictionary<string, string>();
            foreach (XmlAttribute att in docInfo.DocumentElement.Attributes)
            {
                // Only the root's attributes are collected; child elements such as BiaoShu do not
                // appear in the JSON.
                dict[att.Name] = att.Value;
            }
            return JsonConvert.SerializeObject(dict);
        }
    }
}
