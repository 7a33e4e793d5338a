/*
 * Checks a tender-document configuration against qualification, price-cap, scoring-table and
 * template-file rules, reading each setting by name from the two parallel ArrayLists through
 * CommonBLL.GetValue. The 招标方式及资格审查方式组合值 code (ZBFS, "1" to "12") picks the page names that
 * findings point to, and later picks which keys, point caps and sub-rules apply. Each failed rule
 * adds one item to each of the five ref lists ArrName, ArrUrl, ArrError, ArrType and ArrContent,
 * so a given index across them describes one finding. Nothing is removed from those lists and
 * nothing is returned. Checks run top to bottom in a fixed order, so findings come out in that
 * order. Several checks share state: CItemArr and CFindArr span both scoring-table sections, and
 * dt, TotalFen, JinTotalFen and strSectionName are reused from section to section.
 */
using System;
using System.Collections;
using System.Data;

namespace ZBTools.BLL
{
    partial class ZBBLL
    {
         /// <summary>
        /// 校验自定义页面
        /// </summary>
        public void ValidateCustomPage(string strprjPath, ArrayList arrNameTotal, ArrayList arrValueTotal, ref ArrayList ArrName, ref ArrayList ArrUrl, ref ArrayList ArrError, ref ArrayList ArrType, ref ArrayList ArrContent)
        {
            string ZBLB = CommonBLL.GetValue(arrNameTotal, arrValueTotal, "招标类别");
            // ZBFS drives every later switch. Codes 1–6 and 7–12 form pairs (1/7, 2/8 and so on),
            // and the second code of each pair selects the _PDFL page variants, so the rule blocks
            // below list both codes of a pair together.
            string ZBFS = CommonBLL.GetValue(arrNameTotal, arrValueTotal, "招标方式及资格审查方式组合值");
            string PGFJClassName = "";
            string DownLoadZBWJName = "";
            // Sets the two link targets: DownLoadZBWJName for chapter-2 findings and PGFJClassName
            // for chapter-3 findings. A ZBFS outside "1"–"12" matches no case and leaves both as
            // empty strings, and those empty strings are what then go into ArrUrl.
            switch (ZBFS)
            {
                case "1":
                    PGFJClassName = "ZBWJ3_ZYGCZCB.html";
                    DownLoadZBWJName = "ZBWJ2.html";
                    break;
                case "2":
                    PGFJClassName = "ZBWJ3_KXXYJ_FWJZ.html";
                    DownLoadZBWJName = "ZBWJ2.html";
                    break;
                case "3":
                    PGFJClassName = "ZBWJ3_KXXYJ_YLJG.html";
                    DownLoadZBWJName = "ZBWJ2.html";
                    break;
                case "4":
                    PGFJClassName = "ZBWJ3_FASJ_FWJZ.html";
                    DownLoadZBWJName = "ZBWJ2.html";
                    break;
                case "5":
                    PGFJClassName = "ZBWJ3_FASJ_YLJG.html";
                    DownLoadZBWJName = "ZBWJ2.html";
                    break;
                case "6":
                    PGFJClassName = "ZBWJ3_CBSJ.html";
                    DownLoadZBWJName = "ZBWJ2.html";
                    break;
                case "7":
                    PGFJClassName = "ZBWJ3_ZYGCZCB_PDFL.html";
                    DownLoadZBWJName = "ZBWJ2_PDFL.html";
                    break;
                case "8":
                    PGFJClassName = "ZBWJ3_KXXYJ_FWJZ_PDFL.html";
                    DownLoadZBWJName = "ZBWJ2_PDFL.html";
                    break;
                case "9":
                    PGFJClassName = "ZBWJ3_KXXYJ_YLJG_PDFL.html";
                    DownLoadZBWJName = "ZBWJ2_PDFL.html";
                    break;
                case "10":
                    PGFJClassName = "ZBWJ3_FASJ_FWJZ_PDFL.html";
                    DownLoadZBWJName = "ZBWJ2_PDFL.html";
                    break;
                case "11":
                    PGFJClassName = "ZBWJ3_FASJ_YLJG_PDFL.html";
                    DownLoadZBWJName = "ZBWJ2_PDFL.html";
                    break;
                case "12":
                    PGFJClassName = "ZBWJ3_CBSJ_PDFL.html";
                    DownLoadZBWJName = "ZBWJ2_PDFL.html";
                    break;
            }

            //投标人资格要求设计资质要求所选资质名称
            string SJZZMC = CommonBLL.GetValue(arrNameTotal, arrValueTotal, "投标人资格要求设计资质要求所选资质名称");
            //投标人资格要求项目经理注册执业资格所选资格名称
            string XMJLZCZZGMC = CommonBLL.GetValue(arrNameTotal, arrValueTotal, "投标人资格要求项目经理注册执业资格所选资格名称");
            // Matching is by substring, so a qualification string naming several qualifications
            // can trigger both this block and the municipal block below. Each block adds at most
            // one warning of its own.
            if (SJZZMC.Contains("建筑工程"))
            {
                // All three registered-professional names must appear somewhere in XMJLZCZZGMC.
                // Missing one or all three adds the same single warning, not one warning per
                // missing name.
                if (XMJLZCZZGMC.Contains("注册建筑师") && XMJLZCZZGMC.Contains("注册结构工程师") && XMJLZCZZGMC.Contains("注册建造师"))
                { }
                else
                {
                    // ArrError gets "1" for warnings and errors alike, and ArrType carries the
                    // severity: 警告 here, 错误 for most later rules.
                    ArrName.Add("第二章 投标人须知 1.4.1");
                    ArrUrl.Add(DownLoadZBWJName);
                    ArrError.Add("1");
                    ArrType.Add("警告");
                    ArrContent.Add("项目选择的企业资质为建筑工程施工的，注册建筑师、注册结构工程师、注册建造师为必选项！");
                }
            }
            // Any one of the eleven municipal-work keywords triggers this block. A value
            // containing several of them still yields at most one warning from this block.
            if (SJZZMC.Contains("给水工程") || SJZZMC.Contains("排水工程") || SJZZMC.Contains("城镇燃气工程") || SJZZMC.Contains("热力工程") || SJZZMC.Contains("道路工程") || SJZZMC.Contains("桥梁工程") || SJZZMC.Contains("城市隧道工程") || SJZZMC.Contains("公共交通工程") || SJZZMC.Contains("载人索道") || SJZZMC.Contains("轨道交通工程") || SJZZMC.Contains("环境卫生工程"))
            {
                // Only the constructor and structural-engineer names are required here, and 注册建筑师
                // is not looked for.
                if (XMJLZCZZGMC.Contains("注册建造师") && XMJLZCZZGMC.Contains("注册结构工程师"))
                { }
                else
                {
                    ArrName.Add("第二章 投标人须知 1.4.1");
                    ArrUrl.Add(DownLoadZBWJName);
                    ArrError.Add("1");
                    ArrType.Add("警告");
                    ArrContent.Add("项目选择的企业资质为市政公用工程施工的，注册结构工程师、注册建造师为必选项！");
                }
            }

            //投标报价最高限价
            string strToubaoduaMaxPrice = string.IsNullOrEmpty(CommonBLL.GetValue(arrNameTotal, arrValueTotal, "投标报价最高限价")) ? "0" : CommonBLL.GetValue(arrNameTotal, arrValueTotal, "投标报价最高限价");
            // An empty value is replaced by "0" before parsing. GetValue is called twice for the
            // same key: once to test for emptiness and once to take the value.
            decimal ToubaoduaMaxPrice = 0;
            // Decimal.TryParse writes 0 to the out variable when parsing fails, so non-numeric
            // text counts as a cap of 0. Parse runs only after TryParse has succeeded, so it
            // yields the same number.
            if (Decimal.TryParse(strToubaoduaMaxPrice, out ToubaoduaMaxPrice))
                ToubaoduaMaxPrice = Decimal.Parse(strToubaoduaMaxPrice);
            //设计投标报价最高限价金额
            string strShejiMaxPrice = string.IsNullOrEmpty(CommonBLL.GetValue(arrNameTotal, arrValueTotal, "设计投标报价最高限价金额")) ? "0" : CommonBLL.GetValue(arrNameTotal, arrValueTotal, "设计投标报价最高限价金额");
            decimal ShejiMaxPrice = 0;
            // A sub-amount counts only when its tick flag equals "1" exactly. An unticked item
            // stays 0 whatever amount is stored for it, so an amount left behind an unticked box
            // does not enter the sum.
            if (CommonBLL.GetValue(arrNameTotal, arrValueTotal, "设计投标报价最高限价勾选").CompareTo("1") == 0)
            {
                if (Decimal.TryParse(strShejiMaxPrice, out ShejiMaxPrice))
                    ShejiMaxPrice = Decimal.Parse(strShejiMaxPrice);
            }
            //设备采购投标报价最高限价金额
            string strSheibeiMaxPrice = string.IsNullOrEmpty(CommonBLL.GetValue(arrNameTotal, arrValueTotal, "设备采购投标报价最高限价金额")) ? "0" : CommonBLL.GetValue(arrNameTotal, arrValueTotal, "设备采购投标报价最高限价金额");
            decimal SheibeiMaxPrice = 0;
            if (CommonBLL.GetValue(arrNameTotal, arrValueTotal, "设备采购投标报价最高限价勾选").CompareTo("1") == 0)
            {
                if (Decimal.TryParse(strSheibeiMaxPrice, out SheibeiMaxPrice))
                    SheibeiMaxPrice = Decimal.Parse(strSheibeiMaxPrice);
            }
            //施工投标报价最高限价金额
            string strShigongMaxPrice = string.IsNullOrEmpty(CommonBLL.GetValue(arrNameTotal, arrValueTotal, "施工投标报价最高限价金额")) ? "0" : CommonBLL.GetValue(arrNameTotal, arrValueTotal, "施工投标报价最高限价金额");
            decimal ShigongMaxPrice = 0;
            if (CommonBLL.GetValue(arrNameTotal, arrValueTotal, "施工投标报价最高限价勾选").CompareTo("1") == 0)
            {
                if (Decimal.TryParse(strShigongMaxPrice, out ShigongMaxPrice))
                    ShigongMaxPrice = Decimal.Parse(strShigongMaxPrice);
            }
            //总承包其他费投标报价最高限价金额
            string strZongchengbaoOtherMaxPrice = string.IsNullOrEmpty(CommonBLL.GetValue(arrNameTotal, arrValueTotal, "总承包其他费投标报价最高限价金额")) ? "0" : CommonBLL.GetValue(arrNameTotal, arrValueTotal, "总承包其他费投标报价最高限价金额");
            decimal ZongchengbaoOtherMaxPrice = 0;
            if (CommonBLL.GetValue(arrNameTotal, arrValueTotal, "总承包其他费投标报价最高限价勾选").CompareTo("1") == 0)
            {
                if (Decimal.TryParse(strZongchengbaoOtherMaxPrice, out ZongchengbaoOtherMaxPrice))
                    ZongchengbaoOtherMaxPrice = Decimal.Parse(strZongchengbaoOtherMaxPrice);
            }
            //暂列金额投标报价最高限价金额
            string strZanliejineMaxPrice = string.IsNullOrEmpty(CommonBLL.GetValue(arrNameTotal, arrValueTotal, "暂列金额投标报价最高限价金额")) ? "0" : CommonBLL.GetValue(arrNameTotal, arrValueTotal, "暂列金额投标报价最高限价金额");
            decimal ZanliejineMaxPrice = 0;
            if (CommonBLL.GetValue(arrNameTotal, arrValueTotal, "暂列金额投标报价最高限价勾选").CompareTo("1") == 0)
            {
                if (Decimal.TryParse(strZanliejineMaxPrice, out ZanliejineMaxPrice))
                    ZanliejineMaxPrice = Decimal.Parse(strZanliejineMaxPrice);
            }
            //工程总承包最高投标限价金额与所选各分项金额之和校验
            decimal FenXiangTotal = ShejiMaxPrice + SheibeiMaxPrice + ShigongMaxPrice + ZongchengbaoOtherMaxPrice + ZanliejineMaxPrice;
            // The overall cap must equal the sum of the ticked sub-amounts exactly, with no
            // tolerance. Example: overall 1000, design 200 ticked and construction 800 ticked
            // gives 1000 and passes. Also ticking a provisional sum of 50 gives 1050 and adds the
            // error. An empty overall cap with nothing ticked is 0 = 0 and passes.
            if (ToubaoduaMaxPrice.CompareTo(FenXiangTotal) != 0)
            {
                // The clause number 2.4.1 is part of the section label so that the finding lands
                // on the right clause of the chapter-2 page.
                ArrName.Add("第二章 投标人须知 2.4.1");
                ArrUrl.Add(DownLoadZBWJName);
                ArrError.Add("1");
                ArrType.Add("错误");
                ArrContent.Add("工程总承包最高投标限价金额与所选各分项金额之和不相等！");
            }

            //3.4.1
            if (CommonBLL.GetValue(arrNameTotal, arrValueTotal, "投标保证金委托代收代退形式现金").CompareTo("1") != 0)
            {
                ArrName.Add("第二章 投标人须知");
                ArrUrl.Add(DownLoadZBWJName);
                ArrError.Add("1");
                ArrType.Add("错误");
                ArrContent.Add("3.4.1投标保证金允许缴纳的方式选择有误，请重新选择！");
            }

            //第三章评标办法
            string JSB = string.IsNullOrEmpty(CommonBLL.GetValue(arrNameTotal, arrValueTotal, "评分标准技术标总分")) ? "0" : CommonBLL.GetValue(arrNameTotal, arrValueTotal, "评分标准技术标总分");
            string SWB = string.IsNullOrEmpty(CommonBLL.GetValue(arrNameTotal, arrValueTotal, "评分标准商务标总分")) ? "0" : CommonBLL.GetValue(arrNameTotal, arrValueTotal, "评分标准商务标总分");
            string JJB = string.IsNullOrEmpty(CommonBLL.GetValue(arrNameTotal, arrValueTotal, "评分标准经济标总分")) ? "0" : CommonBLL.GetValue(arrNameTotal, arrValueTotal, "评分标准经济标总分");
            string strSheJi = "0";
            string strSelf = string.IsNullOrEmpty(CommonBLL.GetValue(arrNameTotal, arrValueTotal, "评分标准技术部分项目管理组织方案总分")) ? "0" : CommonBLL.GetValue(arrNameTotal, arrValueTotal, "评分标准技术部分项目管理组织方案总分");
            decimal JSBFen = 0;
            decimal SWBFen = 0;
            decimal JJBFen = 0;
            decimal SheJi = 0;
            decimal Self = 0;
            if (Decimal.TryParse(JSB, out JSBFen))
                JSBFen = Decimal.Parse(JSB);
            if (Decimal.TryParse(SWB, out SWBFen))
                SWBFen = Decimal.Parse(SWB);
            if (Decimal.TryParse(JJB, out JJBFen))
                JJBFen = Decimal.Parse(JJB);
            if (Decimal.TryParse(strSelf, out Self))
                Self = Decimal.Parse(strSelf);

            // SheJi is the points value of the part that the pass mark is measured against. Its
            // key depends on the ZBFS pair: the design-file total for 1–5 and 7–11, and the
            // project-management organisation-plan total for 6 and 12. An unknown ZBFS keeps "0".
            switch (ZBFS)
            {
                case "1":
                case "7":
                    strSheJi = string.IsNullOrEmpty(CommonBLL.GetValue(arrNameTotal, arrValueTotal, "评分标准技术部分专业工程设计文件总分")) ? "0" : CommonBLL.GetValue(arrNameTotal, arrValueTotal, "评分标准技术部分专业工程设计文件总分");
                    break;
                case "2":
                case "3":
                case "8":
                case "9":
                    strSheJi = string.IsNullOrEmpty(CommonBLL.GetValue(arrNameTotal, arrValueTotal, "评分标准技术部分方案设计文件总分")) ? "0" : CommonBLL.GetValue(arrNameTotal, arrValueTotal, "评分标准技术部分方案设计文件总分");
                    break;
                case "4":
                case "5":
                case "10":
                case "11":
                    strSheJi = string.IsNullOrEmpty(CommonBLL.GetValue(arrNameTotal, arrValueTotal, "评分标准技术部分初步设计文件总分")) ? "0" : CommonBLL.GetValue(arrNameTotal, arrValueTotal, "评分标准技术部分初步设计文件总分");
                    break;
                case "6":
                case "12":
                    strSheJi = string.IsNullOrEmpty(CommonBLL.GetValue(arrNameTotal, arrValueTotal, "评分标准技术部分项目管理组织方案总分")) ? "0" : CommonBLL.GetValue(arrNameTotal, arrValueTotal, "评分标准技术部分项目管理组织方案总分");
                    break;
                default:
                    break;
            }
            // The same TryParse-then-Parse pattern applies here, so an unparseable SheJi becomes
            // 0. With SheJi 0, only a pass mark of 0 satisfies both bounds below.
            if (Decimal.TryParse(strSheJi, out SheJi))
                SheJi = Decimal.Parse(strSheJi);
            //设计文件评审合格分
            string strHeGeFen = "0";
            decimal HeGeFen = 0;
            //允许进入第二阶段的设计文件得分汇总名次
            string strDiErJieDuan = "0";
            decimal DiErJieDuan = 0;
            // Codes 6 and 12 read the organisation-plan pass mark and ranking cut-off. Every other
            // code, unknown ones included, reads the design-file keys. Both branches apply the
            // same two bounds and differ only in their keys and message text.
            if (ZBFS == "6" || ZBFS == "12")
            {
                strHeGeFen = string.IsNullOrEmpty(CommonBLL.GetValue(arrNameTotal, arrValueTotal, "项目管理组织方案评审合格分")) ? "0" : CommonBLL.GetValue(arrNameTotal, arrValueTotal, "项目管理组织方案评审合格分");
                if (Decimal.TryParse(strHeGeFen, out HeGeFen))
                    HeGeFen = Decimal.Parse(strHeGeFen);
                strDiErJieDuan = string.IsNullOrEmpty(CommonBLL.GetValue(arrNameTotal, arrValueTotal, "允许进入第二阶段的项目管理组织方案得分汇总名次")) ? "0" : CommonBLL.GetValue(arrNameTotal, arrValueTotal, "允许进入第二阶段的项目管理组织方案得分汇总名次");
                if (Decimal.TryParse(strDiErJieDuan, out DiErJieDuan))
                    DiErJieDuan = Decimal.Parse(strDiErJieDuan);
                // The pass mark must lie between 60% of SheJi and SheJi, both inclusive. Example:
                // SheJi 35 gives a floor of 21, so 20 fails here. Values from 21 to 35 pass both
                // tests, and 36 fails the upper-bound test that follows.
                if (HeGeFen >= (SheJi * decimal.Parse("0.6")))
                { }
                else
                {
                    ArrName.Add("第三章 评标办法");
                    ArrUrl.Add(PGFJClassName);
                    ArrError.Add("1");
                    ArrType.Add("错误");
                    ArrContent.Add("项目管理组织方案评审合格分必须不少于项目管理组织方案评分值的60%！");
                }
                // This check is independent of the 60% test, so a value above SheJi passes the
                // floor test and adds only this one error.
                if (HeGeFen > SheJi)
                {
                    ArrName.Add("第三章 评标办法");
                    ArrUrl.Add(PGFJClassName);
                    ArrError.Add("1");
                    ArrType.Add("错误");
                    ArrContent.Add("项目管理组织方案评审合格分不能大于项目管理组织方案分值！");
                }
            }
            else
            {
                // These keys mirror the organisation-plan keys above, and the same 60%/100% bounds
                // apply. Example: SheJi 20 requires a design pass mark from 12 to 20.
                strHeGeFen = string.IsNullOrEmpty(CommonBLL.GetValue(arrNameTotal, arrValueTotal, "设计文件评审合格分")) ? "0" : CommonBLL.GetValue(arrNameTotal, arrValueTotal, "设计文件评审合格分");
                if (Decimal.TryParse(strHeGeFen, out HeGeFen))
                    HeGeFen = Decimal.Parse(strHeGeFen);
                strDiErJieDuan = string.IsNullOrEmpty(CommonBLL.GetValue(arrNameTotal, arrValueTotal, "允许进入第二阶段的设计文件得分汇总名次")) ? "0" : CommonBLL.GetValue(arrNameTotal, arrValueTotal, "允许进入第二阶段的设计文件得分汇总名次");
                if (Decimal.TryParse(strDiErJieDuan, out DiErJieDuan))
                    DiErJieDuan = Decimal.Parse(strDiErJieDuan);
                if (HeGeFen >= (SheJi * decimal.Parse("0.6")))
                { }
                else
                {
                    ArrName.Add("第三章 评标办法");
                    ArrUrl.Add(PGFJClassName);
                    ArrError.Add("1");
                    ArrType.Add("错误");
                    ArrContent.Add("设计文件评审合格分必须不少于设计方案分值的60%！");
                }
                if (HeGeFen > SheJi)
                {
                    ArrName.Add("第三章 评标办法");
                    ArrUrl.Add(PGFJClassName);
                    ArrError.Add("1");
                    ArrType.Add("错误");
                    ArrContent.Add("设计文件评审合格分不能大于设计方案分值！");
                }
            }
            // DiErJieDuan comes from whichever branch ran. An empty or non-numeric value parses to
            // 0 and fails the minimum of 5, so the ranking cut-off must be set explicitly for
            // every ZBFS.
            if (DiErJieDuan >= 5)
            { }
            else
            {
                ArrName.Add("第三章 评标办法");
                ArrUrl.Add(PGFJClassName);
                ArrError.Add("1");
                ArrType.Add("错误");
                ArrContent.Add("择优进入第二阶段评审的投标人数量必须大于等于5！");
            }
            // The sum must be exactly 100, with no tolerance. Example: 40 + 10 + 50 passes and 40
            // + 10 + 49.5 fails. Empty parts count as 0, so leaving one blank fails unless the
            // other two already sum to 100.
            if ((JSBFen + SWBFen + JJBFen) == 100)
            { }
            else
            {
                ArrName.Add("第三章 评标办法");
                ArrUrl.Add(PGFJClassName);
                ArrError.Add("1");
                ArrType.Add("错误");
                ArrContent.Add("技术标、经济标和商务标的总和不等于100分！");
            }
            //评标基准价计算
            bool isHadPJJZJ = false;
            //方法一
            string strPJJZJ1 = CommonBLL.GetValue(arrNameTotal, arrValueTotal, "评分标准评标基准价计算方法一");
            // isHadPJJZJ records whether method one or method two is ticked. Ticking alone
            // satisfies the "a method was chosen" rule, even for codes 6/12, where the follow-up
            // checks are skipped.
            if (strPJJZJ1.CompareTo("1") == 0)
            {
                isHadPJJZJ = true;
                // For 6/12 the method-one sub-check is skipped. Those codes have their own
                // three-method rules in the 6/12 block further down.
                if (ZBFS == "6" || ZBFS == "12")
                { }
                else
                {
                    //评标价高于基准价扣分标准
                    string strPingbijiaKoufen = CommonBLL.GetValue(arrNameTotal, arrValueTotal, "评分标准评标价高于基准价扣分标准");
                    decimal PingbijiaKoufen = 0;
                    if (Decimal.TryParse(strPingbijiaKoufen, out PingbijiaKoufen))
                        PingbijiaKoufen = Decimal.Parse(strPingbijiaKoufen);
                    // The deduction per point above the base price must be at least 0.6. An empty
                    // or non-numeric value parses to 0 and fails, so ticking method one without
                    // setting this value always adds the error.
                    if (PingbijiaKoufen < decimal.Parse("0.6"))
                    {
                        ArrName.Add("第三章 评标办法");
                        ArrUrl.Add(PGFJClassName);
                        ArrError.Add("1");
                        ArrType.Add("错误");
                        ArrContent.Add("评标基准价计算方法一高于基准价扣分必须大于等于0.6！");
                    }
                }
            }
            //方法二
            string strPJJZJ2 = CommonBLL.GetValue(arrNameTotal, arrValueTotal, "评分标准评标基准价计算方法二");
            if (strPJJZJ2.CompareTo("1") == 0)
            {
                isHadPJJZJ = true;
                // As with method one, codes 6/12 skip the coefficient count, but the tick still
                // sets isHadPJJZJ.
                if (ZBFS == "6" || ZBFS == "12")
                { }
                else
                {
                    // nCheckedRates counts how many of the nine discount coefficients (3% to 7% in
                    // steps of 0.5%) read "1". The rule requires nCheckedRates > 3, that is, at least
                    // four ticked.
                    int nCheckedRates = 0;
                    if (("1").CompareTo(CommonBLL.GetValue(arrNameTotal, arrValueTotal, "评分标准评标基准价计算方法二下浮系数3%")) == 0)
                    {
                        nCheckedRates++;
                    }
                    if (("1").CompareTo(CommonBLL.GetValue(arrNameTotal, arrValueTotal, "评分标准评标基准价计算方法二下浮系数3.5%")) == 0)
                    {
                        nCheckedRates++;
                    }
                    if (("1").CompareTo(CommonBLL.GetValue(arrNameTotal, arrValueTotal, "评分标准评标基准价计算方法二下浮系数4%")) == 0)
                    {
                        nCheckedRates++;
                    }
                    if (("1").CompareTo(CommonBLL.GetValue(arrNameTotal, arrValueTotal, "评分标准评标基准价计算方法二下浮系数4.5%")) == 0)
                    {
                        nCheckedRates++;
                    }
                    if (("1").CompareTo(CommonBLL.GetValue(arrNameTotal, arrValueTotal, "评分标准评标基准价计算方法二下浮系数5%")) == 0)
                    {
                        nCheckedRates++;
                    }
                    if (("1").CompareTo(CommonBLL.GetValue(arrNameTotal, arrValueTotal, "评分标准评标基准价计算方法二下浮系数5.5%")) == 0)
                    {
                        nCheckedRates++;
                    }
                    if (("1").CompareTo(CommonBLL.GetValue(arrNameTotal, arrValueTotal, "评分标准评标基准价计算方法二下浮系数6%")) == 0)
                    {
                        nCheckedRates++;
                    }
                    if (("1").CompareTo(CommonBLL.GetValue(arrNameTotal, arrValueTotal, "评分标准评标基准价计算方法二下浮系数6.5%")) == 0)
                    {
                        nCheckedRates++;
                    }
                    if (("1").CompareTo(CommonBLL.GetValue(arrNameTotal, arrValueTotal, "评分标准评标基准价计算方法二下浮系数7%")) == 0)
                    {
                        nCheckedRates++;
                    }
                    // Example: ticking 3%, 4%, 5% and 6% gives 4 and passes. Ticking only 3%, 3.5%
                    // and 4% gives 3 and adds the error.
                    if (nCheckedRates > 3)
                    { }
                    else
                    {
                        ArrName.Add("第三章 评标办法");
                        ArrUrl.Add(PGFJClassName);
                        ArrError.Add("1");
                        ArrType.Add("错误");
                        ArrContent.Add("评标基准价计算方法二下浮系数3%~7%至少勾选4项！");
                    }
                }
            }
            // This runs for every ZBFS. If neither method flag equals "1", one error is added
            // regardless of the other scoring settings.
            if (!isHadPJJZJ)
            {
                ArrName.Add("第三章 评标办法");
                ArrUrl.Add(PGFJClassName);
                ArrError.Add("1");
                ArrType.Add("错误");
                ArrContent.Add("未选择评标基准价计算方法！");
            }
            //施工总承包项目（初步设计文件完成之后开标）
            if (ZBFS == "6" || ZBFS == "12")
            {
                // XuanZhongChu counts how many of the three post-preliminary-design methods are
                // ticked. At least two are required so that one can be drawn at random at bid
                // opening, as the message states.
                bool isMethodOne = false;
                bool isMethodTwo = false;
                bool isMethodThree = false;
                int XuanZhongChu = 0;
                //方法一
                if (0 == CommonBLL.GetValue(arrNameTotal, arrValueTotal, "评分标准初步设计完成之后的总承包评标基准价计算方法一").CompareTo("1"))
                {
                    isMethodOne = true;
                    XuanZhongChu++;
                }
                //方法二
                if (0 == CommonBLL.GetValue(arrNameTotal, arrValueTotal, "评分标准初步设计完成之后的总承包评标基准价计算方法二").CompareTo("1"))
                {
                    isMethodTwo = true;
                    XuanZhongChu++;
                }
                //方法三
                if (0 == CommonBLL.GetValue(arrNameTotal, arrValueTotal, "评分标准初步设计完成之后的总承包评标基准价计算方法三").CompareTo("1"))
                {
                    isMethodThree = true;
                    XuanZhongChu++;
                }
                // Example: ticking methods one and three gives 2 and passes. Ticking only method
                // two gives 1 and adds the error, and the K2 check below still runs for it.
                if (XuanZhongChu < 2)
                {
                    ArrName.Add("第三章 评标办法");
                    ArrUrl.Add(PGFJClassName);
                    ArrError.Add("1");
                    ArrType.Add("错误");
                    ArrContent.Add("初步设计已完成阶段评标基准价计算方法至少选择2项供开标时随机抽取！");
                }
                // The K2 check runs only when method two is ticked.
                if (isMethodTwo)
                {
                    string strPJReference = CommonBLL.GetValue(arrNameTotal, arrValueTotal, "评分标准初步设计完成之后的总承包评标基准价计算方法二K2值");
                    decimal PJReference = 0;
                    if (Decimal.TryParse(strPJReference, out PJReference))
                        PJReference = Decimal.Parse(strPJReference);
                    // K2 must be at least 84. For example, 85 passes and 83.5 fails. Empty or
                    // non-numeric text parses to 0 and fails.
                    if (PJReference >= 84)
                    { }
                    else
                    {
                        ArrName.Add("第三章 评标办法");
                        ArrUrl.Add(PGFJClassName);
                        ArrError.Add("1");
                        ArrType.Add("错误");
                        ArrContent.Add("初步设计已完成阶段评标基准价计算方法二的K2值设置不正确！");
                    }
                }
                //初步设计完成阶段评标价低于基准价扣分标准
                string strPingbijiaKoufen = CommonBLL.GetValue(arrNameTotal, arrValueTotal, "评分标准初步设计已完成阶段评标价低于基准价扣分标准");
                // This low-price deduction rule applies to every 6/12 configuration, whichever
                // methods are ticked. A value under 0.3 per 1% below the base price adds an error,
                // and a blank one parses to 0 and fails.
                decimal PingbijiaKoufen = 0;
                if (Decimal.TryParse(strPingbijiaKoufen, out PingbijiaKoufen))
                    PingbijiaKoufen = Decimal.Parse(strPingbijiaKoufen);
                if (PingbijiaKoufen < decimal.Parse("0.3"))
                {
                    ArrName.Add("第三章 评标办法");
                    ArrUrl.Add(PGFJClassName);
                    ArrError.Add("1");
                    ArrType.Add("错误");
                    ArrContent.Add("投标报价每低于基准价1%所扣分值必须大于等于0.3！");
                }
            }

            //技术标-设计文件评审
            ArrayList CItemArr = new ArrayList();
            // CItemArr holds every trimmed factor name seen so far, and CFindArr holds each
            // repeat. Neither list is reset before the organisation-plan section, so a name used
            // once in each section is reported as a duplicate.
            ArrayList CFindArr = new ArrayList();
            string DesignJsonStr = string.Empty;
            // dt is only a placeholder here, because it is replaced by the parsed table before any
            // rows are read.
            DataTable dt = new DataTable();
            //每个“评审项”的得分
            decimal TotalFen = 0;
            decimal JinTotalFen = 0;
            string strSectionName = string.Empty;
            // Chooses the section label, its point cap (20, 35 or 25) and the JSON key for the
            // design-file scoring table. For 6/12 and unknown codes the JSON string is empty and
            // TotalFen stays 0, so any rows parsed from it would exceed the cap once their maxima
            // sum above 0.
            switch (ZBFS)
            {
                case "1":
                case "7":
                    {
                        strSectionName = "专业工程设计文件";
                        TotalFen = 20;
                        DesignJsonStr = CommonBLL.GetValue(arrNameTotal, arrValueTotal, "评分标准专业工程设计文件评分标准");
                        break;
                    }
                case "2":
                case "8":
                    {
                        strSectionName = "方案设计文件";
                        TotalFen = 35;
                        DesignJsonStr = CommonBLL.GetValue(arrNameTotal, arrValueTotal, "评分标准房屋建筑工程方案设计文件评分标准");
                        break;
                    }
                case "3":
                case "9":
                    {
                        strSectionName = "方案设计文件";
                        TotalFen = 35;
                        DesignJsonStr = CommonBLL.GetValue(arrNameTotal, arrValueTotal, "评分标准园林景观等市政工程方案设计文件评分标准");
                        break;
                    }
                case "4":
                case "10":
                    {
                        strSectionName = "初步设计文件";
                        TotalFen = 25;
                        DesignJsonStr = CommonBLL.GetValue(arrNameTotal, arrValueTotal, "评分标准房屋建筑工程初步设计文件评分标准");
                        break;
                    }
                case "5":
                case "11":
                    {
                        strSectionName = "初步设计文件";
                        TotalFen = 25;
                        DesignJsonStr = CommonBLL.GetValue(arrNameTotal, arrValueTotal, "评分标准园林景观等市政工程工程初步设计文件评分标准");
                        break;
                    }
                case "6":
                case "12":
                    {
                        strSectionName = "";
                        DesignJsonStr = "";
                        break;
                    }
                default:
                    DesignJsonStr = "";
                    break;
            }

            // Each row is read by column name (PSYS, MaxDF, PingFenMethod and the grade columns),
            // so the table returned by GetJLFASelectDataTableFromJson must carry those columns or
            // the DataRow indexer throws.
            dt = GetJLFASelectDataTableFromJson(DesignJsonStr);
            foreach (DataRow dr in dt.Rows)
            {
                // A row with an empty factor name skips the duplicate bookkeeping but still goes
                // through every score check below.
                if (!string.IsNullOrEmpty(dr["PSYS"].ToString()))
                {
                    //有重复的评审因素
                    if (CItemArr.Contains(dr["PSYS"].ToString().Trim()))
                    {
                        // The name is looked up before it is added, so the first occurrence is
                        // never a duplicate and each later one adds one entry. A name used three
                        // times yields two duplicate messages at the end.
                        CFindArr.Add(dr["PSYS"].ToString().Trim());
                    }
                    CItemArr.Add(dr["PSYS"].ToString().Trim());
                }
                //本条评审项总分
                decimal FileTotalFen = 0;
                // MaxDF is this row's full score. An empty cell leaves 0, while non-numeric text
                // makes Decimal.Parse throw, which ends the whole validation with an exception
                // instead of a finding.
                if (!string.IsNullOrEmpty(dr["MaxDF"].ToString()))
                    FileTotalFen = Decimal.Parse(dr["MaxDF"].ToString());
                //设置方式
                string strPingFenMethod = dr["PingFenMethod"].ToString();
                // PingFenMethod selects the sub-rules: "4" checks grade ranges, "3" checks fixed
                // grade scores, and "2" or any other value has no grade checks. Every row still
                // gets the MaxDF > 0 check after the switch.
                switch (strPingFenMethod)
                {
                    case "2":
                        break;
                    case "4":
                        {
                            //等级区间
                            string strYouMaxFen = dr["YouMaxFen"].ToString();
                            string strLiangMaxFen = dr["LiangMaxFen"].ToString();
                            string strZhongMaxFen = dr["ZhongMaxFen"].ToString();
                            string strChaMaxFen = dr["ChaMaxFen"].ToString();
                            string strYouMinFen = dr["YouMinFen"].ToString();
                            string strLiangMinFen = dr["LiangMinFen"].ToString();
                            string strZhongMinFen = dr["ZhongMinFen"].ToString();
                            string strChaMinFen = dr["ChaMinFen"].ToString();

                            decimal YouMaxF = 0;
                            decimal LiangMaxFen = 0;
                            decimal ZhongMaxFen = 0;
                            decimal ChaMaxFen = 0;
                            decimal YouMinFen = 0;
                            decimal LiangMinFen = 0;
                            decimal ZhongMinFen = 0;
                            decimal ChaMinFen = 0;
                            // Unlike the top-level settings, these cells go straight to
                            // Decimal.Parse. An empty cell becomes 0, but non-numeric text throws.
                            if (!string.IsNullOrEmpty(strYouMaxFen))
                            {
                                YouMaxF = Decimal.Parse(strYouMaxFen);
                            }
                            else
                                YouMaxF = 0;
                            LiangMaxFen = string.IsNullOrEmpty(strLiangMaxFen) ? 0 : Decimal.Parse(strLiangMaxFen);
                            ZhongMaxFen = string.IsNullOrEmpty(strZhongMaxFen) ? 0 : Decimal.Parse(strZhongMaxFen);
                            ChaMaxFen = string.IsNullOrEmpty(strChaMaxFen) ? 0 : Decimal.Parse(strChaMaxFen);
                            YouMinFen = string.IsNullOrEmpty(strYouMinFen) ? 0 : Decimal.Parse(strYouMinFen);
                            LiangMinFen = string.IsNullOrEmpty(strLiangMinFen) ? 0 : Decimal.Parse(strLiangMinFen);
                            ZhongMinFen = string.IsNullOrEmpty(strZhongMinFen) ? 0 : Decimal.Parse(strZhongMinFen);
                            ChaMinFen = string.IsNullOrEmpty(strChaMinFen) ? 0 : Decimal.Parse(strChaMinFen);
                            // The top of the 优 range must equal the row's MaxDF. Example: MaxDF 10
                            // needs YouMaxFen 10, and 9.5 adds the grade-value error.
                            if (YouMaxF == FileTotalFen)
                            { }
                            else
                            {
                                ArrName.Add("第三章 评标办法");
                                ArrUrl.Add(PGFJClassName);
                                ArrError.Add("1");
                                ArrType.Add("错误");
                                ArrContent.Add(string.Format("【评审项“{0}-{1}”】等级分分值设置有误，请检查并重新设置！", strSectionName, dr["PSYS"].ToString()));
                            }
                            // The range maxima must fall strictly from 优 to 差. Equal neighbours
                            // such as 8 and 8 fail, and so do blank cells, since they parse to 0.
                            if (YouMaxF > LiangMaxFen && LiangMaxFen > ZhongMaxFen && ZhongMaxFen > ChaMaxFen)
                            { }
                            else
                            {
                                ArrName.Add("第三章 评标办法");
                                ArrUrl.Add(PGFJClassName);
                                ArrError.Add("1");
                                ArrType.Add("错误");
                                ArrContent.Add(string.Format("【评审项“{0}-{1}”】等级区间分优良中差必须由高到低依次设分！", strSectionName, dr["PSYS"].ToString()));
                            }
                            //各评审要点得分不应低于该评审要点满分的70%
                            if (ChaMinFen < (YouMaxF * decimal.Parse("0.7")))
                            {
                                // Triggered when the lowest reachable score, ChaMinFen, is under
                                // 70% of YouMaxF. Example: YouMaxF 10 needs ChaMinFen of at least
                                // 7, so a 差 range starting at 6 fails and one starting at 7
                                // passes.
                                ArrName.Add("第三章 评标办法");
                                ArrUrl.Add(PGFJClassName);
                                ArrError.Add("1");
                                ArrType.Add("错误");
                                ArrContent.Add(string.Format("依据“第三章2.1.6设计文件评审”要求，【评审项“{0}-{1}”】各评审要点得分不应低于该评审要点满分的70%！", strSectionName, dr["PSYS"].ToString()));
                            }
                            break;
                        }
                    // Fixed grade scores: each grade awards one value rather than a range, so only
                    // four cells are read.
                    case "3":
                        {
                            //等级分
                            string YouFen = dr["YouFen"].ToString();
                            string LiangFen = dr["LiangFen"].ToString();
                            string ZhongFen = dr["ZhongFen"].ToString();
                            string ChaFen = dr["ChaFen"].ToString();
                            decimal YouF = 0;
                            decimal LiangF = 0;
                            decimal ZhongF = 0;
                            decimal ChaF = 0;
                            if (!string.IsNullOrEmpty(YouFen))
                            {
                                YouF = Decimal.Parse(YouFen);
                            }
                            else
                                YouF = 0;
                            LiangF = string.IsNullOrEmpty(LiangFen) ? 0 : Decimal.Parse(LiangFen);
                            ZhongF = string.IsNullOrEmpty(ZhongFen) ? 0 : Decimal.Parse(ZhongFen);
                            ChaF = string.IsNullOrEmpty(ChaFen) ? 0 : Decimal.Parse(ChaFen);
                            // 优 must equal MaxDF. With MaxDF 5, YouF must be exactly 5.
                            if (YouF == FileTotalFen)
                            { }
                            else
                            {
                                ArrName.Add("第三章 评标办法");
                                ArrUrl.Add(PGFJClassName);
                                ArrError.Add("1");
                                ArrType.Add("错误");
                                ArrContent.Add(string.Format("【评审项“{0}-{1}”】等级分分值设置有误，请检查并重新设置！", strSectionName, dr["PSYS"].ToString()));
                            }
                            // As with ranges, the four scores must fall strictly, so a tie
                            // anywhere adds the ordering error.
                            if (YouF > LiangF && LiangF > ZhongF && ZhongF > ChaF)
                            { }
                            else
                            {
                                ArrName.Add("第三章 评标办法");
                                ArrUrl.Add(PGFJClassName);
                                ArrError.Add("1");
                                ArrType.Add("错误");
                                ArrContent.Add(string.Format("【评审项“{0}-{1}”】等级分优良中差必须由高到低依次设分！", strSectionName, dr["PSYS"].ToString()));
                            }
                            //各评审要点得分不应低于该评审要点满分的70%
                            if (ChaF < (YouF * decimal.Parse("0.7")))
                            {
                                // Here the 70% floor applies to the 差 score itself. With YouF 5,
                                // ChaF must be at least 3.5, so 5/4.5/4/3.5 passes every check and
                                // 5/4/3/2 fails this one.
                                ArrName.Add("第三章 评标办法");
                                ArrUrl.Add(PGFJClassName);
                                ArrError.Add("1");
                                ArrType.Add("错误");
                                ArrContent.Add(string.Format("依据“第三章2.1.6设计文件评审”要求，【评审项“{0}-{1}”】各评审要点得分不应低于该评审要点满分的70%！", strSectionName, dr["PSYS"].ToString()));
                            }
                            break;
                        }
                    default:
                        break;
                }
                // A row whose MaxDF is empty, zero or negative adds a "no score set" error. This
                // is independent of the grade checks above, which can fire for the same row: with
                // all cells 0, the ordering test also fails because 0 > 0 is false.
                if (FileTotalFen > 0)
                { }
                else
                {
                    ArrName.Add("第三章 评标办法");
                    ArrUrl.Add(PGFJClassName);
                    ArrError.Add("1");
                    ArrType.Add("错误");
                    ArrContent.Add(string.Format("评审项“{0}-{1}”未设置打分分值！", strSectionName, dr["PSYS"].ToString()));
                }
                // Every row's MaxDF, including 0, enters the section sum that is compared with the
                // cap.
                JinTotalFen = JinTotalFen + FileTotalFen;
            }
            // The cap is a ceiling, not a target. With a cap of 20, rows summing to 18 pass and
            // rows summing to 21 fail, and the message quotes the cap.
            if (TotalFen >= JinTotalFen)
            { }
            else
            {
                ArrName.Add("第三章 评标办法");
                ArrUrl.Add(PGFJClassName);
                ArrError.Add("1");
                ArrType.Add("错误");
                ArrContent.Add(string.Format("评审项“{0}”分值超出打分区间{1}！", strSectionName, TotalFen.ToString()));
            }

            //项目组织方案
            TotalFen = 0;
            // The organisation-plan section reuses the section variables, so they are reset here,
            // while the duplicate lists carry over from the design-file section.
            JinTotalFen = 0;
            strSectionName = "项目组织方案";
            DesignJsonStr = "";
            // isHadPianFu is set inside the loop below but is only acted on after the duplicate
            // messages have been emitted.
            bool isHadPianFu = false;
            // Empties the design-file table's rows before dt is replaced by the next parsed table.
            dt.Rows.Clear();
            // Caps are 8, 9, 10 and 11 points for the four ZBFS groups. The default label sitting
            // before the 6/12 cases does not change matching in C#, so unknown codes get an empty
            // JSON string and a cap of 0.
            switch (ZBFS)
            {
                case "1":
                case "7":
                    {
                        DesignJsonStr = CommonBLL.GetValue(arrNameTotal, arrValueTotal, "评分标准专业工程总承包项目管理组织方案评分标准");
                        TotalFen = 8;
                        break;
                    }
                case "2":
                case "3":
                case "8":
                case "9":
                    {
                        DesignJsonStr = CommonBLL.GetValue(arrNameTotal, arrValueTotal, "评分标准可行性研究完成阶段项目管理组织方案评分标准");
                        TotalFen = 9;
                        break;
                    }
                case "4":
                case "5":
                case "10":
                case "11":
                    {
                        DesignJsonStr = CommonBLL.GetValue(arrNameTotal, arrValueTotal, "评分标准方案设计完成阶段项目管理组织方案评分标准");
                        TotalFen = 10;
                        break;
                    }
                default:
                    DesignJsonStr = "";
                    break;
                case "6":
                case "12":
                    {
                        DesignJsonStr = CommonBLL.GetValue(arrNameTotal, arrValueTotal, "评分标准初步设计完成阶段项目管理组织方案评分标准");
                        TotalFen = 11;
                        break;
                    }
            }


            dt = GetJLFASelectDataTableFromJson(DesignJsonStr);


            // These are the same per-row checks as the design-file loop, except that neither grade
            // method applies the 70% floor and the messages name the organisation plan directly.
            foreach (DataRow dr in dt.Rows)
            {
                if (!string.IsNullOrEmpty(dr["PSYS"].ToString()))
                {
                    // Any factor whose name contains "篇幅" sets isHadPianFu. This raises a single
                    // warning after the loop, however many rows match.
                    if (dr["PSYS"].ToString().Contains("篇幅"))
                    {
                        isHadPianFu = true;
                    }
                    //有重复的评审因素
                    if (CItemArr.Contains(dr["PSYS"].ToString().Trim()))
                    {
                        // The lookup also sees every design-file factor already stored in
                        // CItemArr, which is how cross-section repeats are caught.
                        CFindArr.Add(dr["PSYS"].ToString().Trim());
                    }
                    CItemArr.Add(dr["PSYS"].ToString().Trim());
                }
                //本条评审项总分
                decimal FileTotalFen = 0;
                // The same parsing rule applies: an empty MaxDF is 0 and non-numeric text throws.
                if (!string.IsNullOrEmpty(dr["MaxDF"].ToString()))
                    FileTotalFen = Decimal.Parse(dr["MaxDF"].ToString());
                //设置方式
                string strPingFenMethod = dr["PingFenMethod"].ToString();
                switch (strPingFenMethod)
                {
                    case "2":
                        break;
                    case "4":
                        {
                            //等级区间
                            string strYouMaxFen = dr["YouMaxFen"].ToString();
                            string strLiangMaxFen = dr["LiangMaxFen"].ToString();
                            string strZhongMaxFen = dr["ZhongMaxFen"].ToString();
                            string strChaMaxFen = dr["ChaMaxFen"].ToString();
                            string strYouMinFen = dr["YouMinFen"].ToString();
                            string strLiangMinFen = dr["LiangMinFen"].ToString();
                            string strZhongMinFen = dr["ZhongMinFen"].ToString();
                            string strChaMinFen = dr["ChaMinFen"].ToString();

                            decimal YouMaxF = 0;
                            decimal LiangMaxFen = 0;
                            decimal ZhongMaxFen = 0;
                            decimal ChaMaxFen = 0;
                            decimal YouMinFen = 0;
                            decimal LiangMinFen = 0;
                            decimal ZhongMinFen = 0;
                            decimal ChaMinFen = 0;
                            if (!string.IsNullOrEmpty(strYouMaxFen))
                            {
                                YouMaxF = Decimal.Parse(strYouMaxFen);
                            }
                            else
                                YouMaxF = 0;
                            LiangMaxFen = string.IsNullOrEmpty(strLiangMaxFen) ? 0 : Decimal.Parse(strLiangMaxFen);
                            ZhongMaxFen = string.IsNullOrEmpty(strZhongMaxFen) ? 0 : Decimal.Parse(strZhongMaxFen);
                            ChaMaxFen = string.IsNullOrEmpty(strChaMaxFen) ? 0 : Decimal.Parse(strChaMaxFen);
                            YouMinFen = string.IsNullOrEmpty(strYouMinFen) ? 0 : Decimal.Parse(strYouMinFen);
                            LiangMinFen = string.IsNullOrEmpty(strLiangMinFen) ? 0 : Decimal.Parse(strLiangMinFen);
                            ZhongMinFen = string.IsNullOrEmpty(strZhongMinFen) ? 0 : Decimal.Parse(strZhongMinFen);
                            ChaMinFen = string.IsNullOrEmpty(strChaMinFen) ? 0 : Decimal.Parse(strChaMinFen);
                            // 优 must equal MaxDF here too. For example, MaxDF 3 needs YouMaxFen 3.
                            if (YouMaxF == FileTotalFen)
                            { }
                            else
                            {
                                ArrName.Add("第三章 评标办法");
                                ArrUrl.Add(PGFJClassName);
                                ArrError.Add("1");
                                ArrType.Add("错误");
                                ArrContent.Add(string.Format("【评审项“{0}-{1}”】等级分分值设置有误，请检查并重新设置！", strSectionName, dr["PSYS"].ToString()));
                            }
                            // The ordering rule is the same as in the design section. Example:
                            // 3/2.5/2/1.5 passes and 3/2.5/2.5/1.5 fails.
                            if (YouMaxF > LiangMaxFen && LiangMaxFen > ZhongMaxFen && ZhongMaxFen > ChaMaxFen)
                            { }
                            else
                            {
                                ArrName.Add("第三章 评标办法");
                                ArrUrl.Add(PGFJClassName);
                                ArrError.Add("1");
                                ArrType.Add("错误");
                                ArrContent.Add(string.Format("【评审项“{0}-{1}”】等级区间分优良中差必须由高到低依次设分！", strSectionName, dr["PSYS"].ToString()));
                            }
                            break;
                        }
                    case "3":
                        {
                            //等级分
                            string YouFen = dr["YouFen"].ToString();
                            string LiangFen = dr["LiangFen"].ToString();
                            string ZhongFen = dr["ZhongFen"].ToString();
                            string ChaFen = dr["ChaFen"].ToString();
                            decimal YouF = 0;
                            decimal LiangF = 0;
                            decimal ZhongF = 0;
                            decimal ChaF = 0;
                            if (!string.IsNullOrEmpty(YouFen))
                            {
                                YouF = Decimal.Parse(YouFen);
                            }
                            else
                                YouF = 0;
                            LiangF = string.IsNullOrEmpty(LiangFen) ? 0 : Decimal.Parse(LiangFen);
                            ZhongF = string.IsNullOrEmpty(ZhongFen) ? 0 : Decimal.Parse(ZhongFen);
                            ChaF = string.IsNullOrEmpty(ChaFen) ? 0 : Decimal.Parse(ChaFen);
                            // Fixed grade scores follow the same two rules, but without the 70%
                            // floor, so 3/2/1/0.5 passes here even though 0.5 is far below 70% of
                            // 3.
                            if (YouF == FileTotalFen)
                            { }
                            else
                            {
                                ArrName.Add("第三章 评标办法");
                                ArrUrl.Add(PGFJClassName);
                                ArrError.Add("1");
                                ArrType.Add("错误");
                                ArrContent.Add(string.Format("【评审项“{0}-{1}”】等级分分值设置有误，请检查并重新设置！", strSectionName, dr["PSYS"].ToString()));
                            }
                            if (YouF > LiangF && LiangF > ZhongF && ZhongF > ChaF)
                            { }
                            else
                            {
                                ArrName.Add("第三章 评标办法");
                                ArrUrl.Add(PGFJClassName);
                                ArrError.Add("1");
                                ArrType.Add("错误");
                                ArrContent.Add(string.Format("【评审项“{0}-{1}”】等级分优良中差必须由高到低依次设分！", strSectionName, dr["PSYS"].ToString()));
                            }
                            break;
                        }
                    default:
                        break;
                }
                if (FileTotalFen > 0)
                { }
                else
                {
                    ArrName.Add("第三章 评标办法");
                    ArrUrl.Add(PGFJClassName);
                    ArrError.Add("1");
                    ArrType.Add("错误");
                    // The message names 项目管理组织方案 directly rather than using strSectionName.
                    ArrContent.Add(string.Format("评审项“项目管理组织方案-{0}”未设置打分分值！", dr["PSYS"].ToString()));
                }
                JinTotalFen = JinTotalFen + FileTotalFen;
            }
            // The same ceiling rule applies. Example: under ZBFS 1 the cap is 8, so rows summing
            // to 8 pass and 8.5 fails.
            if (TotalFen >= JinTotalFen)
            { }
            else
            {
                ArrName.Add("第三章 评标办法");
                ArrUrl.Add(PGFJClassName);
                ArrError.Add("1");
                ArrType.Add("错误");
                ArrContent.Add(string.Format("评审项“项目管理组织方案”分值超出打分区间{0}！", TotalFen.ToString()));
            }

            if (CFindArr.Count > 0)
            {
                // One error is added per CFindArr entry, in the order the repeats were met across
                // both sections, so a name repeated twice appears in two messages.
                for (int X = 0; X < CFindArr.Count; X++)
                {
                    ArrName.Add("第三章 评标办法");
                    ArrUrl.Add(PGFJClassName);
                    ArrError.Add("1");
                    ArrType.Add("错误");
                    ArrContent.Add(string.Format("有重复的评审因素“{0}”！", CFindArr[X].ToString()));
                }
            }
            // At most one warning (type 警告) is added however many organisation-plan factors
            // mention 篇幅. Design-file rows are not searched for it.
            if (isHadPianFu)
            {
                ArrName.Add("第三章 评标办法");
                ArrUrl.Add(PGFJClassName);
                ArrError.Add("1");
                ArrType.Add("警告");
                ArrContent.Add(string.Format("2019-8-29新模板中评审因素“项目管理组织方案总篇幅”扣分已固化至第6大项，请在评审项中手动删除此条，勿重复设置！"));
            }
            //工程总承包报价
            TotalFen = 0;
            JinTotalFen = 0;
            strSectionName = "";
            DesignJsonStr = "";
            dt.Rows.Clear();
            // Economic-score minimum by ZBFS group: 60, 42, 52 or 78 points. An unknown code
            // leaves TotalFen at 0, so the check below then fails only for a negative JJBFen.
            switch (ZBFS)
            {
                case "1":
                case "7":
                    {
                        TotalFen = 60;
                        break;
                    }
                case "2":
                case "3":
                case "8":
                case "9":
                    {
                        TotalFen = 42;
                        break;
                    }
                case "4":
                case "5":
                case "10":
                case "11":
                    {
                        TotalFen = 52;
                        break;
                    }
                case "6":
                case "12":
                    {
                        TotalFen = 78;
                        break;
                    }
            }


            // JJBFen is the economic part total parsed for the 100-point check, and it is held to
            // a floor here. Example: ZBFS 1 with 55 fails and 60 passes.
            if (JJBFen < TotalFen)
            {
                ArrName.Add("第三章 评标办法");
                ArrUrl.Add(PGFJClassName);
                ArrError.Add("1");
                ArrType.Add("错误");
                ArrContent.Add(string.Format("“工程总承包报价”分值必须大于或等于{0}分！", TotalFen.ToString()));
            }

            
            
            //商务标
            //项目管理机构
            TotalFen = 0;
            // Two keys are read, the stated value and the total. They must be equal, and the value
            // is then also held to a per-ZBFS ceiling.
            string strPMTotal = CommonBLL.GetValue(arrNameTotal, arrValueTotal, "评分标准商务部分项目管理机构分值");
            string strPMTotalFen = CommonBLL.GetValue(arrNameTotal, arrValueTotal, "评分标准商务部分项目管理机构总分");
            decimal PMTotal = 0;
            decimal PMTotalFen = 0;
            // Empty or non-numeric text parses to 0 on either side, so two blank values pass the
            // equality test.
            if (Decimal.TryParse(strPMTotalFen, out PMTotalFen))
                PMTotalFen = Decimal.Parse(strPMTotalFen);
            if (Decimal.TryParse(strPMTotal, out PMTotal))
                PMTotal = Decimal.Parse(strPMTotal);
            if (PMTotal == PMTotalFen)
            { }
            else
            {
                ArrName.Add("第三章 评标办法");
                ArrUrl.Add(PGFJClassName);
                ArrError.Add("1");
                ArrType.Add("错误");
                ArrContent.Add(string.Format("项目管理机构分值不等于项目管理机构总分，请重新设置！"));
            }
            // Ceilings are 2, 3, 2 and 2 for the four groups. An unknown code gives 0, so any
            // positive value then fails.
            switch (ZBFS)
            {
                case "1":
                case "7":
                    {
                        TotalFen = 2;
                        break;
                    }
                case "2":
                case "3":
                case "8":
                case "9":
                    {
                        TotalFen = 3;
                        break;
                    }
                case "4":
                case "5":
                case "10":
                case "11":
                    {
                        TotalFen = 2;
                        break;
                    }
                case "6":
                case "12":
                    {
                        TotalFen = 2;
                        break;
                    }
            }
            // PMTotal, not PMTotalFen, is compared with the ceiling. Example: ZBFS 2 allows 3, so
            // 3 passes and 3.5 fails.
            if (TotalFen >= PMTotal)
            { }
            else
            {
                ArrName.Add("第三章 评标办法");
                ArrUrl.Add(PGFJClassName);
                ArrError.Add("1");
                ArrType.Add("错误");
                ArrContent.Add(string.Format("“项目管理机构”分值必须小于或等于{0}分！", TotalFen.ToString()));
            }

            //工程业绩
            TotalFen = 0;
            string strYeJiTotal = CommonBLL.GetValue(arrNameTotal, arrValueTotal, "评分标准商务部分工程业绩总分");
            decimal YeJiTotal = 0;
            if (Decimal.TryParse(strYeJiTotal, out YeJiTotal))
                YeJiTotal = Decimal.Parse(strYeJiTotal);
            // Performance ceilings are 2, 3, 3 and 2, so the 4/5/10/11 group allows one point more
            // here than for the management organisation.
            switch (ZBFS)
            {
                case "1":
                case "7":
                    {
                        TotalFen = 2;
                        break;
                    }
                case "2":
                case "3":
                case "8":
                case "9":
                    {
                        TotalFen = 3;
                        break;
                    }
                case "4":
                case "5":
                case "10":
                case "11":
                    {
                        TotalFen = 3;
                        break;
                    }
                case "6":
                case "12":
                    {
                        TotalFen = 2;
                        break;
                    }
            }
            // Example: ZBFS 6 allows 2, so 2 passes and 2.5 fails. An empty value is 0 and always
            // passes.
            if (TotalFen >= YeJiTotal)
            { }
            else
            {
                ArrName.Add("第三章 评标办法");
                ArrUrl.Add(PGFJClassName);
                ArrError.Add("1");
                ArrType.Add("错误");
                ArrContent.Add(string.Format("“工程业绩”分值必须小于或等于{0}分！", TotalFen.ToString()));
            }
            //市场信用评价
            string strXinYongTotal = CommonBLL.GetValue(arrNameTotal, arrValueTotal, "评分标准商务部分投标人市场信用评价总分");
            decimal XinYongTotal = 0;
            if (Decimal.TryParse(strXinYongTotal, out XinYongTotal))
                XinYongTotal = Decimal.Parse(strXinYongTotal);
            // This is an inclusive range the same for every ZBFS: 6 and 8 pass, and 5.5 and 8.5
            // fail. Empty text parses to 0 and fails.
            if (XinYongTotal >= 6 && XinYongTotal <= 8)
            { }
            else
            {
                ArrName.Add("第三章 评标办法");
                ArrUrl.Add(PGFJClassName);
                ArrError.Add("1");
                ArrType.Add("错误");
                ArrContent.Add(string.Format("“市场信用评价”分值必须在6~8分之间！"));
            }

            #region 商务标其他资料范本格式
            //-近年发生的重大诉讼及仲裁情况范本格式
            string strZBJSHTFJ8SSGLQS_ZBNR10 = CommonBLL.GetValue(arrNameTotal, arrValueTotal, "构成投标文件的材料商务标其他资料近年发生的重大诉讼及仲裁情况");
            // The three chapter-8 template options are checked the same way. When an option's flag
            // is "1", its .doc must exist under the project folder's word subfolder, otherwise an
            // error pointing to ZBWJ8.html is added, independent of ZBFS.
            if (strZBJSHTFJ8SSGLQS_ZBNR10.CompareTo("1") == 0)
            {
                // Path.Combine appends the relative word path to strprjPath, and the backslash
                // makes it a Windows-style path. File.Exists returns false rather than throwing
                // for a missing or inaccessible file.
                string strZBJSHTFJ8SSGLQS_SZFile1 = System.IO.Path.Combine(strprjPath, @"word\第八章商务标近年发生的重大诉讼及仲裁情况范本格式.doc");
                if (!System.IO.File.Exists(strZBJSHTFJ8SSGLQS_SZFile1))
                {
                    ArrName.Add("第八章 商务标其他资料-近年发生的重大诉讼及仲裁情况范本格式");
                    ArrUrl.Add("ZBWJ8.html");
                    ArrError.Add("1");
                    ArrType.Add("错误");
                    ArrContent.Add("勾选但未上传WORD格式范本文档！");
                }
            }

            //-正在实施和新承接的项目情况表范本格式
            string strZBJSHTFJ8ZZSSHXCJDXMQKB_ZBNR11 = CommonBLL.GetValue(arrNameTotal, arrValueTotal, "构成投标文件的材料商务标其他资料正在实施和新承接的项目情况表");
            if (strZBJSHTFJ8ZZSSHXCJDXMQKB_ZBNR11.CompareTo("1") == 0)
            {
                // Same rule for the projects-in-progress template. Only the flag key, the file
                // name and the section label differ.
                string strZBJSHTFJ8ZZSSHXCJDXMQKB_SZFile1 = System.IO.Path.Combine(strprjPath, @"word\第八章商务标正在实施和新承接的项目情况表范本格式.doc");
                if (!System.IO.File.Exists(strZBJSHTFJ8ZZSSHXCJDXMQKB_SZFile1))
                {
                    ArrName.Add("第八章 商务标其他资料-正在实施和新承接的项目情况表范本格式");
                    ArrUrl.Add("ZBWJ8.html");
                    ArrError.Add("1");
                    ArrType.Add("错误");
                    ArrContent.Add("勾选但未上传WORD格式范本文档！");
                }
            }

            //-自拟其他资料范本格式
            string strZBJSHTFJ8ZNQT_ZBNR12 = CommonBLL.GetValue(arrNameTotal, arrValueTotal, "构成投标文件的材料商务标其他资料自拟内容");
            if (strZBJSHTFJ8ZNQT_ZBNR12.CompareTo("1") == 0)
            {
                // Same rule for the free-form other-materials template. An unticked option is
                // never checked, so a missing file then adds nothing.
                string strZBJSHTFJ8ZNQT_SZFile1 = System.IO.Path.Combine(strprjPath, @"word\第八章商务标其他资料范本格式.doc");
                if (!System.IO.File.Exists(strZBJSHTFJ8ZNQT_SZFile1))
                {
                    ArrName.Add("第八章 商务标其他资料-自拟其他资料范本格式");
                    ArrUrl.Add("ZBWJ8.html");
                    ArrError.Add("1");
                    ArrType.Add("错误");
                    ArrContent.Add("勾选但未上传WORD格式范本文档！");
                }
            }
            #endregion

        }
    }
}
