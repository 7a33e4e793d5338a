/*
 * SGCardControl.js - the page client object (own code, not a stand-in).
 * The script that HtmlEngine/src/HtmlEngine.cs writes into every page creates
 * "var CFClient = new SGCardControl();" and calls only the members below: the display-name /
 * control-id tables, value get/set, the dictionary, checkbox and radio bindings, the style
 * settings and the validate[...] check. A "FldName" here is a control id ('CFClient' + field).
 * Plain ES3 for the old IE engine of the host; the file is ASCII (messages are \u escapes).
 */
function SGCardControl()
{
    var me = this;
    var m_Opt = {};     // per control: date format, relation, filter, callback, max/min, group, limit, separators, auto size

    this.m_ArrDspName = [];
    this.m_ArrFldName = [];
    this.m_ArrCheckboxFild = [];
    this.m_ArrRadioName = [];
    this.m_ArrRadioFild = [];
    this.m_ArrOnKeyupFild = [];
    this.m_bEditMode = true;
    this.m_bViewMode = false;
    this.m_strColorNotbeEmpty = '#FFFFC0';
    this.m_strImgDragDic = '';
    this.m_strDic = '';

    function ctrl(strID) { return $(document.getElementById(strID) || []); }
    function opt(strID) { return m_Opt[strID] || (m_Opt[strID] = {}); }
    function str(v) { return (v === undefined || v === null) ? '' : String(v); }

    // items [id, name] of a dictionary in m_strDic ("name\nid\bname\nid\bname" joined by \f);
    // a name that is not a dictionary but a list "a,b" gives its own parts
    function dicItems(strName)
    {
        var arrDic = me.m_strDic.split('\f'), arr, a = [], i, j;
        for (i = 0; i < arrDic.length; i++)
        {
            arr = arrDic[i].split('\n');
            if (arr[0] != strName)
                continue;
            for (j = 1; j < arr.length; j++)
                a.push(arr[j].split('\b'));
            return a;
        }
        arr = strName.split(',');
        for (j = 0; arr.length > 1 && j < arr.length; j++)
            a.push([arr[j], arr[j]]);
        return a;
    }

    function dicSelect(strDic)
    {
        var $s = $('<select></select>'), a = dicItems(strDic), i;
        $s.append($('<option></option>').val('').text(''));
        for (i = 0; i < a.length; i++)
            $s.append($('<option></option>').val(a[i][0]).text(str(a[i][1])));
        return $s;
    }

    function callback(strID, strValue)
    {
        var cb = opt(strID).callback;
        if (cb && typeof window[cb[0]] == 'function')
            window[cb[0]](strID, strValue, cb[1]);
    }

    var RX = {
        integer: [/^(([1-9]\d*)|(-[1-9]\d*)|0)$/, '\u4ec5\u9650\u8f93\u5165\u6574\u6570'],             // only integers
        number: [/^[-]?\d+[.]?\d*$/, '\u4ec5\u9650\u8f93\u5165\u5b9e\u6570'],                          // only real numbers
        email: [/^\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*$/, 'Email \u683c\u5f0f\u4e0d\u6b63\u786e'], // bad e-mail
        onlyNumber: [/^[0-9]*$/, '\u4ec5\u9650\u8f93\u5165\u6570\u5b57'],                               // only digits
        onlyLetter: [/^[A-Za-z]+$/, '\u4ec5\u9650\u8f93\u5165\u5b57\u6bcd'],                            // only letters
        noSpecialCaracters: [/^[A-Za-z0-9]+$/, '\u4ec5\u9650\u8f93\u5165\u5b57\u6bcd\u548c\u6570\u5b57'] // letters and digits
    };

    // checks one control against its validate[...] class, marks it, returns the message ('' = passed)
    function check($f)
    {
        var m = /validate\[(.*)\]/.exec($f.attr('class') || ''), rules = [], arr, strMsg = '', t, i;
        if (!m)
            return '';
        arr = m[1].split(/\[|,|\]/);
        for (i = 0; i < arr.length; i++)
            if (arr[i] !== '') rules.push(arr[i]);

        var v = me.GetValueByFldName($f.attr('id')), n = parseFloat(v);
        for (i = 0; i < rules.length; i++)
        {
            t = rules[i + 1];
            switch (rules[i])
            {
                case 'required': if ($.trim(v) == '') strMsg += '\u4e0d\u80fd\u4e3a\u7a7a\uff0c'; break;   // must not be empty
                case 'minSize': if (v != '' && v.length < +t) strMsg += '\u4e0d\u80fd\u5c11\u4e8e ' + t + ' \u4e2a\u5b57\uff0c'; break;
                case 'maxSize': if (v.length > +t) strMsg += '\u4e0d\u80fd\u8d85\u8fc7 ' + t + ' \u4e2a\u5b57\uff0c'; break;
                case 'min': if (v != '' && n < parseFloat(t)) strMsg += '\u4e0d\u80fd\u5c0f\u4e8e ' + t + '\uff0c'; break;
                case 'max': if (v != '' && n > parseFloat(t)) strMsg += '\u4e0d\u80fd\u5927\u4e8e ' + t + '\uff0c'; break;
                case 'custom': if (v != '' && RX[t] && !RX[t][0].test(v)) strMsg += RX[t][1] + '\uff0c'; break;
                case 'funcCall':
                    if (typeof window[t] == 'function')
                    {
                        t = window[t]($f, rules, i, {});
                        if (t) strMsg += t + '\uff0c';
                    }
                    break;
                default: break;
            }
        }
        strMsg = strMsg.replace(/\uff0c$/, '');
        $f.css('border', strMsg ? ('1px solid ' + ($f.attr('weakvalidation') == 'true' ? 'orange' : 'red')) : '').attr('title', strMsg);
        return strMsg;
    }

    // ---- values

    this.IsControlExist = function (strFldName) { return document.getElementById(strFldName) != null; };

    this.SetValueByFldName = function (strFldName, strValue)
    {
        var e = document.getElementById(strFldName), v = str(strValue), tag;
        if (!e)
            return;
        tag = e.tagName.toLowerCase();
        if (tag == 'select' && v != '' && !$(e).find('option').filter(function () { return this.value == v; }).length)
            $(e).append($('<option></option>').val(v).text(v));
        if (tag == 'input' || tag == 'textarea' || tag == 'select')
            $(e).val(v);
        else
        {
            $(e).text(v);
            e.innerHTML = e.innerHTML.replace(/\r?\n/g, '<br>');
        }
    };

    this.GetValueByFldName = function (strFldName)
    {
        var e = document.getElementById(strFldName), tag;
        if (!e)
            return '';
        tag = e.tagName.toLowerCase();
        if (tag == 'input' || tag == 'textarea' || tag == 'select')
            return str($(e).val());
        return str(e.innerText !== undefined ? e.innerText : $(e).text());
    };

    this.SetValueByDspName = function (strDspName, strValue)
    {
        var i = $.inArray(strDspName, this.m_ArrDspName);
        if (i >= 0)
            this.SetValueByFldName(this.m_ArrFldName[i], strValue);
    };

    this.GetValueByDspName = function (strDspName)
    {
        var i = $.inArray(strDspName, this.m_ArrDspName);
        return i >= 0 ? this.GetValueByFldName(this.m_ArrFldName[i]) : '';
    };

    // auto width (measured with ACAD_Ruler) and auto height (scrollHeight); the settings are minimums in px
    this.OnKeyUp = function (strFldName)
    {
        var $c = ctrl(strFldName), o = opt(strFldName), $r = $('#ACAD_Ruler');
        if (!$c.length)
            return;
        if (o.autoWidth)
        {
            $r.css('font-size', $c.css('font-size')).text(this.GetValueByFldName(strFldName));
            $c.css('width', Math.max(o.autoWidth, ($r.width() || 0) + 16) + 'px');
        }
        if (o.autoHeight)
        {
            $c.css('height', o.autoHeight + 'px');
            $c.css('height', Math.max(o.autoHeight, $c[0].scrollHeight) + 'px');
        }
    };

    // ---- validation

    this.InitValidation = function ()
    {
        $(document).on('blur change', '[class*="validate["]', function () { check($(this)); });
    };

    // true when every validate[...] control passes; a failing weakvalidation="true" control is marked but does not block
    this.Validation = function ()
    {
        var bOK = true;
        $('[class*="validate["]').each(function () {
            if (check($(this)) != '' && $(this).attr('weakvalidation') != 'true')
                bOK = false;
        });
        return bOK;
    };

    // ---- bindings

    this.BindSelectUser = function (strFldName) { opt(strFldName).selectUser = true; };

    this.BindSelectDate = function (strFldName, strFmt)
    {
        opt(strFldName).dateFmt = strFmt || 'yyyy-MM-dd';
        ctrl(strFldName).attr('placeholder', opt(strFldName).dateFmt);
    };

    this.SetRelationID = function (strFldName, strRelationID) { opt(strFldName).relationID = strRelationID; };
    this.SetFilterDefine = function (strFldName, strName, strValue) { opt(strFldName).filter = [strName, strValue]; };
    this.SetCallback = function (strFldName, strCallback, strField) { opt(strFldName).callback = [strCallback, strField]; };
    this.SetMaxMin = function (strFldName, strMaxMin) { opt(strFldName).maxMin = strMaxMin; };
    this.SetGroup = function (strFldName, strGroup) { opt(strFldName).group = strGroup; };
    this.SetLimit = function (strFldName, strLimit) { opt(strFldName).limit = strLimit; };
    this.SetControlIDSepartor = function (strFldName, strSep) { opt(strFldName).idSep = strSep; };
    this.SetControlNameSepartor = function (strFldName, strSep) { opt(strFldName).nameSep = strSep; };

    // multi-select: a drop-down after the text box; each pick appends the item's name (name separator, default ',')
    this.BindPopDic = function (strFldName, strDicName)
    {
        var $c = ctrl(strFldName), $s = dicSelect(strDicName);
        if (!$c.length)
            return;
        $s.change(function () {
            var v = $c.val(), strName = $s.find('option:selected').text();
            if ($s.val() != '')
                $c.val(v + (v != '' ? (opt(strFldName).nameSep || ',') : '') + strName);
            $s.val('');
            callback(strFldName, $c.val());
        });
        $c.after($s);
    };

    // single choice: the text box becomes a select with the same id, name, class and style; its value is the item's id
    this.BindFixDic = function (strFldName, strDicName)
    {
        var $c = ctrl(strFldName), $s = dicSelect(strDicName), v;
        if (!$c.length || $c[0].tagName.toLowerCase() == 'select')
            return;
        v = $c.val();
        $s.attr('id', strFldName).attr('name', $c.attr('name') || strFldName);
        $s.attr('class', $c.attr('class') || '').attr('style', $c.attr('style') || '');
        if ($c.attr('weakvalidation'))
            $s.attr('weakvalidation', $c.attr('weakvalidation'));
        if ($c.attr('readonly'))
            $s.attr('disabled', true);
        $s.change(function () { callback(strFldName, $s.val()); });
        $c.replaceWith($s);
        this.SetValueByFldName(strFldName, v);
    };

    this.BindDragDic = function (strFldName, strDicName) { this.BindFixDic(strFldName, strDicName); };

    // a checkbox 'Checkbox_' + id labelled strName; the hidden text box keeps '1' / '0'
    this.BindSingleCheckBox = function (strFldName, strName)
    {
        var $c = ctrl(strFldName), $b = $('<input type="checkbox"/>').attr('id', 'Checkbox_' + strFldName);
        this.m_ArrCheckboxFild.push(strFldName);
        $b.click(function () { $c.val(this.checked ? '1' : '0'); });
        $c.hide().after($('<label></label>').append($b).append(document.createTextNode(strName)));
    };

    // the page's radios named strRdoName carry the value; the hidden text box keeps the checked one
    this.BindRadio = function (strFldName, strRdoName)
    {
        var $c = ctrl(strFldName);
        this.m_ArrRadioName.push(strRdoName);
        this.m_ArrRadioFild.push(strFldName);
        $c.hide();
        $('input[name=\'' + strRdoName + '\']').click(function () { $c.val(this.value); });
    };

    // ---- styles (sizes in px)

    this.SetControlReadOnly = function (strFldName)
    {
        var $c = ctrl(strFldName);
        $c.attr('readonly', true);
        if ($c.length && $c[0].tagName.toLowerCase() == 'select')
            $c.attr('disabled', true);
    };

    this.SetControlUnDisplay = function (strFldName) { ctrl(strFldName).hide(); };
    this.SetControlLength = function (strFldName, nLength) { ctrl(strFldName).css('width', nLength + 'px'); };
    this.SetControlHeight = function (strFldName, nHeight) { ctrl(strFldName).css('height', nHeight + 'px'); };

    this.SetControlAutoWidth = function (strFldName, nMin)
    {
        opt(strFldName).autoWidth = nMin || 1;
        if ($.inArray(strFldName, this.m_ArrOnKeyupFild) < 0)
            this.m_ArrOnKeyupFild.push(strFldName);
    };

    this.SetControlAutoHeight = function (strFldName, nMin)
    {
        opt(strFldName).autoHeight = nMin || 1;
        if ($.inArray(strFldName, this.m_ArrOnKeyupFild) < 0)
            this.m_ArrOnKeyupFild.push(strFldName);
    };

    this.SetControlCss = function (strFldName, strName, strValue) { ctrl(strFldName).css(strName, strValue); };
    this.SetControlAttr = function (strFldName, strName, strValue) { ctrl(strFldName).attr(strName, strValue); };
}
