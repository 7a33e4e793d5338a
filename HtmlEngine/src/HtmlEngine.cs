/*
 * Turns a directory of HTML templates into a mirrored output directory, copying other files and
 * everything in the js, images and css folders as they are, and rewriting each .htm or .html page.
 * In a page, placeholders of the form {display name}, optionally followed by [[rule]] blocks, are
 * replaced with input, textarea or editable div controls in edit mode, or with spans in view mode,
 * while the rules become client script calls collected in a shared StringBuilder. The public
 * Decode first loads display-name-to-field pairs and dictionary menus from the XML. Each page then
 * resets the working HTML string and script buffer, writes the header script, replaces
 * placeholders, adds hidden helper elements before </form> and finally inserts the script before
 * </html>. All of this state sits in static fields, so one run is expected to use them at a time.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;
using System.Text.RegularExpressions;
using System.Collections;


namespace HtmlEngine
{
    /// <summary>
    /// Every member is static, and the helpers pass data through the private static fields at the
    /// end rather than through parameters, so the order in which the page-level Decode calls them
    /// matters.
    /// </summary>
    public class HtmlEngine
    {
        /// <summary>
        /// 解析Html模板为可嵌入程序的的文件 
        /// </summary>
        /// <param name="strXml">模板转化的XML</param>
        /// <param name="strSrcDir">模板Html目录</param>
        /// <param name="strDstDir">目标输出的目录</param>
        /// <param name="bEdit">true为编辑模式, false为只读模式</param>
        public static void Decode(string strXml, bool bEdit, string strSrcDir, string strDstDir)
        {
            // The arguments are kept in static fields because helpers such as IsIgnoreDir,
            // InitClientParms and CreateHtmlControl read them instead of taking parameters.
            g_strXml = strXml;
            g_strSrcDir = strSrcDir;
            g_strDstDir = strDstDir;
            g_bEdit = bEdit;

            //读取标签（旧的KEY值清单， Key 用来解码模板）
            ReadDisplay();

            //读取下拉菜单的值
            ReadDic();


            // Paths are full paths under g_strSrcDir, with each subdirectory's files listed before
            // the directory's own files; GetDstFile maps each one to the same relative path under
            // g_strDstDir.
            String[] strFiles = GetFiles(g_strSrcDir, true);
            foreach (String strFile in strFiles)
            {
                //创建文件目录
                String strDstFile = GetDstFile(strFile, g_strSrcDir, g_strDstDir);
                // Creating a directory that already exists does nothing, so this can run for every
                // file.
                Directory.CreateDirectory(Path.GetDirectoryName(strDstFile));

                //删除原文件 
                if (File.Exists(strDstFile))
                {
                    // File.Copy below is called without overwrite and would throw if the target
                    // existed, so any earlier output is removed first.
                    File.Delete(strDstFile);
                }

                //如果不需要解析Html模板
                if (IsIgnoreDir(Path.GetDirectoryName(strFile))
                    || !IsHtmlFile(strFile))
                {
                    // Files in the ignored asset folders and all non-HTML files are copied byte
                    // for byte; only HTML outside those folders is parsed.
                    File.Copy(strFile, strDstFile);
                }
                else
                {
                    //解析文件
                    Decode(strFile, strDstFile);
                }
            }
        }


        /// <summary>
        /// 解析Html模板为可嵌入程序的的文件 
        /// </summary>
        /// <param name="strSrcFile">模板Html目录</param>
        /// <param name="strDstFile">目标输出的目录</param>
        private static void Decode(string strSrcFile, string strDstFile)
        {
            //读取文件
            Encoding encodingHtmlTemplet = GetFileEncodeType(strSrcFile);
            // Clearing the buffer keeps the previous page's script out of this one;
            // g_strHtmlString is replaced wholesale, every later step edits this copy, and the
            // output file is written from it at the end.
            g_sbStartJs.Remove(0, g_sbStartJs.Length);
            g_strHtmlString = File.ReadAllText(strSrcFile, encodingHtmlTemplet);

            //输出 参数
            InitClientParms(strSrcFile);

            //取得模板数据集合
            String[] strArrMovement = GetMovement(g_strHtmlString);


            string strLeft;
            string[] strArrRight;
            // Single-brace placeholders are handled before those with [[rule]] blocks, following
            // the order GetMovement returns. InitClientParms has already written the field table
            // and settings, so the per-control calls appended here follow them inside the
            // generated ready handler.
            foreach (String strMov in strArrMovement)
            {
                strLeft = GetMovementLeft(strMov);
                strArrRight = GetMovementRight(strMov);
                // Any brace pair whose name isn't a display name from the XML, such as a CSS rule
                // or a script block, is left in the page untouched; the check also guards
                // GenControlID, which indexes g_DicDisplay directly and would throw on an unknown
                // name.
                if (!g_DicDisplay.ContainsKey(strLeft))
                {
                    continue;
                }

                CreateHtmlControl(strMov, strLeft, strArrRight);
            }

            //在</form>前写额外的标签
            InsertEventElement();
            //在网页的尾部添加自动化执行的Java脚本
            InsertStartupScript();

            //写模板文件
            File.WriteAllText(strDstFile, g_strHtmlString, encodingHtmlTemplet);
        }



        /// <summary>
        /// 读取 XML 中的 displayfield
        /// </summary>
        private static void ReadDisplay()
        {
            // Both maps are cleared so a second run doesn't keep pairs from the previous XML; this
            // method puts nothing into g_DicText.
            ClearKeyValue();

            XmlDocument xmlTemplet = new XmlDocument();
            // With no resolver, external resources referenced by the XML, such as a DTD, are not
            // fetched while loading.
            xmlTemplet.XmlResolver = null;
            xmlTemplet.Load(g_strXml);
            // The path is relative to the document, so it selects item elements under displayfield
            // children of a root element named yide; ReadDic loads the same file again on its own.
            XmlNodeList xmlArrItems = xmlTemplet.SelectNodes("yide/displayfield/item");
            foreach (XmlNode xmlItem in xmlArrItems)
            {
                // Items lacking either attribute are skipped; AddDisplay also drops empty values
                // and keeps the first field for a repeated display name.
                if (xmlItem.Attributes["field"] != null && xmlItem.Attributes["displayname"] != null)
                {
                    AddDisplay(xmlItem.Attributes["displayname"].InnerText, xmlItem.Attributes["field"].InnerText);
                }
            }
        }

        /// <summary>
        /// 读取 XML 中的 下拉菜单内容
        /// </summary>
        private static void ReadDic()
        {
            // g_strDic is rebuilt from scratch on each run and becomes the body of one
            // single-quoted JavaScript string written by InitClientParms.
            g_strDic = string.Empty;

            XmlDocument xmlTemplet = new XmlDocument();
            xmlTemplet.XmlResolver = null;
            xmlTemplet.Load(g_strXml);
            // Each item element under dic is one menu, and its child elements are that menu's
            // entries.
            XmlNodeList xmlArrItems = xmlTemplet.SelectNodes("yide/dic/item");
            foreach (XmlNode xmlItem in xmlArrItems)
            {
                if (xmlItem.Attributes["name"] != null)
                {
                    // Backslashes are doubled before quotes are escaped; in the other order the
                    // backslash added in front of a quote would itself be doubled, and the quote
                    // would then end the JavaScript literal.
                    string strMenu = xmlItem.Attributes["name"].InnerText.Replace("\\", "\\\\").Replace("'", "\\'");
                    string strMenuItem = string.Empty;
                    // Every child node is read as an entry; children without a name attribute add
                    // nothing to the menu.
                    foreach (XmlNode chitem in xmlItem.ChildNodes)
                    {
                        string strName = string.Empty;
                        string strID = string.Empty;
                        if (chitem.Attributes["name"] != null)
                        {
                            strName = chitem.Attributes["name"].InnerText.Replace("\\", "\\\\").Replace("'", "\\'");
                            // An entry without an id gets the id 0.
                            if (chitem.Attributes["id"] == null)
                                strID = "0";
                            else
                                strID = chitem.Attributes["id"].InnerText.Replace("\\", "\\\\").Replace("'", "\\'");
                            // The C# text holds a backslash followed by n or b, which the
                            // browser's JavaScript parser turns into a newline and a backspace
                            // character. For a menu named A with entries (1, x) and (2, y), the
                            // text becomes A\n1\bx\n2\by.
                            strMenuItem += String.Format("\\n{0}\\b{1}", strID, strName);
                        }
                    }

                    // A menu with no named entries contributes an empty string rather than its
                    // name.
                    if (strMenuItem.Length > 0)
                        strMenuItem = strMenu + strMenuItem;

                    // Menus are separated by \f, which the browser reads as a form feed. An empty
                    // menu still adds a separator when text precedes it, leaving two separators in
                    // a row; when nothing precedes it, g_strDic stays empty and the next menu gets
                    // no separator.
                    if (g_strDic.Length > 0)
                        g_strDic += "\\f";
                    g_strDic += strMenuItem;
                }
            }
        }


        /// <summary>
        /// 取得文件清单
        /// </summary>
        private static string[] GetFiles(string strDir, bool bSearchSubDir)
        {
            // Recurses depth first: files from every subdirectory are collected before the files
            // of strDir itself.
            System.Collections.ArrayList rsts = new System.Collections.ArrayList();
            if (bSearchSubDir)
            {
                string[] strDirs = Directory.GetDirectories(strDir);
                foreach (String strSubDir in strDirs)
                {
                    DirectoryInfo subDirInfo = new DirectoryInfo(strSubDir);
                    // Names are compared ignoring case, so a folder named .SVN is skipped as well.
                    if (String.Compare(subDirInfo.Name, ".", true) == 0
                        || String.Compare(subDirInfo.Name, "..", true) == 0
                        || String.Compare(subDirInfo.Name, ".svn", true) == 0)
                    {
                        continue;
                    }
                    String[] subFiles = GetFiles(strSubDir, bSearchSubDir);
                    if (subFiles.Length > 0)
                    {
                        rsts.AddRange(subFiles);
                    }
                }
            }

            String[] strFiles = Directory.GetFiles(strDir);
            foreach (String strFile in strFiles)
            {
                FileInfo fileInfo = new FileInfo(strFile);
                String strName = fileInfo.Name;

                // Thumbs.db and _desktop.ini, in any letter case, are neither copied nor parsed.
                if (String.Compare(strName, "Thumbs.db", true) == 0
                    || String.Compare(strName, "_desktop.ini", true) == 0)
                {
                    continue;
                }

                rsts.Add(strFile);
            }
            return (String[])rsts.ToArray(typeof(string));
        }


        /// <summary>
        /// 转化目标文件名
        /// </summary>
        private static String GetDstFile(string strSrcFile, string strSrcDir, string strDstDir)
        {
            // Cuts the source root plus one separator off the front, so strSrcDir must be a prefix
            // of strSrcFile and have no trailing separator. Example: root C:\t, file
            // C:\t\sub\a.htm and destination D:\o give sub\a.htm and then D:\o\sub\a.htm.
            return Path.Combine(strDstDir, strSrcFile.Substring(strSrcDir.Length + 1));
        }


        /// <summary>
        /// 不需要处理Html的目录名
        /// </summary>
        private static bool IsIgnoreDir(string strDir)
        {
            // Both sides are lowercased so the match ignores case. IndexOf tests containment, so
            // any directory whose path contains root\js, root\images or root\css is ignored, which
            // covers their subfolders and also any sibling folder whose name starts with those
            // letters.
            string strDirNorm = strDir.ToLower();
            string strSrcDirNorm = g_strSrcDir.ToLower();

            if (strDirNorm.IndexOf(Path.Combine(strSrcDirNorm, "js")) >= 0)
                return true;

            if (strDirNorm.IndexOf(Path.Combine(strSrcDirNorm, "images")) >= 0)
                return true;

            if (strDirNorm.IndexOf(Path.Combine(strSrcDirNorm, "css")) >= 0)
                return true;

            return false;
        }


        /// <summary>
        /// 判断文件是否为Html文件
        /// </summary>
        private static bool IsHtmlFile(string strFile)
        {
            // Only .htm and .html, in any case, are parsed; FileInfo.Extension includes the
            // leading dot.
            FileInfo fileInfo = new FileInfo(strFile);
            if (String.Compare(fileInfo.Extension, ".htm", true) == 0
                || String.Compare(fileInfo.Extension, ".html", true) == 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 初始化客户端配置
        /// </summary>
        private static void InitClientParms(string strSrcFile)
        {
            // strPreDir is a run of ../ that climbs from the page's folder back to the source
            // root, so the image URL resolves against the root's images folder from a page at any
            // depth.
            string strPreDir = GetUrlPreDir(g_strSrcDir, strSrcFile);

            string strImgDicDrag = strPreDir + "images/drag_dic.gif";

            int intIndex = 0;

            //输出 dispalyfield 中的内容
            g_sbStartJs.Append("//\r\n");
            g_sbStartJs.Append("//输出数据库字段及显示名称\r\n");
            g_sbStartJs.Append("//\r\n");
            // SortedList enumerates in key order, so array indexes follow the sorted display
            // names, not the XML order. intIndex rises only for written entries, keeping the two
            // client arrays dense and parallel. Example: key Name with field t.name writes
            // CFClient.m_ArrDspName[0] = 'Name'; CFClient.m_ArrFldName[0] = 'CFClientt_name';.
            foreach (String key in g_DicDisplay.Keys)
            {
                string strField = string.Empty;
                g_DicDisplay.TryGetValue(key, out strField);

                if (!String.IsNullOrEmpty(key) && !String.IsNullOrEmpty(strField))
                {
                    // Dots become underscores exactly as in GenControlID, so the field names
                    // written here equal the ids of the generated controls.
                    strField = strField.Replace(".", "_");

                    g_sbStartJs.Append(String.Format("{0}.m_ArrDspName[{1}] = '{2}'; {0}.m_ArrFldName[{1}] = '{3}';\r\n", g_strClientCtrlID, intIndex++, key, g_strClientCtrlID + strField));
                }
            }


            //输出客户端变量
            g_sbStartJs.Append("\r\n//\r\n");
            g_sbStartJs.Append("//输出客户端变量\r\n");
            g_sbStartJs.Append("//\r\n");
            // The two mode flags are always written as opposites of g_bEdit.
            g_sbStartJs.Append(String.Format("{0}.m_bEditMode = {1};\r\n", g_strClientCtrlID, (g_bEdit ? "true" : "false")));
            g_sbStartJs.Append(String.Format("{0}.m_bViewMode = {1};\r\n", g_strClientCtrlID, (g_bEdit ? "false" : "true")));
            g_sbStartJs.Append(String.Format("{0}.m_strColorNotbeEmpty = '{1}';\r\n", g_strClientCtrlID, g_strColorNotbeEmpty));
            g_sbStartJs.Append(String.Format("{0}.m_strImgDragDic = '{1}';\r\n", g_strClientCtrlID, strImgDicDrag));
            // The dictionary text is placed inside single quotes; ReadDic escapes the quotes and
            // backslashes of the XML names and ids.
            g_sbStartJs.Append(String.Format("{0}.m_strDic = '{1}';\r\n", g_strClientCtrlID, g_strDic));


            //初始化客户端验证控件
            g_sbStartJs.Append("\r\n\r\n//\r\n");
            g_sbStartJs.Append("//初始化客户端验证控件\r\n");
            g_sbStartJs.Append("//\r\n");
            // InitValidation is the last header call; the binding calls appended later while
            // controls are created come after it in the same ready handler.
            g_sbStartJs.Append(String.Format("{0}.InitValidation();\r\n", g_strClientCtrlID));
        }

        /// <summary>
        /// 在页面的尾部插入自动运行的脚本
        /// </summary>
        private static void InsertStartupScript()
        {
            // Nothing is inserted when no script was collected.
            if (g_sbStartJs.Length <= 0)
                return;

            // The prefix opens a script element, creates the client object named by
            // g_strClientCtrlID and opens a jQuery ready handler; the doubled braces are
            // String.Format escapes for literal braces. Everything collected before this point
            // therefore runs once the DOM is ready.
            g_sbStartJs.Insert(0, String.Format("\r\n<script type='text/javascript'>\r\nvar {0} = new SGCardControl();\r\n$(function()\r\n{{\r\n", g_strClientCtrlID));

            // Closes the ready handler; the functions appended next sit at global scope, outside
            // that handler.
            g_sbStartJs.Append("\r\n})\r\n");

            // In this verbatim string "" stands for one quote, and \f and \b reach the browser
            // unchanged as JavaScript escapes. Page data travels as entries split by form feed,
            // each holding a display name, a backspace and a value: InitData reads that format
            // from ACAD_Txt, and SerialData builds it, returning an empty string until
            // g_bPageLoaded is set 500 ms after InitData. These functions name CFClient directly,
            // so they match the client object only while g_strClientCtrlID keeps that value. The
            // two ValidateFuncCall functions compare numbers with a 0.00001 tolerance and return a
            // message only when the limit is crossed.
            g_sbStartJs.Append(@"
//本函数由  HtmlEngine.cs 输出

//页面加载完毕标记
var g_bPageLoaded = false;

//点击 NetDialog 事件，script触发至Shell
function OnClickNetDialog( strCmd, strTxt )
{
	$('#ACAD_Txt').val( strTxt );
    $('#ACAD_Cmd').val( strCmd );
	$('#ACAD_Btn').click();
}

function OnNetDialog()
{
    var strCmd = $('#ACAD_Cmd').val()
    if( strCmd=='initdata' )
    {
        InitData();
    }
}

function InitData()
{
    var strArr = $('#ACAD_Txt').val().split('\f');
    if( strArr.length<=0 )
        return;

    var i = 0;
    for( i=0; i<strArr.length; i++ )
    {
        var strArrNv = strArr[i].split('\b');
        CFClient.SetValueByDspName(strArrNv[0], strArrNv[1]);
    }

    //checkbox 单项选择
    for( i=0; i<CFClient.m_ArrCheckboxFild.length; i++ )
    {
		var strCheckboxID = 'Checkbox_' + CFClient.m_ArrCheckboxFild[i];
        var strValue = CFClient.GetValueByFldName(CFClient.m_ArrCheckboxFild[i])
		if( 'true'==strValue || 'y'==strValue || 'yes'==strValue || 'ok'==strValue || '是'==strValue  || '1'==strValue )
            $('#' + strCheckboxID).attr('checked', true);
    }


    //Radio 绑定
    for( i=0; i<CFClient.m_ArrRadioName.length; i++ )
    {
        var strRdoValue = CFClient.GetValueByFldName(CFClient.m_ArrRadioFild[i])
        if( strRdoValue.length>0 )
            $('input[name=\'' + CFClient.m_ArrRadioName[i] + '\'][value=\'' + strRdoValue + '\']').attr('checked',true);
    }


    //自定义函数
    if( $.isFunction(window.CustomInitData) )
        CustomInitData();


    //初始化 key up 事件
    for( i=0; i<CFClient.m_ArrOnKeyupFild.length; i++ )
    {
        var strCtrlID = CFClient.m_ArrOnKeyupFild[i];
        var strEval = ""$('#"" + strCtrlID + ""').keyup( function(){ CFClient.OnKeyUp( '"" + strCtrlID + ""' ) })"";       
        eval( strEval );
    }
    
    setTimeout( OnAutoWH, 20 );


    //标记为成功加载
    setTimeout( SetPageLoaded, 500 );
}

function OnAutoWH()
{
    try
    {
        var i = 0;
         for( i=0; i<CFClient.m_ArrOnKeyupFild.length; i++ )
         {
                CFClient.OnKeyUp(CFClient.m_ArrOnKeyupFild[i]);
         }
    }
    catch(err){}
    
}

function SetPageLoaded()
{
    g_bPageLoaded = true;
}

function SerialData()
{
    if( !g_bPageLoaded )
        return '';

    //checkbox 单项选择
    for( i=0; i<CFClient.m_ArrCheckboxFild.length; i++ )
    {
		var strCheckboxID = 'Checkbox_' + CFClient.m_ArrCheckboxFild[i];
        var strValue = '0';
        if( $('#' + strCheckboxID).attr('checked') )
            strValue = '1';

        CFClient.SetValueByFldName(CFClient.m_ArrCheckboxFild[i], strValue);
    }

    //Radio 绑定
    var i = 0;
    for( i=0; i<CFClient.m_ArrRadioName.length; i++ )
    {
        var strRdoValue = $('input[name=\'' + CFClient.m_ArrRadioName[i] + '\']:checked').val();
        CFClient.SetValueByFldName(CFClient.m_ArrRadioFild[i], strRdoValue);
    }

    //自定义函数
    if( $.isFunction(window.CustomSerialData) )
        CustomSerialData();

    var strData = '';
    for( i=0; i<CFClient.m_ArrDspName.length; i++ )
    {
        if( !CFClient.IsControlExist(CFClient.m_ArrFldName[i]) )
            continue;
        
        if( strData.length>0 )
            strData += '\f';

        strData += CFClient.m_ArrDspName[i] + '\b' + CFClient.GetValueByFldName(CFClient.m_ArrFldName[i]);
    }
    
    return strData;
}


function CheckData()
{
    return CFClient.Validation();
}

function OnNavigate( strUrl )
{
    OnClickNetDialog( 'OnNavigate', strUrl );
}


//小于等于
function ValidateFuncCall_eLessThan(field, rules, i, options)
{
    var strDspName = rules[i+2];
    var strValueA = CFClient.GetValueByDspName( strDspName );
    var strValueB = CFClient.GetValueByFldName( field.attr('id') );
    if( strValueA.length<=0 || strValueB.length<=0)
        return;

    var fA = parseFloat(strValueA);
    var fB = parseFloat(strValueB);
    if( fB>fA+0.00001 )
        return '不能大于 ' + strDspName + ': ' + fA.toFixed(2);
    
    return;
}

//大于等于
function ValidateFuncCall_eMoreThan(field, rules, i, options)
{
    var strDspName = rules[i+2];
    var strValueA = CFClient.GetValueByDspName( strDspName );
    var strValueB = CFClient.GetValueByFldName( field.attr('id') );
    if( strValueA.length<=0 || strValueB.length<=0)
        return;

    var fA = parseFloat(strValueA);
    var fB = parseFloat(strValueB);
    if( fB<fA-0.00001 )
        return '不能小于 ' + strDspName + ': ' + fA.toFixed(2);
    
    return;
}


");

            // Closes the script element opened by the prefix.
            g_sbStartJs.Append("</script>\r\n");



            //写入htmll中
            int intPos = g_strHtmlString.LastIndexOf("</html>");
            // LastIndexOf is case-sensitive; when no lowercase </html> is found, or it sits at
            // position 0, the script is dropped and the page is written without it.
            if (intPos > 0)
            {
                g_strHtmlString = g_strHtmlString.Insert(intPos, g_sbStartJs.ToString());
            }
        }

        /// <summary>
        /// 在表单中添加辅助对象
        /// </summary>
        private static void InsertEventElement()
        {
            // These elements carry the command and text used by OnClickNetDialog, OnNetDialog and
            // InitData in the startup script; the button is invisible but can still be clicked
            // from script.
            string strHtml = @"
     <input id=""ACAD_Txt"" type=""hidden"" style=""width: 48px""/>
     <input id=""ACAD_Cmd"" type=""hidden"" style=""width: 48px""/>
     <input id=""ACAD_Btn"" type=""button"" value=""ACAD_Btn"" style=""visibility: hidden"" />
     <span  id=""ACAD_Ruler"" style=""visibility: hidden; white-space: nowrap; font-size: 24px;""></span> 
";

            int intPos = g_strHtmlString.LastIndexOf("</form>");
            // The elements go before the last </form> only; a page without a lowercase </form>
            // gets no helper elements, and the script's lookups of them then find nothing.
            if (intPos > 0)
            {
                g_strHtmlString = g_strHtmlString.Insert(intPos, strHtml);
            }
        }


        /// <summary>
        /// 从 STRROOT 到 STRSRCDIR 的相对路径
        /// </summary>
        private static string GetUrlPreDir(string strRoot, string strFile)
        {
            // The root is compared with the file path, not with its folder. For a file directly in
            // the root, the folder has the same segment count as the root, so the count check
            // below returns the empty string.
            string strSrcDir = Path.GetDirectoryName(strFile);
            if (String.Compare(strRoot, strFile, true) == 0)
            {
                return string.Empty;
            }

            // Paths are split only on backslashes, so the count assumes Windows-style separators.
            // Example: root C:\t and file C:\t\a\b\x.htm give folder C:\t\a\b with 4 segments
            // against 2, so intDirs is 2 and the result is ../../.
            string[] strArrDirs = strRoot.Split(new char[] { '\\' });
            string[] strArrSrcDir = strSrcDir.Split(new char[] { '\\' });
            int intDirs = strArrSrcDir.Length - strArrDirs.Length;
            if (intDirs <= 0)
            {
                return string.Empty;
            }

            string strPreDir = String.Empty;
            for (int i = 0; i < intDirs; i++)
            {
                strPreDir += "../";
            }
            return strPreDir;
        }

        /// <summary>
        /// 取得文件编码格式
        /// </summary>
        private static Encoding GetFileEncodeType(string filename)
        {
            // Only two bytes are read, and closing the reader closes the stream before
            // IsUtf8WithoutBom opens the file again. The returned encoding is used both to read
            // the template and to write the output; Encoding.UTF8 writes a byte-order mark, so a
            // UTF-8 source without one comes out with one.
            FileStream fs = new FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            System.IO.BinaryReader r = new System.IO.BinaryReader(fs);
            byte[] arrHead = r.ReadBytes(2);
            r.Close();

            // Empty and one-byte files are treated as GB2312 without further checks.
            if (arrHead.Length < 2)
            {
                return Encoding.GetEncoding("GB2312");
            }

            // The first two bytes are inspected. A first byte of at least 0xEF either matches
            // one of the byte-order marks below or falls back to the system default code page.
            // Anything else is read as UTF-8 when the whole file is UTF-8 (an editor's default
            // without a byte-order mark), else as GB2312.
            if (arrHead[0] >= 0xEF)
            {
                // Only the first two bytes of the three-byte UTF-8 mark are compared.
                if (arrHead[0] == 0xEF && arrHead[1] == 0xBB)
                {
                    return Encoding.UTF8;
                }
                if (arrHead[0] == 0xFE && arrHead[1] == 0xFF)
                {
                    return Encoding.BigEndianUnicode;
                }
                if (arrHead[0] == 0xFF && arrHead[1] == 0xFE)
                {
                    return Encoding.Unicode;
                }
                return Encoding.Default;
            }

            return IsUtf8WithoutBom(filename) ? Encoding.UTF8 : Encoding.GetEncoding("GB2312");
        }

        /// <summary>
        /// True when the file holds text beyond ASCII and all of it is valid UTF-8. GB2312 Chinese
        /// text is not valid UTF-8; a plain ASCII file keeps GB2312.
        /// </summary>
        internal static bool IsUtf8WithoutBom(string filename)
        {
            byte[] bytes = File.ReadAllBytes(filename);
            try
            {
                // throwOnInvalidBytes makes any malformed sequence throw instead of decoding to a
                // replacement character, so reaching the next line means every byte fits UTF-8;
                // the decoded string itself is discarded.
                new UTF8Encoding(false, true).GetString(bytes);
            }
            catch (DecoderFallbackException)
            {
                return false;
            }
            return Array.Exists(bytes, b => b >= 0x80);
        }



        //清除 键值对
        private static void ClearKeyValue()
        {
            // Called from ReadDisplay at the start of each run, so both maps describe only the
            // current XML.
            g_DicText.Clear();
            g_DicDisplay.Clear();
        }


        //增加 显示值
        private static void AddDisplay(string strDisplay, string strField)
        {
            // Pairs with an empty side are dropped. For a repeated display name the first field
            // wins, and the ContainsKey test keeps SortedList.Add from throwing on the duplicate
            // key.
            if (String.IsNullOrEmpty(strDisplay) || String.IsNullOrEmpty(strField))
            {
                return;
            }

            if (!g_DicDisplay.ContainsKey(strDisplay))
            {
                g_DicDisplay.Add(strDisplay, strField);
            }
        }

        //增加 显示值
        private static void AddDisplay(string[] strArrDisplay, string[] strArrField)
        {
            // Adds pairs by position, and only when both arrays are non-empty and equally long;
            // otherwise nothing is added.
            if (strArrDisplay.Length <= 0) { return; }
            if (strArrField.Length <= 0) { return; }
            if (strArrField.Length != strArrDisplay.Length) { return; }

            for (int i = 0; i < strArrDisplay.Length; i++)
            {
                AddDisplay(strArrDisplay[i], strArrField[i]);
            }
        }

        //增加 值
        private static void AddText(string strName, string strValue)
        {
            // Empty names are ignored and the first value for a name is kept; CreateHtmlControl
            // uses an entry here as the initial value of the control with that display name.
            if (String.IsNullOrEmpty(strName)) { return; }

            if (!g_DicText.ContainsKey(strName))
            {
                g_DicText.Add(strName, strValue);
            }
        }

        //取得正则表达式的值
        private static string[] GetMathString(string strSrc, string strKey)
        {
            // Returns the text of each whole match in order. The named group key in the callers'
            // patterns is not read, so callers strip the brackets themselves; Regex.Matches
            // resumes after each match, so overlapping occurrences aren't returned.
            Regex rgx = new Regex(strKey);
            MatchCollection mc = rgx.Matches(strSrc);
            ArrayList arrlist = new ArrayList(mc.Count);
            foreach (Match m in mc)
            {
                arrlist.Add(m.Value);
            }
            return (string[])arrlist.ToArray(typeof(string));
        }

        //取得模板清单
        private static string[] GetMovement(string strHtml)
        {
            // Matches { and any one character, then everything that isn't { up to the last ]]
            // before the next {, so a placeholder with several rule blocks, such as
            // {Name}[[a]][[b]], is a single match.
            string[] strTwoParts = GetMathString(strHtml, @"{(?<key>.[^\{]+)\]\]");
            foreach (string strMov in strTwoParts)
            {
                // These are removed from the local copy only, so the single-brace scan below
                // doesn't find the {Name} part of a two-part placeholder again; g_strHtmlString is
                // unchanged.
                strHtml = strHtml.Replace(strMov, "");
            }

            // Matches { plus at least two characters up to the first }, so a one-character name
            // such as {a} is not found, while CSS or script blocks in braces are found and later
            // skipped by the display-name check in Decode.
            string[] strSingleLines = GetMathString(strHtml, @"{(?<key>.[^\}]+)}");
            // Single-brace placeholders come first in the result, then the two-part ones.
            ArrayList arrlist = new ArrayList(strSingleLines.Length + strTwoParts.Length);
            foreach (string strMov in strSingleLines)
            {
                arrlist.Add(strMov);
            }

            foreach (string strMov in strTwoParts)
            {
                arrlist.Add(strMov);
            }
            return (string[])arrlist.ToArray(typeof(string));
        }


        //取得模板左侧
        private static string GetMovementLeft(string strMovement)
        {
            string strLeft = string.Empty;
            // Putting a newline between adjacent rule blocks stops the greedy .*, which can't
            // cross a newline, at the end of the first block, so a } inside a later block can't
            // stretch the match. Example: {Name}[[样式:只读]][[验证:非空]] yields {Name}, then Name once
            // the braces are removed.
            string[] strArrLeftAndRight = GetMathString(strMovement.Replace("]][[", "]]\r\n[["), @"{(?<key>.*)}");
            if (strArrLeftAndRight.Length > 0)
            {
                strLeft = strArrLeftAndRight[0];
                // Every brace is removed, including any inside the name.
                strLeft = strLeft.Replace("{", "").Replace("}", "");
            }
            return strLeft;
        }


        //取得模板右侧
        private static string[] GetMovementRight(string strMovement)
        {
            // The lazy .*? ends each block at its first ]], and all square brackets are then
            // stripped: [[验证:实数:0~100]] becomes 验证:实数:0~100. A single-brace placeholder yields an
            // empty array.
            string[] strRights = GetMathString(strMovement, @"\[\[(?<key>.*?)\]\]");
            for (int i = 0; i < strRights.Length; i++)
                strRights[i] = strRights[i].Replace("[", "").Replace("]", "");
            return strRights;
        }



        #region 生成控件属性


        //根据显示名 生成控件ID
        private static string GenControlID(string strLeft)
        {
            // Prefixes the field mapped to the display name with g_strClientCtrlID and turns dots
            // into underscores, so CFClient plus t.price gives CFClientt_price; the indexer throws
            // KeyNotFoundException for a name that isn't in g_DicDisplay.
            return g_strClientCtrlID + g_DicDisplay[strLeft].Replace(".", "_");
        }

        //检查是否布尔值
        private static bool IsBoolean(string[] strArrRight)
        {
            foreach (string strRight in strArrRight)
            {
                // Only this exact rule text marks a yes/no field; a rule with other or extra parts
                // does not count.
                if (String.Compare(strRight, "固定字典:是,否") == 0)
                    return true;
            }
            return false;
        }

        //检查是否多行
        private static bool IsMutiLine(string[] strArrRight)
        {
            foreach (string strRight in strArrRight)
            {
                // The rule text must equal 样式:多行 exactly, so a rule with further parts after
                // another colon doesn't count.
                if (String.Compare(strRight, "样式:多行") == 0)
                    return true;
            }
            return false;
        }
        //检查是否多行 层样式
        private static bool IsDIVMutiLine(string[] strArrRight)
        {
            foreach (string strRight in strArrRight)
            {
                // Consulted only when 样式:多行 is absent, since CreateHtmlControl tests the textarea
                // case first.
                if (String.Compare(strRight, "样式:层多行") == 0)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 检查层多行宽度
        /// </summary>
        private static string GetDIVMutiLineWidth(string[] strArrRight)
        {
            foreach (string strRight in strArrRight)
            {
                // Because index 1 is taken, the width rule has to be written without a leading
                // category, as 层多行宽度:width; any text after a second colon is dropped.
                if (strRight.Contains("层多行宽度"))
                {
                    string[] arr = strRight.Split(':');
                    // This returns whatever follows the first ':' unchanged, for example
                    // "层多行宽度:300px" gives "300px". If there is no ':' the index is out of range.
                    // When no width rule is given, "500px" is returned.
                    return arr[1];

                }
            }
            return "500px";
        }


        //检查是否弱验证
        private static bool IsWeakValidation(string[] strArrRight)
        {
            foreach (string strRight in strArrRight)
            {
                // IndexOf equal to 0 is a prefix test, so any 弱验证 rule, whatever check it names,
                // marks the control.
                if (strRight.IndexOf("弱验证:") == 0)
                    return true;
            }
            return false;
        }

        //检查是否 非空验证
        private static bool IsCannotBeEmpty(string[] strArrRight)
        {
            foreach (string strRight in strArrRight)
            {
                // A prefix test, so ranged forms such as 验证:非空:1~20 also count as non-empty.
                if (strRight.IndexOf("验证:非空") == 0 || strRight.IndexOf("弱验证:非空") == 0)
                    return true;
            }
            return false;
        }

        //检查是否 只读
        private static bool IsReadOnly(string[] strArrRight)
        {
            foreach (string strRight in strArrRight)
            {
                // Exact match; used only to pick the background colour in CreateHtmlControl.
                if (String.Compare(strRight, "样式:只读") == 0)
                    return true;
            }
            return false;
        }


        //检查是否 自动宽度
        private static bool IsAutoWidth(string[] strArrRight)
        {
            foreach (string strRight in strArrRight)
            {
                if (String.Compare(strRight, "样式:自动宽度") == 0)
                    return true;
            }
            return false;
        }

        //检查是否 自动高度
        private static bool IsAutoHeight(string[] strArrRight)
        {
            foreach (string strRight in strArrRight)
            {
                if (String.Compare(strRight, "样式:自动高度") == 0)
                    return true;
            }
            return false;
        }


        #endregion



        #region 输出JS代码

        //选择人员
        private static void SetHtmlControl_SelectUser(string strControlID)
        {
            // Each SetHtmlControl_ helper appends one call on the client object to g_sbStartJs.
            // Quoted arguments are placed between single quotes as given, so they must not contain
            // a single quote or a backslash.
            g_sbStartJs.Append(string.Format("{0}.BindSelectUser('{1}');\r\n", g_strClientCtrlID, strControlID));
        }

        //绑定选择日期控件
        private static void SetHtmlControl_SelectDate(string strControlID, string strFmt)
        {
            g_sbStartJs.Append(string.Format("{0}.BindSelectDate('{1}', '{2}');\r\n", g_strClientCtrlID, strControlID, strFmt));
        }

        //定义日期控件关联的ID
        private static void SetHtmlControl_RelationID(string strControlID, String RelationID)
        {
            g_sbStartJs.Append(string.Format("{0}.SetRelationID('{1}', '{2}');\r\n", g_strClientCtrlID, strControlID, RelationID));
        }


        //定义 filter
        private static void SetHtmlControl_FilterDefine(string strControlID, string strFilterName, string strFilterValue)
        {
            g_sbStartJs.Append(string.Format("{0}.SetFilterDefine('{1}', '{2}', '{3}');\r\n", g_strClientCtrlID, strControlID, strFilterName, strFilterValue));
        }

        //定义回调函数（在下拉菜单选择后，执行的函数， 入参 是触发控件ID和选择的ID）
        private static void SetHtmlControl_Callback(string strControlID, string strCallback, string strField)
        {
            // The callback name and field go in as single-quoted strings; a missing field is
            // passed as ''.
            g_sbStartJs.Append(string.Format("{0}.SetCallback('{1}', '{2}', '{3}');\r\n", g_strClientCtrlID, strControlID, strCallback, strField));
        }

        //定义数量
        private static void SetHtmlControl_MaxMin(string strControlID, String MaxMin)
        {
            g_sbStartJs.Append(string.Format("{0}.SetMaxMin('{1}', '{2}');\r\n", g_strClientCtrlID, strControlID, MaxMin));
        }

        //绑定弹出选择 XML字典（多选）
        private static void SetHtmlControl_PopDic(string strControlID, string strDicName)
        {
            g_sbStartJs.Append(string.Format("{0}.BindPopDic('{1}', '{2}');\r\n", g_strClientCtrlID, strControlID, strDicName));
        }

        //绑定下拉选择XML字典（单选）
        private static void SetHtmlControl_DragDic(string strControlID, string strDicName)
        {
            g_sbStartJs.Append(string.Format("{0}.BindDragDic('{1}', '{2}');\r\n", g_strClientCtrlID, strControlID, strDicName));
        }

        //绑定 固定选择 XML字典（单选）
        private static void SetHtmlControl_FixDic(string strControlID, string strDicName)
        {
            g_sbStartJs.Append(string.Format("{0}.BindFixDic('{1}', '{2}');\r\n", g_strClientCtrlID, strControlID, strDicName));
        }


        //绑定单项勾选 Checkbox
        private static void SetHtmlControl_SingleCheckBox(string strControlID, string strCheckboxName)
        {
            g_sbStartJs.Append(string.Format("{0}.BindSingleCheckBox('{1}', '{2}');\r\n", g_strClientCtrlID, strControlID, strCheckboxName));
        }

        //绑定 Radio
        private static void SetHtmlControl_BindRadio(string strControlID, string strRdoName)
        {
            g_sbStartJs.Append(string.Format("{0}.BindRadio('{1}', '{2}');\r\n", g_strClientCtrlID, strControlID, strRdoName));
        }

        //定义分组值
        private static void SetHtmlControl_Group(string strControlID, string strDicName)
        {
            g_sbStartJs.Append(string.Format("{0}.SetGroup('{1}', '{2}');\r\n", g_strClientCtrlID, strControlID, strDicName));
        }

        //定义关联
        private static void SetHtmlControl_Limit(string strControlID, string strLimitName)
        {
            g_sbStartJs.Append(string.Format("{0}.SetLimit('{1}', '{2}');\r\n", g_strClientCtrlID, strControlID, strLimitName));
        }


        //设置控件为只读
        private static void SetHtmlControl_ReadOnly(string strControlID)
        {
            g_sbStartJs.Append(string.Format("{0}.SetControlReadOnly('{1}');\r\n", g_strClientCtrlID, strControlID));
        }
        //设置不能显示控件
        private static void SetHtmlControl_UnDisplay(string strControlID)
        {
            g_sbStartJs.Append(string.Format("{0}.SetControlUnDisplay('{1}');\r\n", g_strClientCtrlID, strControlID));
        }
        //设置控件宽度 转化为 级别数量
        private static void SetHtmlControl_Length(string strControlID, string strLength)
        {
            // The value goes into the call unquoted, so it must be valid JavaScript such as a
            // number: 样式:长度:20 on control CFClientx appends CFClient.SetControlLength('CFClientx',
            // 20);. The height and auto-size helpers below work the same way.
            g_sbStartJs.Append(string.Format("{0}.SetControlLength('{1}', {2});\r\n", g_strClientCtrlID, strControlID, strLength));
        }
        //设置控件高度
        private static void SetHtmlControl_Height(string strControlID, string strHeight)
        {
            g_sbStartJs.Append(string.Format("{0}.SetControlHeight('{1}', {2});\r\n", g_strClientCtrlID, strControlID, strHeight));
        }

        //设置控件为自动宽度
        private static void SetHtmlControl_AutoWidth(string strControlID, string strWidth)
        {
            g_sbStartJs.Append(string.Format("{0}.SetControlAutoWidth('{1}', {2});\r\n", g_strClientCtrlID, strControlID, strWidth));
        }

        //设置控件为自动高度
        private static void SetHtmlControl_AutoHeight(string strControlID, string strHeight)
        {
            g_sbStartJs.Append(string.Format("{0}.SetControlAutoHeight('{1}', {2});\r\n", g_strClientCtrlID, strControlID, strHeight));
        }


        //设置ID分隔符
        private static void SetHtmlControl_IDSepartor(string strControlID, string strSepartor)
        {
            g_sbStartJs.Append(string.Format("{0}.SetControlIDSepartor('{1}', '{2}');\r\n", g_strClientCtrlID, strControlID, strSepartor));
        }
        //设置名称分隔符
        private static void SetHtmlControl_NameSepartor(string strControlID, string strSepartor)
        {
            g_sbStartJs.Append(string.Format("{0}.SetControlNameSepartor('{1}', '{2}');\r\n", g_strClientCtrlID, strControlID, strSepartor));
        }


        //设置样式
        private static void SetHtmlControl_Css(string strControlID, string strCssName, string strCssValue)
        {
            g_sbStartJs.Append(string.Format("{0}.SetControlCss('{1}', '{2}', '{3}');\r\n", g_strClientCtrlID, strControlID, strCssName, strCssValue));
        }

        //设置属性
        private static void SetHtmlControl_Attr(string strControlID, string strAttr, string strValue)
        {
            g_sbStartJs.Append(string.Format("{0}.SetControlAttr('{1}', '{2}', '{3}');\r\n", g_strClientCtrlID, strControlID, strAttr, strValue));
        }

        #endregion



        #region 生成验证字符串
        /// <summary>
        /// 取得验证属性 返回jQuery支持的验证尾号, 参照，http://www.smartwebby.com/jQuery/jquery-plugins-validationEngine-html-form-validator.asp
        /// </summary>
        private static string GetHtmlControl_Validation(string[] strArrRight)
        {
            // Returns an empty string when no rule produces a check, so the caller can leave out
            // the class attribute.
            if (strArrRight.Length <= 0)
            {
                return string.Empty;
            }

            string strValidation = string.Empty;
            foreach (string strRight in strArrRight)
            {
                // Splitting on ':' gives category, check and an optional argument; text after a
                // third colon is ignored, and rules with no colon are skipped.
                string[] strArray = strRight.Split(new char[] { ':' });
                if (strArray.Length < 2)
                {
                    continue;
                }

                // Only 验证 and 弱验证 rules contribute here, and both produce the same checks; the
                // weak flag is set separately through IsWeakValidation.
                switch (strArray[0])
                {
                    case "弱验证":
                    case "验证":
                        //必填项
                        switch (strArray[1])
                        {
                            case "非空":
                                // Example: 验证:非空:1~20 gives required,minSize[1],maxSize[20],. An
                                // argument without ~ hits continue, which moves on to the next
                                // rule, so not even required is added for it.
                                if (strArray.Length >= 3)
                                {
                                    string[] strArrNumbers = strArray[2].Split(new char[] { '~' });
                                    if (strArrNumbers.Length < 2)
                                    {
                                        continue;
                                    }

                                    strValidation += String.Format("required,minSize[{0}],maxSize[{1}],", strArrNumbers[0], strArrNumbers[1]);
                                }
                                else
                                {
                                    strValidation += "required,";
                                }

                                break;



                            case "电子邮件":
                                strValidation += "custom[email],";
                                break;

                            case "仅数字":
                                strValidation += "custom[onlyNumber],";
                                break;

                            case "仅字母":
                                strValidation += "custom[onlyLetter],";
                                break;

                            case "字母数字":
                                strValidation += "custom[noSpecialCaracters],";
                                break;


                            case "整数":
                                //整数验证规则
                                //int = /^([1-9]\d*)|(-[1-9]\d*)|0$/
                                if (strArray.Length >= 3)
                                {
                                    // Example: 验证:整数:0~100 gives custom[integer],min[0],max[100],.
                                    // A bound that isn't a number, such as a display name X,
                                    // becomes funcCall[ValidateFuncCall_eMoreThan,X] or
                                    // funcCall[ValidateFuncCall_eLessThan,X], whose script looks
                                    // up X's current value through GetValueByDspName.
                                    string[] strArrNumbers = strArray[2].Split(new char[] { '~' });
                                    if (strArrNumbers.Length < 2)
                                    {
                                        continue;
                                    }

                                    string strMin = String.Format("min[{0}],", strArrNumbers[0]);
                                    string strMax = String.Format("max[{0}],", strArrNumbers[1]);

                                    if (!IsValidate_double(strArrNumbers[0]))
                                    {
                                        strMin = String.Format("funcCall[ValidateFuncCall_eMoreThan,{0}],", strArrNumbers[0]);
                                    }
                                    if (!IsValidate_double(strArrNumbers[1]))
                                    {
                                        strMax = String.Format("funcCall[ValidateFuncCall_eLessThan,{0}],", strArrNumbers[1]);
                                    }

                                    // The min and max strings already end with a comma.
                                    strValidation += String.Format("custom[integer],{0}{1}", strMin, strMax);
                                }
                                else
                                {
                                    strValidation += "custom[integer],";
                                }
                                break;

                            case "实数":
                                //double 验证规则
                                //double=/^(-?\d+)(\.\d+)?$/
                                if (strArray.Length >= 3)
                                {
                                    // Same bound handling as 整数 but with custom[number];
                                    // IsValidate_double accepts integers and decimals, so 0.5~9.5
                                    // gives min[0.5],max[9.5].
                                    string[] strArrNumbers = strArray[2].Split(new char[] { '~' });
                                    if (strArrNumbers.Length < 2)
                                    {
                                        continue;
                                    }

                                    string strMin = String.Format("min[{0}],", strArrNumbers[0]);
                                    string strMax = String.Format("max[{0}],", strArrNumbers[1]);

                                    if (!IsValidate_double(strArrNumbers[0]))
                                    {
                                        strMin = String.Format("funcCall[ValidateFuncCall_eMoreThan,{0}],", strArrNumbers[0]);
                                    }
                                    if (!IsValidate_double(strArrNumbers[1]))
                                    {
                                        strMax = String.Format("funcCall[ValidateFuncCall_eLessThan,{0}],", strArrNumbers[1]);
                                    }

                                    strValidation += String.Format("custom[number],{0}{1}", strMin, strMax);
                                }
                                else
                                {
                                    strValidation += "custom[number],";
                                }
                                break;


                            case "字数":
                                //最大不超过X
                                if (strArray.Length < 3)
                                {
                                    continue;
                                }

                                //通过范围格式化
                                string[] strArrSrcLevel = strArray[2].Split(new char[] { '~' });
                                if (strArrSrcLevel.Length < 2)
                                {
                                    //仅仅指定了最大长度

                                    if (strArrSrcLevel.Length < 1)
                                    {
                                        continue;
                                    }

                                    strValidation += String.Format("maxSize[{0}],", strArray[2]);
                                    continue;
                                }

                                //精确范围
                                strValidation += String.Format("minSize[{0}],maxSize[{1}],", strArrSrcLevel[0], strArrSrcLevel[1]);
                                break;

                            case "自定义":
                                if (strArray.Length >= 3)
                                {
                                    // The argument is placed inside custom[] unchanged, so
                                    // 验证:自定义:phone gives custom[phone].
                                    strValidation += String.Format("custom[{0}],", strArray[2]);
                                }
                                break;

                            default:
                                break;
                        }
                        break;

                    default:
                        break;
                }
            }

            if (!String.IsNullOrEmpty(strValidation))
            {
                // Drops the trailing comma and wraps the list, so required,custom[email], becomes
                // validate[required,custom[email]].
                strValidation = String.Format("validate[{0}]", strValidation.Substring(0, strValidation.Length - 1));
            }

            return strValidation;
        }
        #endregion




        //设置客户端要执行的脚本
        private static void SetHtmlControlStyle(string strControlID, string strLeft, string[] strArrRight)
        {
            // Calls are appended in the order the rules appear in the placeholder, after the
            // colour and attribute calls that CreateHtmlControl has already added.
            if (strArrRight.Length <= 0) { return; }

            string strValidation = string.Empty;

            foreach (string strRight in strArrRight)
            {
                string[] strArray = strRight.Split(new char[] { ':' });
                if (strArray.Length < 2)
                {
                    continue;
                }

                switch (strArray[0])
                {
                    case "数据字典":
                        switch (strArray[1])
                        {
                            case "人员选择":
                                SetHtmlControl_SelectUser(strControlID);
                                break;

                            case "日期":
                                // The format is only the text between the second and any third
                                // colon, so a format containing a colon can't be passed this way;
                                // the fixed variants below cover the time formats.
                                if (strArray.Length >= 3)
                                {
                                    SetHtmlControl_SelectDate(strControlID, strArray[2]);
                                }
                                else
                                {
                                    //默认年月日
                                    SetHtmlControl_SelectDate(strControlID, "");
                                }
                                break;


                            case "全日期":
                                SetHtmlControl_SelectDate(strControlID, "yyyy-MM-dd HH:mm:ss");
                                break;

                            case "日期时分":
                                SetHtmlControl_SelectDate(strControlID, "yyyy-MM-dd HH:mm:00");
                                break;

                            case "日期小时":
                                SetHtmlControl_SelectDate(strControlID, "yyyy-MM-dd HH:00:00");
                                break;

                            case "中文日期":
                                SetHtmlControl_SelectDate(strControlID, "yyyy 年 MM 月 dd 日");
                                break;

                            // Any other 数据字典 value is taken as a dictionary name and bound as a
                            // multi-select pop-up.
                            default:
                                //设置为Pop下拉菜单
                                SetHtmlControl_PopDic(strControlID, strArray[1]);
                                break;
                        }
                        break;

                    case "过滤":
                        // continue skips this rule and moves on to the next one.
                        if (strArray.Length < 3)
                            continue;
                        SetHtmlControl_FilterDefine(strControlID, strArray[1], strArray[2]);
                        break;


                    case "回调":
                        // Without a third part the callback gets an empty field name.
                        if (strArray.Length < 3)
                        {
                            SetHtmlControl_Callback(strControlID, strArray[1], "");
                            break;
                        }
                        SetHtmlControl_Callback(strControlID, strArray[1], strArray[2]);
                        break;

                    case "关联ID":
                        // 关联ID, 数量, 下拉字典, 固定字典, 单项勾选, 绑定单选, 组 and 限制 all pass only the second
                        // part; text after a further colon is dropped.
                        SetHtmlControl_RelationID(strControlID, strArray[1]);
                        break;


                    case "数量":
                        SetHtmlControl_MaxMin(strControlID, strArray[1]);
                        break;


                    case "下拉字典":
                        SetHtmlControl_DragDic(strControlID, strArray[1]);
                        break;

                    case "固定字典":
                        SetHtmlControl_FixDic(strControlID, strArray[1]);
                        break;

                    case "单项勾选":
                        SetHtmlControl_SingleCheckBox(strControlID, strArray[1]);
                        break;

                    case "绑定单选":
                        SetHtmlControl_BindRadio(strControlID, strArray[1]);
                        break;

                    case "组":
                        SetHtmlControl_Group(strControlID, strArray[1]);
                        break;

                    case "限制":
                        SetHtmlControl_Limit(strControlID, strArray[1]);
                        break;

                    case "样式":
                        switch (strArray[1])
                        {
                            // 只读 and 隐藏 add client calls here; the background colour for 只读 comes
                            // separately from IsReadOnly in CreateHtmlControl.
                            case "只读":
                                SetHtmlControl_ReadOnly(strControlID);
                                break;

                            case "隐藏":
                                SetHtmlControl_UnDisplay(strControlID);
                                break;

                            // 长度 and 宽度 both go to SetHtmlControl_Length.
                            case "长度":
                                if (strArray.Length < 3)
                                    continue;
                                SetHtmlControl_Length(strControlID, strArray[2]);
                                break;

                            case "宽度":
                                if (strArray.Length < 3)
                                    continue;
                                SetHtmlControl_Length(strControlID, strArray[2]);
                                break;


                            case "高度":
                                if (strArray.Length < 3)
                                    continue;
                                SetHtmlControl_Height(strControlID, strArray[2]);
                                break;

                            case "ID分隔符":
                                if (strArray.Length < 3)
                                    continue;
                                SetHtmlControl_IDSepartor(strControlID, strArray[2]);
                                break;

                            case "名称分隔符":
                                if (strArray.Length < 3)
                                    continue;
                                SetHtmlControl_NameSepartor(strControlID, strArray[2]);
                                break;

                            case "自动宽度":
                                if (strArray.Length < 3)
                                    continue;
                                SetHtmlControl_AutoWidth(strControlID, strArray[2]);
                                break;

                            case "自动高度":
                                if (strArray.Length < 3)
                                    continue;
                                SetHtmlControl_AutoHeight(strControlID, strArray[2]);
                                break;



                            default:
                                break;
                        }
                        break;

                    default:
                        break;
                }
            }
        }




        /// <summary>
        /// 填充控件（查看模式）
        /// </summary>
        private static void SetHtmlControlStyle_ForView(string strControlID, string strLeft, string[] strArrRight)
        {
            // View mode renders spans, so only sizing and separator calls are emitted; dictionary,
            // callback, filter, validation, read-only and hidden rules add nothing, and the
            // explicit empty cases behave like default.
            if (strArrRight.Length <= 0) { return; }

            string strValidation = string.Empty;

            foreach (string strRight in strArrRight)
            {
                string[] strArray = strRight.Split(new char[] { ':' });
                if (strArray.Length < 2)
                {
                    continue;
                }

                switch (strArray[0])
                {
                    case "数据字典":
                        break;

                    case "回调":
                        break;


                    case "样式":
                        switch (strArray[1])
                        {
                            case "长度":
                                if (strArray.Length < 3)
                                    continue;
                                SetHtmlControl_Length(strControlID, strArray[2]);
                                break;

                            case "宽度":
                                if (strArray.Length < 3)
                                    continue;
                                SetHtmlControl_Length(strControlID, strArray[2]);
                                break;

                            case "高度":
                                if (strArray.Length < 3)
                                    continue;
                                SetHtmlControl_Height(strControlID, strArray[2]);
                                break;


                            case "ID分隔符":
                                if (strArray.Length < 3)
                                    continue;
                                SetHtmlControl_IDSepartor(strControlID, strArray[2]);
                                break;

                            case "名称分隔符":
                                if (strArray.Length < 3)
                                    continue;
                                SetHtmlControl_NameSepartor(strControlID, strArray[2]);
                                break;

                            default:
                                break;
                        }
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 替换Html 模板为控件
        /// </summary>
        private static void CreateHtmlControl(string strMov, string strLeft, string[] strArrRight)
        {
            // Runs once per placeholder: it builds the control id, picks the markup by mode and
            // rules, appends the control's script calls, then swaps the placeholder text for the
            // markup.
            string strControlID = GenControlID(strLeft);

            // The initial value comes from g_DicText for the display name, or is empty, and is
            // inserted into the markup as it is.
            string strValue = g_DicText.ContainsKey(strLeft) ? g_DicText[strLeft] : "";

            string strTxtHtml = string.Empty;

            // For a yes/no field the stored value is shown as 是 when it equals true, ignoring
            // case, and as 否 otherwise, including when it is empty.
            if (IsBoolean(strArrRight))
                strValue = String.Compare("true", strValue, true) == 0 ? "是" : "否";


            // In edit mode a required and read-only control is coloured #EEFFC0, a required one
            // g_strColorNotbeEmpty and a read-only one #EEEEEE; these CSS calls and the
            // weak-validation attribute are appended before the rule calls from
            // SetHtmlControlStyle.
            if (g_bEdit)
            {
                string strValidation = GetHtmlControl_Validation(strArrRight);
                // The validation list becomes a class attribute such as
                // class='validate[required]', which the textarea and the text input take; the
                // editable div gets the class divtextarea instead.
                if (!String.IsNullOrEmpty(strValidation)) { strValidation = string.Format(" class='{0}' ", strValidation); }


                // 样式:多行 is checked before 层多行, so a placeholder carrying both rules becomes a
                // textarea.
                if (IsMutiLine(strArrRight))
                {
                    strTxtHtml = String.Format("<textarea id='{0}' name='{0}'{2}>{1}</textarea>", strControlID, strValue, strValidation);
                }
                else if (IsDIVMutiLine(strArrRight))
                {
                    strTxtHtml = string.Format("<div contenteditable='true'  id='{0}' name='{0}'  class='divtextarea' style='width:{2}' value=''>{1}</div>", strControlID, strValue, GetDIVMutiLineWidth(strArrRight));
                }
                else
                {
                    strTxtHtml = String.Format("<input id='{0}' name='{0}' type='text' value='{1}'{2}/>", strControlID, strValue, strValidation);
                }


                //是否弱验证
                bool bISWeakValidation = IsWeakValidation(strArrRight);
                //取得必须非空属性
                bool bCannotBeEmpty = IsCannotBeEmpty(strArrRight);
                //取得是否只读属性
                bool bReadOnly = IsReadOnly(strArrRight);


                //设置样式
                if (bCannotBeEmpty && bReadOnly != false) { SetHtmlControl_Css(strControlID, "background-color", "#EEFFC0"); }
                else if (bCannotBeEmpty) { SetHtmlControl_Css(strControlID, "background-color", g_strColorNotbeEmpty); }
                else if (bReadOnly) { SetHtmlControl_Css(strControlID, "background-color", "#EEEEEE"); }

                // Sets weakvalidation=true on the element through the client; the validation class
                // is still emitted exactly as for 验证.
                if (bISWeakValidation)
                    SetHtmlControl_Attr(strControlID, "weakvalidation", "true");

                //输出脚本
                SetHtmlControlStyle(strControlID, strLeft, strArrRight);
            }
            else
            {
                // Only 样式:多行 values get their line breaks turned into <br>, so a\r\nb becomes
                // a<br>b; the span carries no validation class.
                if (IsMutiLine(strArrRight))
                {
                    strValue = strValue.Replace("\r", "");
                    strValue = strValue.Replace("\n", "<br>");
                }
                strTxtHtml = String.Format("<span id='{0}'>{1}</span>", strControlID, strValue);

                SetHtmlControlStyle_ForView(strControlID, strLeft, strArrRight);
            }
            // Replace swaps every occurrence of the same placeholder text, so a repeated
            // placeholder is converted on its first pass, and later passes find nothing to replace
            // but still append its script calls again.
            g_strHtmlString = g_strHtmlString.Replace(strMov, strTxtHtml);
        }
        private static bool IsValidate_Integer(string strValue)
        {
            string strTemple = "^([1-9]\\d*)|(-[1-9]\\d*)|0$";
            return Regex.IsMatch(strValue, strTemple);
        }
        /// <summary>
        /// Accepts an optional minus, digits, an optional dot and more digits: 12, -3.5 and 7.
        /// pass, while .5 and the empty string don't. Range parsing uses it to tell a numeric bound
        /// from a display name.
        /// </summary>
        private static bool IsValidate_double(string strValue)
        {
            string strTemple = "^[-]?\\d+[.]?\\d*$";
            return Regex.IsMatch(strValue, strTemple);
        }



        #region 私有成员 变量
        //XML 模板
        private static string g_strXml = string.Empty;

        //Html 源目录
        private static string g_strSrcDir = string.Empty;

        //输出的目录
        private static string g_strDstDir = string.Empty;

        //是否编辑模式
        private static Boolean g_bEdit = false;

        //必须填写的控件默认颜色
        private static String g_strColorNotbeEmpty = "#FFFFC0";

        //客户端来创建的变量ID
        private static String g_strClientCtrlID = "CFClient";



        //html字符串（使用正则后的值）
        private static string g_strHtmlString = "";

        //页面要执行的脚本
        private static System.Text.StringBuilder g_sbStartJs = new System.Text.StringBuilder();


        //要写入字典数据 
        private static string g_strDic = string.Empty;

        //排序的 文本键值
        private static System.Collections.Generic.SortedList<string, string> g_DicText 
            = new System.Collections.Generic.SortedList<string, string>();


        //排序的显示键值
        private static System.Collections.Generic.SortedList<string, string> g_DicDisplay 
            = new System.Collections.Generic.SortedList<string, string>();

        #endregion
    }


}
