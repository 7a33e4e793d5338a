/*
 * Checks form values against validation rules written into an HTML template. The template is read
 * from disk with an encoding chosen from its first bytes. Tags made of a {name} part followed by
 * [[prefix:kind:argument]] rule blocks are cut out with regular expressions, and each tag is split
 * into its name and its list of rules. The public entry points pair caller-supplied names with
 * values and pass over skipped names. Each remaining tag's rules go to a dispatcher that acts only
 * on its own prefix. The validators return either nothing or a message, and the entry point
 * prefixes the joined messages with the tag name.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using System.IO;
using System.Text.RegularExpressions;
//使用方法
//GetHtmlError(strHtmlFile, ArrName, ArrValue);
//strHtmlFile :静态页面路径
//ArrName :名称，数组
//ArrValue:默认值，数组

//<{strAccount}>[[验证:非空]]  用户名，不能为空
//<{strMail}>[[验证:电子邮件]]  email 格式不正确
//<{intFirm}>[[验证:仅数字]]  仅限输入数字

namespace HtmlEngine
{
    /// <summary>
    /// Holds only static members and no fields, so every call reads the template from disk again
    /// and nothing is shared between calls.
    /// </summary>
    public class HtmlErrorCheck
    {
        #region 静态页面错误提示（强验证）

        /// <summary>
        /// 错误提示（强验证）
        /// </summary>
        /// <param name="strHtmlFile"></param>
        /// <param name="ArrName"></param>
        /// <param name="ArrValue"></param>
        /// <returns></returns>
        public static string[] GetHtmlError(string strHtmlFile, System.Collections.ArrayList ArrName, System.Collections.ArrayList ArrValue)
        {

            // Converts both lists to string arrays and runs the strong check with an empty skip
            // list; an element that is not a string makes ToArray throw InvalidCastException.
            return GetHtmlError(strHtmlFile, (string[])ArrName.ToArray(typeof(string)), (string[])ArrValue.ToArray(typeof(string)), new string[] { });

        }

        /// <summary>
        /// 错误提示（强验证）
        /// </summary>
        /// <param name="strHtmlFile"></param>
        /// <param name="strArrName"></param>
        /// <param name="strArrValue"></param>
        /// <returns></returns>
        public static string[] GetHtmlError(string strHtmlFile, string[] strArrName, string[] strArrValue)
        {

            // With an empty skip list, every tag whose name has a supplied value is validated.
            return GetHtmlError(strHtmlFile, strArrName, strArrValue, new string[] { });

        }

        /// <summary>
        /// 错误提示（强验证）
        /// </summary>
        /// <param name="strHtmlFile"></param>
        /// <param name="ArrName"></param>
        /// <param name="ArrValue"></param>
        /// <param name="ArrSkip">略过的元素ID</param>
        /// <returns></returns>
        public static string[] GetHtmlError(string strHtmlFile, System.Collections.ArrayList ArrName, System.Collections.ArrayList ArrValue, System.Collections.ArrayList ArrSkip)
        {

            // Each of the three lists must hold only strings for the casts to string arrays to
            // succeed.
            return GetHtmlError(strHtmlFile, (string[])ArrName.ToArray(typeof(string)), (string[])ArrValue.ToArray(typeof(string)), (string[])ArrSkip.ToArray(typeof(string)));

        }

        /// <summary>
        /// 错误提示（强验证）
        /// </summary>
        /// <param name="strHtmlFile"></param>
        /// <param name="strArrName"></param>
        /// <param name="strArrValue"></param>
        /// <param name="strArrSkip">略过的元素ID</param>
        /// <returns></returns>
        public static string[] GetHtmlError(string strHtmlFile, string[] strArrName, string[] strArrValue, string[] strArrSkip)
        {
            // Errors come out in the order GetMovement returns tags: plain {name} tags first,
            // which carry no rules and so never add an error, then the rule-bearing tags in page
            // order.
            int i = 0;
            ArrayList ALError = new ArrayList();
            // Maps each supplied name to its value; only tags whose name is a key here are
            // checked.
            System.Collections.Generic.Dictionary<string, string> dNameValue = new System.Collections.Generic.Dictionary<string, string>();

            #region  生成  key vallue

            // Names and values are paired by index, so strArrValue must be at least as long as
            // strArrName or the indexer throws IndexOutOfRangeException.
            for (i = 0; i < strArrName.Length; i++)
            {
                // On a repeated name the first value wins and later pairs are dropped, which
                // agrees with the first-match lookup GetValueByDspName uses for cross-field
                // bounds.
                if (!dNameValue.ContainsKey(strArrName[i]))
                {
                    dNameValue.Add(strArrName[i], strArrValue[i]);
                }
            }

            #endregion

            #region 略过的元素ID

            System.Collections.ArrayList ALSkip = new System.Collections.ArrayList();

            // ArrayList.Contains compares strings by value, so a skip entry must match the tag
            // name exactly, including case.
            ALSkip.AddRange(strArrSkip);

            #endregion

            // The page is read in full on each call, with the encoding chosen by
            // GetFileEncodeType.
            string strHtml = ReadHtml(strHtmlFile);
            string[] strArrMovement = GetMovement(strHtml);

            // A name used by several tags is checked once per tag, so the same error text can
            // appear more than once.
            foreach (string strMovement in strArrMovement)
            {

                // Tags whose name has no supplied value, or is skipped, are passed over silently,
                // so an absent value never triggers a "非空" rule by itself.
                string strMovementLeft = GetMovementLeft(strMovement);
                //判断是否需要验证
                if (dNameValue.ContainsKey(strMovementLeft) && !ALSkip.Contains(strMovementLeft))
                {
                    // Each element is one rule with its brackets removed, such as "验证:非空".
                    string[] strArrMovementRight = GetMovementRight(strMovement);
                    // 验证
                    string strError = Validation(strArrMovementRight, dNameValue[strMovementLeft], strArrName, strArrValue);
                    // An empty result means every rule passed or none of the rules was recognised.
                    if (!string.IsNullOrEmpty(strError))
                    {
                        // Example: tag {strAccount} with value "" and rule [[验证:非空]] adds
                        // "[strAccount] 不能为空"; the trailing separator was already trimmed by
                        // Validation.
                        ALError.Add(string.Format("[{0}] {1}", strMovementLeft, strError));
                    }
                }
            }

            // An empty array means no tag failed.
            return (string[])ALError.ToArray(typeof(string));
        }

        #endregion

        #region 静态页面错误提示（弱验证）

        /// <summary>
        /// 错误提示（弱验证）
        /// </summary>
        /// <param name="strHtmlFile"></param>
        /// <param name="ArrName"></param>
        /// <param name="ArrValue"></param>
        /// <returns></returns>
        public static string[] GetHtmlWeakError(string strHtmlFile, System.Collections.ArrayList ArrName, System.Collections.ArrayList ArrValue)
        {

            // Weak-check counterpart of the ArrayList overload above; list elements must be
            // strings.
            return GetHtmlWeakError(strHtmlFile, (string[])ArrName.ToArray(typeof(string)), (string[])ArrValue.ToArray(typeof(string)), new string[] { });

        }

        /// <summary>
        /// 错误提示（弱验证）
        /// </summary>
        /// <param name="strHtmlFile"></param>
        /// <param name="strArrName"></param>
        /// <param name="strArrValue"></param>
        /// <returns></returns>
        public static string[] GetHtmlWeakError(string strHtmlFile, string[] strArrName, string[] strArrValue)
        {

            // Runs the weak check with no skipped names.
            return GetHtmlWeakError(strHtmlFile, strArrName, strArrValue, new string[] { });

        }

        /// <summary>
        /// 错误提示（弱验证）
        /// </summary>
        /// <param name="strHtmlFile"></param>
        /// <param name="ArrName"></param>
        /// <param name="ArrValue"></param>
        /// <param name="ArrSkip">略过的元素ID</param>
        /// <returns></returns>
        public static string[] GetHtmlWeakError(string strHtmlFile, System.Collections.ArrayList ArrName, System.Collections.ArrayList ArrValue, System.Collections.ArrayList ArrSkip)
        {

            // All three lists are converted to string arrays before the weak check runs.
            return GetHtmlWeakError(strHtmlFile, (string[])ArrName.ToArray(typeof(string)), (string[])ArrValue.ToArray(typeof(string)), (string[])ArrSkip.ToArray(typeof(string)));

        }

        /// <summary>
        /// 错误提示（弱验证）
        /// </summary>
        /// <param name="strHtmlFile"></param>
        /// <param name="strArrName"></param>
        /// <param name="strArrValue"></param>
        /// <param name="strArrSkip">略过的元素ID</param>
        /// <returns></returns>
        public static string[] GetHtmlWeakError(string strHtmlFile, string[] strArrName, string[] strArrValue, string[] strArrSkip)
        {
            // Matches GetHtmlError step for step except that rules go through WeakValidation,
            // which acts only on the "弱验证" prefix, so one template can hold both kinds and each
            // entry point ignores the other's rules.
            int i = 0;
            ArrayList ALError = new ArrayList();
            System.Collections.Generic.Dictionary<string, string> dNameValue = new System.Collections.Generic.Dictionary<string, string>();

            #region  生成  key vallue

            // Same index pairing as the strong path: values must be at least as many as names, and
            // the first value of a repeated name wins.
            for (i = 0; i < strArrName.Length; i++)
            {
                if (!dNameValue.ContainsKey(strArrName[i]))
                {
                    dNameValue.Add(strArrName[i], strArrValue[i]);
                }
            }

            #endregion

            #region 略过的元素ID

            System.Collections.ArrayList ALSkip = new System.Collections.ArrayList();

            // Skipped names are matched exactly and case-sensitively.
            ALSkip.AddRange(strArrSkip);

            #endregion

            string strHtml = ReadHtml(strHtmlFile);
            // Plain tags come first and never yield errors; rule-bearing tags follow in page
            // order.
            string[] strArrMovement = GetMovement(strHtml);

            foreach (string strMovement in strArrMovement)
            {

                string strMovementLeft = GetMovementLeft(strMovement);
                //判断是否需要验证
                if (dNameValue.ContainsKey(strMovementLeft) && !ALSkip.Contains(strMovementLeft))
                {
                    // Only blocks prefixed "弱验证" will produce messages from these rules.
                    string[] strArrMovementRight = GetMovementRight(strMovement);
                    // 验证
                    string strError = WeakValidation(strArrMovementRight, dNameValue[strMovementLeft], strArrName, strArrValue);
                    if (!string.IsNullOrEmpty(strError))
                    {
                        // Message form matches the strong path: "[name] " followed by the joined
                        // messages.
                        ALError.Add(string.Format("[{0}] {1}", strMovementLeft, strError));
                    }
                }
            }

            return (string[])ALError.ToArray(typeof(string));
        }

        #endregion

        #region 获取DisplayName

        /// <summary>
        /// 获取 DisplayName
        /// </summary>
        /// <param name="strHtmlFile"></param>
        /// <returns></returns>
        public static System.Collections.ArrayList GetHtmlDisplayName(string strHtmlFile)
        {
            // Collects tag names from the page without looking at any values or rules.
            System.Collections.ArrayList arrStrings = new System.Collections.ArrayList();

            // Every tag, with or without rules, contributes its name in GetMovement order,
            // duplicates included.
            string[] strArrMovement = GetMovement(ReadHtml(strHtmlFile));
            foreach (string strMovement in strArrMovement)
            {

                string strMovementLeft = GetMovementLeft(strMovement);
                // A tag whose text before its first rule holds no closing brace yields an empty
                // name and is left out.
                if (!string.IsNullOrEmpty(strMovementLeft))
                {
                    arrStrings.Add(strMovementLeft);
                }
            }

            return arrStrings;
        }

        #endregion

        /// <summary>
        /// 读取 Html文件
        /// </summary>
        /// <param name="strHtmlFile">路径</param>
        /// <returns></returns>
        private static string ReadHtml(string strHtmlFile)
        {
            // When a byte-order mark is present, File.ReadAllText detects it and uses the encoding
            // it marks in place of the one passed, and the mark does not appear in the returned
            // text.
            return System.IO.File.ReadAllText(strHtmlFile, GetFileEncodeType(strHtmlFile));
        }

        //参数就是文件名
        private static Encoding GetFileEncodeType(string filename)
        {
            // Opens the file once just for its first two bytes; closing the BinaryReader also
            // closes this stream.
            FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
            BinaryReader br = new BinaryReader(fs);
            // For a short file ReadBytes returns fewer than two bytes; an empty file leaves the
            // buffer empty, and reading buffer[0] below then throws IndexOutOfRangeException.
            Byte[] buffer = br.ReadBytes(2);
            br.Close();

            // Any first byte below 0xEF means no byte-order mark, and the file is read as UTF-8
            // when the whole file is UTF-8 (an editor's default), else as GB2312.
            if (buffer[0] >= 0xEF)
            {

                // Only two bytes are compared, so EF BB is taken as the UTF-8 mark without
                // checking a third byte; FE FF selects big-endian UTF-16, FF FE little-endian
                // UTF-16, and any other lead byte of EF or above falls back to the system default
                // encoding.
                if (buffer[0] == 0xEF && buffer[1] == 0xBB)

                    return System.Text.Encoding.UTF8;

                else if (buffer[0] == 0xFE && buffer[1] == 0xFF)

                    return System.Text.Encoding.BigEndianUnicode;

                else if (buffer[0] == 0xFF && buffer[1] == 0xFE)

                    return System.Text.Encoding.Unicode;

                else

                    return System.Text.Encoding.Default;

            }

            else

                return HtmlEngine.IsUtf8WithoutBom(filename) ? System.Text.Encoding.UTF8 : System.Text.Encoding.GetEncoding("GB2312");

        }

        /// <summary>
        /// 通过正则表达式查找
        /// </summary>
        /// <param name="strSrc">要查找的字符串</param>
        /// <param name="strKey">正则表达式</param>
        /// <returns></returns>
        private static string[] GetMathString(string strSrc, string strKey)
        {
            // A new Regex is built from the pattern text on every call.
            Regex r = new Regex(strKey);
            MatchCollection mc = r.Matches(strSrc);
            ArrayList strList = new ArrayList(mc.Count);
            foreach (Match m in mc)
            {
                // Only the whole match text is kept, braces or brackets included, so callers strip
                // those characters themselves.
                strList.Add(m.Value);
            }

            return (string[])strList.ToArray(typeof(string));
        }


        /// <summary>
        /// 获取页面中的标签
        /// </summary>
        /// <param name="strHtml"></param>
        /// <returns></returns>
        private static string[] GetMovement(string strHtml)
        {
            //取出带验证规则的标签
            string[] strTwoParts = GetMathString(strHtml, @"{(?<key>.[^\{]+)\]\]");
            // The first pattern runs from a "{" through the last "]]" before the next "{", so
            // "<{strAccount}>[[验证:非空]]" yields "{strAccount}>[[验证:非空]]"; each such tag is cut from
            // the page so the second pattern cannot match its {strAccount} part again and list the
            // name twice.
            foreach (string strTag in strTwoParts) {
                strHtml = strHtml.Replace(strTag, "");
            }

            //得到标签
            string[] strSingleLines = GetMathString(strHtml, @"{(?<key>.[^\}]+)}");
            {

                // The second pattern needs at least two characters between the braces, so a
                // one-letter {x} is not found as a plain tag; plain tags are listed first and
                // rule-bearing ones after, each group in page order.
                ArrayList arrBack = new ArrayList(strSingleLines.Length + strTwoParts.Length);
                foreach (string strTag in strSingleLines)
                {
                    arrBack.Add(strTag);
                }
                foreach (string strTag in strTwoParts)
                {
                    arrBack.Add(strTag);
                }

                return (string[])arrBack.ToArray(typeof(string));
            }
        }

        /// <summary>
        /// 获得 左边的名称
        /// </summary>
        /// <param name="strMovement">html中的标签</param>
        /// <returns></returns>
        private static string GetMovementLeft(string strMovement)
        {
            string strLeft = string.Empty;
            // Rules written back to back are split onto separate lines so the greedy "{.*}", which
            // stops at a line break, can only reach a "}" on the first line;
            // "{num}>[[验证:非空]][[验证:自定义:a}b]]" then yields "{num}" and not text running into the
            // second rule.
            string[] strArr = GetMathString(strMovement.Replace("]][[", "]]\r\n[["), "{(?<key>.*)}");
            if (strArr.Length > 0)
            {
                // Only the first match is used and every brace in it is removed, so the name is
                // whatever lay between the first "{" and the last "}" on that line; no match
                // leaves the name empty.
                strLeft = strArr[0];
                strLeft = strLeft.Replace("{", "").Replace("}", "");
            }
            return strLeft;
        }

        /// <summary>
        ///  获得 右边的验证
        /// </summary>
        /// <param name="strMovement">html 中的标签</param>
        /// <returns></returns>
        private static string[] GetMovementRight(string strMovement)
        {
            // The lazy ".*?" makes each [[...]] block a separate match, and "." stops at line
            // breaks, so a block split across lines is not found.
            string[] strArrRight = GetMathString(strMovement, @"\[\[(?<key>.*?)\]\]");
            for (int i = 0; i < strArrRight.Length; i++) {
                // Every bracket is removed, not only the outer pair, so a rule cannot keep
                // brackets of its own; "[[验证:字数:2~20]]" becomes "验证:字数:2~20".
                strArrRight[i] = strArrRight[i].Replace("[","").Replace("]","");
            }
            return strArrRight;
        }

        /// <summary>
        /// 弱验证
        /// </summary>
        /// <param name="strArrRight">验证数组</param>
        /// <param name="strValue">值</param>
        /// <param name="strArrName">名称</param>
        /// <param name="strArrValue">值</param>
        /// <returns></returns>
        private static string WeakValidation(string[] strArrRight, string strValue, string[] strArrName, string[] strArrValue)
        {
            // A tag with no rule blocks, as every plain {name} tag is, passes at once.
            if (strArrRight.Length <= 0)
            {
                return string.Empty;
            }

            string strReturn = string.Empty;
            foreach (string strRule in strArrRight)
            {
                // Parts are prefix, kind and optional argument: "弱验证:整数:1~100" gives three parts;
                // a rule without a colon is ignored, and any parts past the third are never read.
                string[] strArrRule = strRule.Split(':');
                if (strArrRule.Length >= 2)
                {
                    switch (strArrRule[0])
                    {
                        // Only the "弱验证" prefix is acted on; rules prefixed "验证" fall to the
                        // default and are skipped here.
                        case "弱验证":
                            switch (strArrRule[1])
                            {
                                case "非空":
                                    strReturn += Validate_NotEmpty(strValue);
                                    break;
                                case "电子邮件":
                                    strReturn += Validate_Email(strValue);
                                    break;
                                case "仅数字":
                                    strReturn += Validate_OnlyNumber(strValue);
                                    break;
                                case "仅字母":
                                    strReturn += Validate_OnlyLetter(strValue);
                                    break;
                                case "字母数字":
                                    strReturn += Validate_OnlyLetterNumber(strValue);
                                    break;
                                case "整数":
                                    // With an argument the text must contain "~", or the rule adds
                                    // no check at all, not even the integer format; with no
                                    // argument only the plain integer format is tested.
                                    if (strArrRule.Length >= 3)
                                    {
                                        string[] arrInteger = strArrRule[2].Split('~');
                                        if (arrInteger.Length >= 2)
                                        {
                                            strReturn += Validate_Integer(strValue, arrInteger[0], arrInteger[1], strArrName, strArrValue);
                                        }
                                    }
                                    else
                                    {
                                        strReturn += Validate_Integer(strValue);
                                    }
                                    break;
                                case "实数":
                                    // Same argument handling as "整数", using the real-number
                                    // validators; the bounds may be numbers or other field names.
                                    if (strArrRule.Length >= 3)
                                    {
                                        string[] arrReal = strArrRule[2].Split('~');
                                        if (arrReal.Length >= 2)
                                        {
                                            strReturn += Validate_double(strValue, arrReal[0], arrReal[1], strArrName, strArrValue);
                                        }
                                    }
                                    else
                                    {
                                        strReturn += Validate_double(strValue);
                                    }
                                    break;
                                case "字数":
                                    // Without an argument "字数" adds nothing; "字数:20" sets only a
                                    // maximum and "字数:2~20" sets both ends.
                                    if (strArrRule.Length >= 3)
                                    {
                                        string[] arrLength = strArrRule[2].Split('~');
                                        if (arrLength.Length >= 2)
                                        {
                                            strReturn += Validate_Length(strValue, arrLength[0], arrLength[1]);
                                        }
                                        else if (arrLength.Length >= 1)
                                        {
                                            strReturn += Validate_Length(strValue, strArrRule[2]);
                                        }
                                    }
                                    break;
                                case "自定义":
                                    if (strArrRule.Length >= 3)
                                    {
                                        // The argument is passed through as "custom[argument],"
                                        // rather than checked, ending with an ASCII comma instead
                                        // of the full-width one.
                                        strReturn += string.Format("custom[{0}],", strArrRule[2]);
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
            }

            if (!string.IsNullOrEmpty(strReturn))
            {
                // Drops the last character, which is always the separator of the last message:
                // "不能为空，Email 格式不正确，" becomes "不能为空，Email 格式不正确".
                strReturn = strReturn.Substring(0, strReturn.Length - 1);
            }
            return strReturn;
        }

        /// <summary>
        /// 验证
        /// </summary>
        /// <param name="strArrRight">验证数组</param>
        /// <param name="strValue">值</param>
        /// <param name="strArrName">名称</param>
        /// <param name="strArrValue">值</param>
        /// <returns></returns>
        private static string Validation(string[] strArrRight, string strValue, string[] strArrName, string[] strArrValue)
        {
            // No rule blocks means nothing to check and no error.
            if (strArrRight.Length <= 0)
            {
                return string.Empty;
            }

            string strReturn = string.Empty;
            foreach (string strRule in strArrRight)
            {
                // A rule splits into prefix, kind and optional argument; text after a third colon
                // is never read.
                string[] strArrRule = strRule.Split(':');
                if (strArrRule.Length >= 2)
                {
                    switch (strArrRule[0])
                    {
                        // Only rules prefixed "验证" are handled here; "弱验证" rules are left to
                        // WeakValidation.
                        case "验证":
                            switch (strArrRule[1])
                            {
                                case "非空":
                                    strReturn += Validate_NotEmpty(strValue);
                                    break;
                                case "电子邮件":
                                    strReturn += Validate_Email(strValue);
                                    break;
                                case "仅数字":
                                    strReturn += Validate_OnlyNumber(strValue);
                                    break;
                                case "仅字母":
                                    strReturn += Validate_OnlyLetter(strValue);
                                    break;
                                case "字母数字":
                                    strReturn += Validate_OnlyLetterNumber(strValue);
                                    break;
                                case "整数":
                                    // An argument without "~" adds no check; with no argument at
                                    // all only the integer format is tested.
                                    if (strArrRule.Length >= 3)
                                    {
                                        string[] arrInteger = strArrRule[2].Split('~');
                                        if (arrInteger.Length >= 2)
                                        {
                                            strReturn += Validate_Integer(strValue, arrInteger[0], arrInteger[1], strArrName, strArrValue);
                                        }
                                    }
                                    else
                                    {
                                        strReturn += Validate_Integer(strValue);
                                    }
                                    break;
                                case "实数":
                                    // A range here goes to the real-number validator that also
                                    // accepts field names as bounds.
                                    if (strArrRule.Length >= 3)
                                    {
                                        string[] arrReal = strArrRule[2].Split('~');
                                        if (arrReal.Length >= 2)
                                        {
                                            strReturn += Validate_double(strValue, arrReal[0], arrReal[1], strArrName, strArrValue);
                                        }
                                    }
                                    else
                                    {
                                        strReturn += Validate_double(strValue);
                                    }
                                    break;
                                case "字数":
                                    // "字数:20" checks only a maximum; "字数:2~20" checks both ends,
                                    // inclusive.
                                    if (strArrRule.Length >= 3)
                                    {
                                        string[] arrLength = strArrRule[2].Split('~');
                                        if (arrLength.Length >= 2)
                                        {
                                            strReturn += Validate_Length(strValue, arrLength[0], arrLength[1]);
                                        }
                                        else if (arrLength.Length >= 1)
                                        {
                                            strReturn += Validate_Length(strValue, strArrRule[2]);
                                        }
                                    }
                                    break;
                                case "自定义":
                                    if (strArrRule.Length >= 3)
                                    {
                                        // The argument is reported, not evaluated, so any "自定义"
                                        // rule with an argument always adds a message.
                                        strReturn += string.Format("custom[{0}],", strArrRule[2]);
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
            }

            if (!string.IsNullOrEmpty(strReturn))
            {
                // Removing the final character trims the trailing separator, full-width or ASCII,
                // of the last message.
                strReturn = strReturn.Substring(0, strReturn.Length - 1);
            }
            return strReturn;
        }

        /// <summary>
        /// 非空
        /// </summary>
        /// <param name="strValue">值</param>
        /// <returns></returns>
        private static string Validate_NotEmpty(string strValue)
        {
            // Null and "" both fail; white space such as " " counts as filled.
            if (!string.IsNullOrEmpty(strValue))
            {
                return string.Empty;
            }

            // The message ends with the full-width comma that the dispatchers use as a separator
            // and trim from the end.
            return "不能为空，";
        }

        /// <summary>
        ///  EMAIL格式不正确
        /// </summary>
        /// <param name="strValue">值</param>
        /// <returns></returns>
        private static string Validate_Email(string strValue)
        {
            // One or more word characters optionally joined by "-", "+" or ".", then "@", then a
            // domain of word characters joined by "-" or "." containing at least one dot; in .NET
            // \w also matches non-Latin letters and digits.
            string strPattern = @"^\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*$";
            // Regex.IsMatch throws ArgumentNullException when the value is null.
            bool bIs = Regex.IsMatch(strValue, strPattern);
            if (!bIs)
            {
                return "Email 格式不正确，";
            }

            return string.Empty;
        }

        /// <summary>
        ///  仅限输入数字
        /// </summary>
        /// <param name="strValue">值</param>
        /// <returns></returns>
        private static string Validate_OnlyNumber(string strValue)
        {

            // The * quantifier lets an empty string pass, so an empty value needs a "非空" rule as
            // well to be rejected.
            string strPattern = @"^[0-9]*$";
            bool bIs = Regex.IsMatch(strValue, strPattern);
            if (!bIs)
            {
                return "仅限输入数字，";
            }

            return string.Empty;
        }

        /// <summary>
        ///  仅限输入字母
        /// </summary>
        /// <param name="strValue">值</param>
        /// <returns></returns>
        private static string Validate_OnlyLetter(string strValue)
        {

            // The + quantifier rejects an empty value, and only ASCII letters count.
            string strPattern = @"^[A-Za-z]+$";
            bool bIs = Regex.IsMatch(strValue, strPattern);
            if (!bIs)
            {
                return "仅限输入字母，";
            }

            return string.Empty;
        }

        /// <summary>
        ///  仅限输入字母和数字
        /// </summary>
        /// <param name="strValue">值</param>
        /// <returns></returns>
        private static string Validate_OnlyLetterNumber(string strValue)
        {
            // ASCII letters and digits only, at least one character; "abc123" passes, "abc-123"
            // and "" fail.
            string strPattern = @"^[A-Za-z0-9]+$";
            bool bIs = Regex.IsMatch(strValue, strPattern);
            if (!bIs)
            {
                return "仅限输入字母和数字，";
            }

            return string.Empty;
        }

        /// <summary>
        ///  仅限输入整数
        /// </summary>
        /// <param name="strValue">值</param>
        /// <returns></returns>
        private static string Validate_Integer(string strValue)
        {
            // No leading zeros and no plus sign: "0", "12" and "-7" pass, "007", "-0" and "+5"
            // fail; the pattern has no length limit, so a number too large for int still passes.
            string strPattern = @"^(([1-9]\d*)|(-[1-9]\d*)|0)$";
            bool bIs = Regex.IsMatch(strValue, strPattern);
            if (!bIs)
            {
                return "仅限输入整数，";
            }

            return string.Empty;
        }

        /// <summary>
        ///  仅限输入整数 特定范围
        /// </summary>
        /// <param name="strValue">值</param>
        /// <returns></returns>
        private static string Validate_Integer(string strValue, string strMin, string strMax)
        {
            // Digits with an optional minus sign match; the range decides the rest.
            string strPattern = @"^-?([0-9]{1,})$";
            bool bIs = Regex.IsMatch(strValue, strPattern);
            int intValue = 0;
            int intMin = 0;
            int intMax = 0;
            // A failed parse of a bound leaves 0, so the range starts or ends at 0. A value past
            // the int range is no valid integer.
            if (!int.TryParse(strValue, out intValue)) bIs = false;
            int.TryParse(strMin, out intMin);
            int.TryParse(strMax, out intMax);
            // Both bounds are inclusive: with "1~100", 1 and 100 pass while 0 and 101 fail.
            if (intValue < intMin)
            {
                bIs = false;
            }
            if (intValue > intMax)
            {
                bIs = false;
            }
            if (!bIs)
            {
                // The message shows the parsed bounds, so a bound that did not parse appears as 0.
                return string.Format("仅限输入 {0} - {1} 范围内的整数，", intMin, intMax);
            }

            return string.Empty;
        }

        /// <summary>
        ///  仅限输入整数 特定范围
        /// </summary>
        /// <param name="strValue">值</param>
        /// <returns></returns>
        private static string Validate_Integer(string strValue, string strMin, string strMax, string[] strArrName, string[] strArrValue)
        {
            string strPattern = @"^-?([0-9]{1,})$";
            // This pattern allows leading zeros and "-0", so "007" passes here although the plain
            // "整数" rule rejects it.
            bool bIs = Regex.IsMatch(strValue, strPattern);
            int intValue = 0;
            int intMin = 0;
            int intMax = 0;
            // A value past the int range is no valid integer.
            if (!int.TryParse(strValue, out intValue)) bIs = false;
            // Each part records the side that failed and stays empty when that side passed. A
            // bound written as an integer literal is a number; anything else, such as "05", is
            // taken as another field's name.
            string strInfoMin = string.Empty;
            string strInfoMax = string.Empty;
            //处理变量符合
            if (IsValidate_Integer(strMin))
            {
                int.TryParse(strMin, out intMin);
                if (intValue < intMin)
                {
                    bIs = false;
                    strInfoMin = string.Format("大于:{0}", intMin);
                }
            }
            else
            {
                // An unknown name or an empty value leaves intMin at 0, and the comparison below
                // still runs, so the lower bound falls back to 0; a value that does not parse as
                // int also gives 0.
                string strValueMin = GetValueByDspName(strMin, strArrName, strArrValue);
                if (strValueMin.Length > 0)
                {
                    intMin = GetIntByDspName(strMin, strArrName, strArrValue);
                }

                // Example: rule "整数:1~intMax" with names {"intMax","num"} and values {"50","60"}
                // looks up "50", so checking num's 60 fails the upper side with "小于 intMax:50".
                if (intValue < intMin)
                {
                    bIs = false;
                    strInfoMin = string.Format("大于 {0}:{1}", strMin, intMin);
                }
            }

            if (IsValidate_Integer(strMax))
            {
                int.TryParse(strMax, out intMax);
                if (intValue > intMax)
                {
                    bIs = false;
                    strInfoMax = string.Format("小于:{0}", intMax);
                }
            }
            else
            {
                // Unlike the lower side, an unknown name or empty value here skips the check,
                // leaving no upper bound.
                string strValueMax = GetValueByDspName(strMax, strArrName, strArrValue);
                if (strValueMax.Length > 0)
                {
                    intMax = GetIntByDspName(strMax, strArrName, strArrValue);
                    if (intValue > intMax)
                    {
                        bIs = false;
                        strInfoMax = string.Format("小于 {0}:{1}", strMax, intMax);
                    }
                }
            }
            if (!bIs)
            {
                // With rule "整数:1~100" and value "150" the text is "仅限输入  - 小于:100 范围内的整数，"; a
                // value failing the format is still compared as 0, so "abc" reports "大于:1".
                return string.Format("仅限输入 {0} - {1} 范围内的整数，", strInfoMin, strInfoMax);
            }

            return string.Empty;
        }

        /// <summary>
        ///  仅限输入实数
        /// </summary>
        /// <param name="strValue">值</param>
        /// <returns></returns>
        private static string Validate_double(string strValue)
        {

            double dResult;
            // double.TryParse uses the current culture and accepts exponent notation, surrounding
            // white space and group separators, so "1e3" passes; null or "" fails.
            bool bIs = double.TryParse(strValue, out dResult);
            if (!bIs)
            {
                return "仅限输入实数，";
            }

            return string.Empty;
        }

        /// <summary>
        ///  仅限输入实数 特定范围
        /// </summary>
        /// <param name="strValue">值</param>
        /// <returns></returns>
        private static string Validate_double(string strValue, string strMin, string strMax)
        {

            // This pattern requires a decimal point: "5." and "5.25" pass, "5" fails.
            string strPattern = @"^-?(([1-9]\d*)|0)\.\d*$";
            bool bIs = Regex.IsMatch(strValue, strPattern);
            double dValue = 0;
            double dMin = 0;
            double dMax = 0;
            double.TryParse(strValue, out dValue);
            double.TryParse(strMin, out dMin);
            double.TryParse(strMax, out dMax);
            // Each bound gets an allowance of 0.00001: with "1~2", 0.999995 passes and 0.99998
            // fails.
            if (dValue < (dMin - 0.00001))
            {
                bIs = false;
            }
            if (dValue > (dMax + 0.00001))
            {
                bIs = false;
            }
            if (!bIs)
            {
                return string.Format("仅限输入 {0} - {1} 范围内的实数，", dMin, dMax);
            }

            return string.Empty;
        }

        /// <summary>
        ///  仅限输入实数 特定范围
        /// </summary>
        /// <param name="strValue">值</param>
        /// <returns></returns>
        private static string Validate_double(string strValue, string strMin, string strMax, string[] strArrName, string[] strArrValue)
        {

            // Here the decimal point is optional: "5", "5." and "-0.5" pass, while ".5", "+5" and
            // "1e3" fail.
            string strPattern = @"^[-]?\d+[.]?\d*$";
            bool bIs = Regex.IsMatch(strValue, strPattern);
            double dValue = 0;
            double dMin = 0;
            double dMax = 0;
            // A failed parse leaves dValue at 0, and the range checks below still run on that 0.
            double.TryParse(strValue, out dValue);
            string strInfoMin = string.Empty;
            string strInfoMax = string.Empty;

            //处理变量符合
            if (IsValidate_double(strMin))
            {
                // IsValidate_double decides whether the bound is a number; other text is looked up
                // as a field name.
                double.TryParse(strMin, out dMin);
                if (dValue < (dMin - 0.00001))
                {
                    bIs = false;
                    strInfoMin = string.Format("大于:{0}", dMin);
                }
            }
            else
            {
                // An unknown name or an empty value leaves dMin at 0, and the lower comparison
                // still runs against 0.
                string strValueMin = GetValueByDspName(strMin, strArrName, strArrValue);
                if (strValueMin.Length > 0)
                {
                    dMin = GetDoubleByDspName(strMin, strArrName, strArrValue);
                }

                // The 0.00001 allowance also applies to a bound taken from another field.
                if (dValue < (dMin - 0.00001))
                {
                    bIs = false;
                    strInfoMin = string.Format("大于 {0}:{1}", strMin, dMin);
                }
            }

            if (IsValidate_double(strMax))
            {
                double.TryParse(strMax, out dMax);
                if (dValue > (dMax + 0.00001))
                {
                    bIs = false;
                    strInfoMax = string.Format("小于:{0}", dMax);
                }
            }
            else
            {
                // An unknown name or an empty value for the maximum skips the upper check, leaving
                // no upper bound.
                string strValueMax = GetValueByDspName(strMax, strArrName, strArrValue);
                if (strValueMax.Length > 0)
                {
                    dMax = GetDoubleByDspName(strMax, strArrName, strArrValue);
                    if (dValue > (dMax + 0.00001))
                    {
                        bIs = false;
                        strInfoMax = string.Format("小于 {0}:{1}", strMax, dMax);
                    }
                }
            }
            if (!bIs)
            {
                // Example: value "2.5" with rule "实数:0~2" gives "仅限输入  - 小于:2 范围内的实数，".
                return string.Format("仅限输入 {0} - {1} 范围内的实数，", strInfoMin, strInfoMax);
            }

            return string.Empty;
        }

        /// <summary>
        /// 字符长度不能大于最大值
        /// </summary>
        /// <param name="strValue">值</param>
        /// <returns></returns>
        private static string Validate_Length(string strValue, string strMax)
        {
            int intMax = 0;
            int.TryParse(strMax, out intMax);
            // Length counts UTF-16 code units, so a Chinese character counts as one and a
            // character outside the Basic Multilingual Plane as two; a maximum that does not parse
            // becomes 0, and any non-empty value then fails.
            if (strValue.Length > intMax)
            {
                return string.Format("不能超过 {0} 个字，", intMax);
            }

            return string.Empty;
        }

        /// <summary>
        /// 字符长度范围为min到max
        /// </summary>
        /// <param name="strValue">值</param>
        /// <returns></returns>
        private static string Validate_Length(string strValue, string strMin, string strMax)
        {
            bool bIs = true;
            int intLength = strValue.Length;
            int intMin = 0, intMax = 0;
            int.TryParse(strMin, out intMin);
            int.TryParse(strMax, out intMax);
            // Inclusive range: with "2~20", lengths 2 and 20 pass while 1 and 21 fail; if the
            // minimum exceeds the maximum, every length fails.
            if (intLength < intMin)
            {
                bIs = false;
            }
            if (intLength > intMax)
            {
                bIs = false;
            }
            if (!bIs)
            {
                // Unparsed bounds show as 0 in the message.
                return string.Format("仅限输入 {0} - {1} 个字，", intMin, intMax);
            }

            return string.Empty;
        }

        /// <summary>
        /// 验证是是整数
        /// </summary>
        /// <param name="strValue"></param>
        /// <returns></returns>
        private static bool IsValidate_Integer(string strValue)
        {

            // Same pattern as the plain integer rule; it only tells a numeric bound from a field
            // name, so "05" or "+5" is looked up as a name.
            string strPattern = @"^(([1-9]\d*)|(-[1-9]\d*)|0)$";
            return Regex.IsMatch(strValue, strPattern);
        }

        /// <summary>
        /// 验证是是实数
        /// </summary>
        /// <param name="strValue"></param>
        /// <returns></returns>
        private static bool IsValidate_double(string strValue)
        {

            // "5", "5." and "-0.5" count as numbers; ".5" or "1e3" would be looked up as field
            // names.
            string strPattern = @"^[-]?\d+[.]?\d*$";
            return Regex.IsMatch(strValue, strPattern);
        }

        /// <summary>
        /// 获得变量的值
        /// </summary>
        /// <param name="strDspName">变量名</param>
        /// <returns></returns>
        private static string GetValueByDspName(string strDspName, string[] strArrName, string[] strArrValue)
        {
            // Linear search returning the value at the first matching index, so a repeated name
            // resolves to its first value.
            for (int i = 0; i < strArrName.Length; i++)
            {
                // CompareTo compares with the current culture's rules rather than ordinally.
                if (strDspName.CompareTo(strArrName[i]) == 0)
                {
                    return strArrValue[i];
                }
            }
            // An unknown name gives the empty string, which callers treat like a known name with
            // an empty value.
            return string.Empty;
        }

        /// <summary>
        /// 获得变量的值
        /// </summary>
        /// <param name="strDspName">变量名</param>
        /// <returns></returns>
        private static int GetIntByDspName(string strDspName, string[] strArrName, string[] strArrValue)
        {

            // The name is looked up again, then parsed; text that is not an int, such as "3.5" or
            // an out-of-range number, yields 0.
            string strValue = GetValueByDspName(strDspName, strArrName, strArrValue);
            int intReturn = 0;
            int.TryParse(strValue, out intReturn);
            return intReturn;
        }

        /// <summary>
        /// 获得变量的值
        /// </summary>
        /// <param name="strDspName">变量名</param>
        /// <returns></returns>
        private static double GetDoubleByDspName(string strDspName, string[] strArrName, string[] strArrValue)
        {
            string strValue = GetValueByDspName(strDspName, strArrName, strArrValue);
            double dblReturn = 0;
            // Non-numeric or empty text leaves 0; parsing follows the current culture.
            double.TryParse(strValue, out dblReturn);
            return dblReturn;
        }
    }
}
