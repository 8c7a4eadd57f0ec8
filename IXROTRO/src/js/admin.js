/*
 * admin.js - the back office's own script (/adminsoft/js/admin.js), loaded after jQuery 1.12 and
 * jquery-migrate by the frame (Index.aspx through MasterPage.Master) and by the pages inside it.
 * It holds the functions that the code-behind writes into its HTML and script strings:
 *
 *  frame (Index.aspx): $.fn.initJerichoTab / $.fn.jerichoTab (tab strip, one iframe per tab,
 *    named jerichotabiframe_N, class jerichotabiframeclass, inside #jerichotab_contentholder),
 *    $.fn.jscroll, sdmenuvol, onbotton (parent.onbotton from a tab), windowsdig / closedig (dialog).
 *  list shells: the list loader. A shell puts <form name="selectform" id="selectform"> around a
 *    <div id="listcontent"></div> and a <div id="listpager"></div> and calls
 *    loadlist('<%= LoadUrl %>'[, perpage]). The loader asks LoadUrl for the count (no form
 *    fields), then POSTs MaxPerPage, page_id, MinPageid, limitkey, limitclass for the rows.
 *    Filters and the sort go into LoadUrl's query (a non-empty query value wins over the form):
 *    listfilter(name, value), listsort(key[, cls]), listpage(n), reloadlist(), search(url),
 *    dbfilter(...) from MenuBotton.
 *  rows and forms: submiturl, callrun, select_ok, alselected (pickers; the choice is kept in
 *    alselectedlist), picload (album pictures into #piclist), removerpic, removeval, delinfolist,
 *    editsimpleshow, appendvariable, checkkeydes, WdatePicker; the article forms' editorinit
 *    (TinyMCE from js/tinymce/), addalbumpic, addlinklist; batchupload (the batch uploaders);
 *    cityselect (the region lists of the
 *    member forms, from City.aspx).
 */

/* ---------- helpers ---------- */

// The back office root (e.g. "/adminsoft/"), taken from this script's own address.
var adminroot = (function () {
    var s = document.getElementsByTagName('script');
    var src = (document.currentScript || s[s.length - 1] || {}).src || '';
    return src.replace(/js\/admin\.js(\?.*)?$/, '');
})();

// Sets name=value in url's query, replacing an existing value or appending the pair.
function setparam(url, name, value) {
    var re = new RegExp('([?&])' + name + '=[^&]*');
    var pair = name + '=' + encodeURIComponent(value);
    if (re.test(url)) {
        return url.replace(re, '$1' + pair);
    }
    return url + (url.indexOf('?') < 0 ? '?' : (/[?&]$/.test(url) ? '' : '&')) + pair;
}

// Reads name from url's query ('' when absent).
function getparam(url, name) {
    var m = new RegExp('[?&]' + name + '=([^&#]*)', 'i').exec(url);
    return m ? decodeURIComponent(m[1].replace(/\+/g, ' ')) : '';
}

// The form called name (by name or id), or the whole document.
function getform(name) {
    return $(document.forms[name] || document.getElementById(name) || document);
}

// Values of the checked boxes called name inside form formname.
function checkedvalues(formname, name) {
    return getform(formname).find('input:checkbox[name="' + name + '"]:checked').map(function () {
        return this.value;
    }).get();
}

// The element whose id (or else name) is id.
function field(id) {
    var f = $(document.getElementById(id));
    return f.length ? f : $('[name="' + id + '"]').first();
}

/* ---------- frame: tabs (jerichoTab) ---------- */

$.fn.jerichoTab = {
    tabs: [],
    count: 0,
    holder: null,
    strip: null,
    height: 0,

    // Adds a tab (or returns the open one with the same key) and selects it.
    addTab: function (o) {
        var api = $.fn.jerichoTab;
        var key = o.key || o.title;
        var tab = api.find(key);
        if (tab) {
            tab.data = o.data;
            tab.select();
            return tab;
        }
        tab = new JerichoTab(key, o, api.count++);
        api.tabs.push(tab);
        tab.select();
        return tab;
    },

    // The open tab with this key, or null.
    find: function (key) {
        var t = $.fn.jerichoTab.tabs;
        for (var i = 0; i < t.length; i++) {
            if (t[i].key === key) {
                return t[i];
            }
        }
        return null;
    }
};

// One tab: its strip item and its panel holding an iframe.
function JerichoTab(key, o, n) {
    var api = $.fn.jerichoTab;
    var self = this;
    this.key = key;
    this.data = o.data || {};
    this.opener = o.opener || '';
    this.name = 'jerichotabiframe_' + n;
    this.li = $('<li class="jerichotab_tab"><span class="tab_text"></span></li>').appendTo(api.strip);
    this.li.find('.tab_text').text(o.title).attr('title', o.title);
    this.li.click(function () { self.select(); });
    if (o.closeable) {
        $('<a class="tab_close" href="#body" title="关闭">×</a>').appendTo(this.li).click(function () {
            self.close();
            return false;
        });
    }
    this.panel = $('<div class="jerichotab_panel"></div>').appendTo(api.holder);
    this.iframe = $('<iframe class="jerichotabiframeclass" frameborder="0"></iframe>')
        .attr({ name: this.name, id: this.name })
        .css({ width: '100%', height: api.holder.height() })
        .appendTo(this.panel);
    this.iframe.on('load', function () { self.panel.find('.ajaxloading').remove(); });
}

JerichoTab.prototype.select = function () {
    var api = $.fn.jerichoTab;
    api.strip.children().removeClass('tab_selected');
    api.holder.children().hide();
    this.li.addClass('tab_selected');
    this.panel.show();
    return this;
};

JerichoTab.prototype.showLoader = function () {
    if (!this.panel.find('.ajaxloading').length) {
        this.panel.prepend('<div class="ajaxloading">正在加载中，请稍等...</div>');
    }
    return this;
};

// Loads data.dataLink into the tab's iframe, telling the page its window size.
JerichoTab.prototype.loadData = function () {
    var url = this.data.dataLink || 'about:blank';
    if (url !== 'about:blank' && !getparam(url, 'iframeheightwindow')) {
        url = setparam(url, 'iframeheightwindow', $.fn.jerichoTab.holder.height());
        url = setparam(url, 'iframewidthwindow', $.fn.jerichoTab.holder.width());
    }
    this.iframe.attr('src', url);
    return this;
};

// Closes the tab and selects the tab that opened it, or else the last one.
JerichoTab.prototype.close = function () {
    var api = $.fn.jerichoTab;
    var me = this;
    var wasselected = this.li.hasClass('tab_selected');
    this.li.remove();
    this.panel.remove();
    api.tabs = $.grep(api.tabs, function (t) { return t !== me; });
    if (wasselected && api.tabs.length) {
        var back = null;
        for (var i = 0; i < api.tabs.length; i++) {
            if (api.tabs[i].name === me.opener) {
                back = api.tabs[i];
            }
        }
        (back || api.tabs[api.tabs.length - 1]).select();
    }
};

// Builds the tab strip inside o.renderTo and opens o.tabs, selecting o.activeTabIndex.
$.fn.initJerichoTab = function (o) {
    var api = $.fn.jerichoTab;
    var box = $('<div class="jerichotab"></div>').attr('id', o.uniqueId || 'jerichotab');
    $(o.renderTo).empty().append(box);
    api.strip = $('<ul class="jerichotab_strip"></ul>').appendTo(box);
    api.holder = $('<div id="jerichotab_contentholder"></div>').css(o.contentCss || {}).appendTo(box);
    var first = [];
    $.each(o.tabs || [], function (i, t) {
        first.push(api.addTab(t).showLoader().loadData());
    });
    if (first.length) {
        first[o.activeTabIndex || 0].select();
    }
};

// A scroll box: the content simply scrolls inside the element.
$.fn.jscroll = function () {
    return this.css({ overflowX: 'hidden', overflowY: 'auto' });
};

// Folding menus: a click on .sdmenu's title shows or hides its content.
function sdmenuvol() {
    $('.sdmenu > .title').css('cursor', 'pointer').off('click.sdmenu').on('click.sdmenu', function () {
        $(this).parent().toggleClass('collapsed').children('.content').slideToggle('fast');
    });
}

// Opens url (relative to /adminsoft/) in a tab keyed by key (the title when key is not a string).
// An open tab is focused, and reloaded with url when reload is true. opener is the caller's iframe
// name; closing the tab goes back there.
function onbotton(title, url, reload, key, opener) {
    if (typeof key !== 'string' || key === '') {
        key = title;
    }
    var tab = $.fn.jerichoTab.find(key);
    if (tab && !reload) {
        return tab.select();
    }
    return $.fn.jerichoTab.addTab({ key: key, title: title, closeable: true, opener: opener, data: { dataType: 'iframe', dataLink: url } })
        .showLoader().loadData();
}

/* ---------- frame: dialog ---------- */

// Opens a modal dialog: content "iframe:URL" loads URL (relative to /adminsoft/) in an iframe
// named digiframe, told its height as digheight; any other content is shown as HTML.
function windowsdig(title, content, width, height, type) {
    closedig();
    var m = /^(\w+):([\s\S]*)$/.exec(content);
    var h = parseInt(height, 10) || 300;
    var mask = $('<div class="digmask" id="digmask"></div>').appendTo('body');
    var dig = $('<div class="dialog" id="dialog"><div class="digtitle"><span></span><a href="#body" title="关闭">×</a></div><div class="digcontent"></div></div>')
        .css({ width: width, marginLeft: -(parseInt(width, 10) || 400) / 2, marginTop: -(h + 30) / 2 })
        .appendTo('body');
    dig.find('.digtitle span').text(title);
    dig.find('.digtitle a').click(function () { closedig(); return false; });
    var body = dig.find('.digcontent').css('height', h);
    if ((m && m[1] === 'iframe') || (!m && type === 'iframe')) {
        var url = setparam(m ? m[2] : content, 'digheight', h);
        $('<iframe name="digiframe" id="digiframe" frameborder="0"></iframe>')
            .css({ width: '100%', height: h }).attr('src', url).appendTo(body);
    } else {
        body.html(m ? m[2] : content);
    }
    mask.show();
    dig.show();
}

// Closes the dialog.
function closedig() {
    $('#dialog, #digmask').remove();
}

/* ---------- list loader ---------- */

var adminlist = { url: '', per: 20, page: 0, total: 0 };

// Starts the list of a shell page: url is its LoadUrl, perpage the rows per page (20).
function loadlist(url, perpage) {
    adminlist.url = url;
    adminlist.per = perpage || adminlist.per;
    adminlist.page = 0;
    reloadlist();
}

// Asks the count (a request without form fields), then loads the current page.
function reloadlist() {
    if (!adminlist.url) {
        window.location.reload();
        return;
    }
    $('#listcontent').html('<div class="ajaxloading">正在加载中，请稍等...</div>');
    $.ajax({ url: adminlist.url, type: 'GET', cache: false, dataType: 'text' }).done(function (data) {
        var n = parseInt($.trim(data), 10);
        if (isNaN(n)) {
            $('#listcontent').html(data);
            return;
        }
        adminlist.total = n;
        var pages = Math.max(1, Math.ceil(n / adminlist.per));
        if (adminlist.page >= pages) {
            adminlist.page = pages - 1;
        }
        loadrows();
    });
}

// POSTs one page. Pages paged in the database use page_id, pages paged in memory use MinPageid
// with GetRange, which must stay within the list: a short list asks for its own length, and the
// last page asks for the final MaxPerPage rows.
function loadrows() {
    var per = adminlist.per;
    var max = Math.min(per, adminlist.total) || per;
    var data = {
        MaxPerPage: max,
        page_id: adminlist.page,
        MinPageid: Math.min(adminlist.page * per, Math.max(adminlist.total - max, 0)),
        limitkey: getparam(adminlist.url, 'limitkey'),
        limitclass: getparam(adminlist.url, 'limitclass')
    };
    $.ajax({ url: adminlist.url, type: 'POST', data: data, dataType: 'html' }).done(function (html) {
        $('#listcontent').html(html);
        listpager();
    });
}

// Writes the pager into #listpager.
function listpager() {
    var p = adminlist.page;
    var pages = Math.max(1, Math.ceil(adminlist.total / adminlist.per));
    var link = function (n, text) {
        return (n < 0 || n >= pages || n === p) ? '<span>' + text + '</span>'
            : '<a href="#body" onclick="listpage(' + n + ');return false;">' + text + '</a>';
    };
    var s = '<span class="pagerinfo">共 ' + adminlist.total + ' 条，第 ' + (p + 1) + '/' + pages + ' 页</span>';
    s += link(0, '首页') + link(p - 1, '上一页');
    for (var i = Math.max(0, p - 4); i < Math.min(pages, p + 5); i++) {
        s += i === p ? '<b>' + (i + 1) + '</b>' : link(i, String(i + 1));
    }
    s += link(p + 1, '下一页') + link(pages - 1, '尾页');
    $('#listpager').html(s);
}

// Shows page n (0-based).
function listpage(n) {
    adminlist.page = n;
    loadrows();
}

// Sets a filter of the list's query and reloads from the first page ('' clears it).
function listfilter(name, value) {
    loadlist(setparam(adminlist.url, name, value));
}

// Sorts by key; without cls the direction flips when the key is already the sort key.
function listsort(key, cls) {
    if (!cls) {
        cls = (getparam(adminlist.url, 'limitkey') === key && getparam(adminlist.url, 'limitclass') === 'asc') ? 'desc' : 'asc';
    }
    loadlist(setparam(setparam(adminlist.url, 'limitkey', key), 'limitclass', cls));
}

// Loads the list from another data URL (the file and template browsers' folders).
function search(url) {
    loadlist(url);
}

// MenuBotton filter item: item prefix+index filters the list on field=value; a second click
// on the same item clears the filter.
function dbfilter(prefix, fieldname, value, index, total, formname, selectall, checkall) {
    var item = $('#' + prefix + index);
    var on = !item.hasClass('hover');
    $('a.menuclick[id^="' + prefix + '"]').removeClass('hover');
    item.toggleClass('hover', on);
    select_none(formname, selectall, checkall);
    listfilter(fieldname, on ? value : '');
}

/* ---------- selection and setting requests ---------- */

// The select-all box checkall (or its twin selectall) sets every checkbox of the form.
function select_ok(formname, selectall, checkall) {
    var f = getform(formname);
    var on = f.find('input:checkbox[name="' + checkall + '"]').prop('checked');
    f.find('input:checkbox').prop('checked', !!on);
}

// Clears the select-all boxes.
function select_none(formname, selectall, checkall) {
    getform(formname).find('input:checkbox[name="' + checkall + '"], input:checkbox[name="' + selectall + '"]').prop('checked', false);
}

// Shows loadurl (the "please wait" page, relative to /adminsoft/) while a request runs.
function showloading(loadurl) {
    $('#loadlayer').remove();
    $('<div class="loadlayer" id="loadlayer"><iframe frameborder="0"></iframe></div>').appendTo('body')
        .find('iframe').attr('src', adminroot + loadurl);
}

// POSTs data to a Setting page, which answers "true" or "false", tells the result and reloads
// the list.
function postsetting(url, data, loadurl, oktext, notext, formname, selectall, checkall) {
    showloading(loadurl);
    $.ajax({ url: url, type: 'POST', data: data, dataType: 'text' }).always(function () {
        $('#loadlayer').remove();
    }).done(function (r) {
        if ($.trim(r) === 'true') {
            alert(oktext);
            select_none(formname, selectall, checkall);
            if (adminlist.url) {
                reloadlist();
            } else {
                reloadopener();
            }
        } else {
            alert(notext);
        }
    }).fail(function () {
        alert(notext);
    });
}

// The frame called name in the parent window (the tab that opened this page or dialog), or null.
function openerframe(name) {
    try {
        return name && window.parent !== window ? parent.frames[name] : null;
    } catch (e) {
        return null;
    }
}

// A form tab that saved: the list in the tab that opened it (query iframename) reloads.
function reloadopener() {
    var w = openerframe(getparam(window.location.search, 'iframename'));
    if (w && w.adminlist && w.adminlist.url) {
        w.reloadlist();
    }
}

// Picker dialogs (TemPlateMain, MailTemPlateMain, SEO/SEOSelect): puts the choice (alselectedlist,
// or else the boxes called name checked in form formname), joined by sep, into field inputid of
// the tab named iframename, then closes the dialog.
function pickerok(iframename, inputid, formname, name, sep) {
    var values = $.map(alselectedlist, function (s) { return s.value; });
    if (!values.length) {
        values = checkedvalues(formname, name);
    }
    var w = openerframe(iframename);
    if (w) {
        $(w.document).find('#' + inputid + ', [name="' + inputid + '"]').first().val(values.join(sep));
    }
    if (parent.closedig) {
        parent.closedig();
    }
}

// A form with a checked code: asks url (a Setting page's checkcode action, which answers "true"
// when the code is free), then runs next(), or tells takentext when the code is taken.
function checkfree(url, takentext, next) {
    $.ajax({ url: url, type: 'GET', cache: false, dataType: 'text' }).done(function (r) {
        if ($.trim(r) === 'true') {
            next();
        } else {
            alert(takentext);
        }
    });
}

// Row and page actions: asks confirmtext when ask is true, then POSTs the fields of form
// formname (without ASP.NET's own __ fields) to url.
function submiturl(url, loadurl, oktext, notext, ask, confirmtext, formname, selectall, checkall) {
    if (ask && !confirm(confirmtext)) {
        return;
    }
    var data = $.grep(getform(formname).find(':input').serializeArray(), function (f) {
        return f.name.indexOf('__') !== 0;
    });
    postsetting(url, $.param(data), loadurl, oktext, notext, formname, selectall, checkall);
}

// Batch setting: sets column dbname to value for the rows checked in boxes chkname, posting
// chkname="id,id,", dbname and value to url. needselect refuses an empty choice with
// noselecttext; ask asks confirmtext first.
function callrun(url, chkname, needselect, dbname, value, loadurl, confirmtext, noselecttext, ask, oktext, notext, formname, selectall, checkall) {
    var ids = checkedvalues(formname, chkname);
    if (needselect && !ids.length) {
        alert(noselecttext);
        return;
    }
    if (ask && !confirm(confirmtext)) {
        return;
    }
    var data = { dbname: dbname, value: value };
    data[chkname] = ids.length ? ids.join(',') + ',' : '';
    postsetting(url, data, loadurl, oktext, notext, formname, selectall, checkall);
}

/* ---------- pickers and form helpers ---------- */

// The picker's choice, in order: [{ id: key, value: value }].
var alselectedlist = [];

// Picker item key (a checkbox or li id, or any key) with value: chosen or dropped, marked with
// class cls on its row. single == 1 keeps one choice only.
function alselected(key, value, cls, single) {
    var el = document.getElementById(key);
    var at = -1;
    for (var i = 0; i < alselectedlist.length; i++) {
        if (alselectedlist[i].id === key) {
            at = i;
        }
    }
    var on = (el && el.type === 'checkbox') ? el.checked : at < 0;
    if (at >= 0) {
        alselectedlist.splice(at, 1);
    }
    if (on && single == 1) {
        $.each(alselectedlist, function (j, s) {
            var other = document.getElementById(s.id);
            if (other) {
                $(other).prop('checked', false).closest('.infolist, li').removeClass(cls);
            }
        });
        alselectedlist = [];
    }
    if (on) {
        alselectedlist.push({ id: key, value: value });
    }
    if (el) {
        $(el).closest('.infolist, li').toggleClass(cls, on);
    }
}

// Album select: loads the album's pictures (PicList.aspx) into #piclist.
function picload(amid) {
    $('#piclist').load(adminroot + 'PicList.aspx?amid=' + encodeURIComponent(amid) + '&freshid=' + Math.random());
}

// Drops a form's stored picture attr: clears the field, shows the empty picture and lets a click
// pick a new one.
function removerpic(liid, attr) {
    field(attr).val('');
    var a = $('#' + liid).find('a').first();
    a.removeAttr('ondblclick').attr('title', '选择文件').off('click').on('click', function () {
        parent.windowsdig('选择文件', 'iframe:FileManageUp.aspx?listfunction=filelist&filetype=img&checkfrom=picshow&getbyid=' + liid + '&fileinputid=' + attr + '&maxselect=1&iframename=' + self.frameElement.getAttribute('name'), '900px', '480px', 'iframe');
        return false;
    });
    a.find('img').attr('src', adminroot + 'images/pic.png');
}

// Removes val from the "|"-separated list in field id (e.g. albumlist "a.jpg|b.jpg|").
function removeval(id, val) {
    var f = field(id);
    var parts = (f.val() || '').split('|');
    var at = $.inArray(val, parts);
    if (at >= 0) {
        parts.splice(at, 1);
    }
    f.val(parts.join('|'));
}

// Removes a linked article: its item liid and id from the comma list in field fieldid.
function delinfolist(liid, id, fieldid) {
    $('#' + liid).remove();
    var f = field(fieldid);
    var parts = $.grep((f.val() || '').split(','), function (v) { return v !== '' && v !== String(id); });
    f.val(parts.join(','));
}

// Turns the textarea selector into a small TinyMCE editor (when TinyMCE is loaded).
function editsimpleshow(selector) {
    if (window.tinymce) {
        tinymce.init({ selector: selector, menubar: false, statusbar: false, plugins: 'link', toolbar: 'undo redo | bold italic underline | alignleft aligncenter alignright | link unlink' });
    }
}

// Article forms: the full TinyMCE editor on the content textarea (when it and TinyMCE are there).
function editorinit(selector) {
    if (window.tinymce && $(selector).length) {
        tinymce.init({ selector: selector, height: 420, menubar: false, promotion: false, branding: false, convert_urls: false,
            plugins: 'link image table lists code', toolbar: 'undo redo | blocks | bold italic underline forecolor | alignleft aligncenter alignright | bullist numlist | link image table | code' });
    }
}

// Article forms' album: adds picture path (relative to the site root) to list #albumpiclist with
// its picname[] and filedes[] inputs, and to the "|" list in #albumlist; a double click drops it.
function addalbumpic(path) {
    var li = $('<li><div class="albumpic"><p><img width="100" height="100"></p></div><div class="albuminput">'
        + '<p><input type="text" name="picname[]" style="width:550px;" maxlength="150" class="infoInput"></p>'
        + '<p><textarea name="filedes[]" style="width:550px;height:75px;" class="smallInput"></textarea></p></div></li>');
    li.find('img').attr('src', adminroot + '../' + path);
    li.dblclick(function () {
        $(this).remove();
        removeval('albumlist', path);
    });
    $('#albumpiclist').append(li);
    field('albumlist').val((field('albumlist').val() || '') + path + '|');
}

// Batch upload: posts the files chosen in file input inputid one at a time (field Filedata) to
// url, listing each file with the page's answer in #listid (okword is the answer for a saved file);
// done(saved count) runs after the last one.
function batchupload(url, inputid, listid, okword, done) {
    var files = $.makeArray(document.getElementById(inputid).files || []);
    var saved = 0;
    if (!files.length) {
        alert('请先选择文件');
        return;
    }
    var next = function () {
        var file = files.shift();
        if (!file) {
            if (done) {
                done(saved);
            }
            return;
        }
        var li = $('<li></li>').text(file.name + ' ……').appendTo('#' + listid);
        var data = new FormData();
        data.append('Filedata', file, file.name);
        $.ajax({ url: url, type: 'POST', data: data, processData: false, contentType: false, dataType: 'text' }).done(function (r) {
            r = $.trim(r);
            if (r === okword) {
                saved++;
            }
            li.text(file.name + ' ' + (r === okword ? '上传成功' : r));
        }).fail(function () {
            li.text(file.name + ' 上传失败');
        }).always(next);
    };
    next();
}

// Article forms' related articles: adds the did list ids to the comma list in field inputid and
// shows them in list listid (items from ArticleSetting.aspx?action=linklist).
function addlinklist(ids, inputid, listid) {
    var f = field(inputid);
    var all = $.grep((f.val() || '').split(','), function (v) { return v !== ''; });
    $.each(ids, function (i, id) {
        if ($.inArray(String(id), all) < 0) {
            all.push(String(id));
        }
    });
    f.val(all.join(','));
    $.ajax({ url: 'ArticleSetting.aspx?action=linklist&did=' + encodeURIComponent(all.join(',')), type: 'GET', cache: false, dataType: 'html' }).done(function (html) {
        $('#' + listid).html(html);
    });
}

// Mail templates: inserts the variable token (e.g. "[%email%]") into the content at the cursor.
function appendvariable(token) {
    var ed = window.tinymce && tinymce.get('content');
    if (ed) {
        ed.execCommand('mceInsertContent', false, token);
        return;
    }
    var t = field('content')[0];
    if (!t) {
        return;
    }
    if (typeof t.selectionStart === 'number') {
        var s = t.selectionStart;
        t.value = t.value.substring(0, s) + token + t.value.substring(t.selectionEnd);
        t.selectionStart = t.selectionEnd = s + token.length;
    } else {
        t.value += token;
    }
    t.focus();
}

// Keyword group picker: copies the group's keywords and description into the form of the tab
// that opened the dialog (query iframename), then closes the dialog.
function checkkeydes(keys, des) {
    var doc = $((openerframe(getparam(window.location.search, 'iframename')) || window).document);
    doc.find('#keywords, [name="keywords"]').first().val(keys);
    doc.find('#description, [name="description"]').first().val(des);
    if (parent.closedig) {
        parent.closedig();
    }
}

// Date picker: a small box under input o.el to choose a date and time, written in o.dateFmt.
function WdatePicker(o) {
    var el = typeof o.el === 'string' ? document.getElementById(o.el) : o.el;
    if (!el) {
        return;
    }
    $('#wdatebox').remove();
    var pos = $(el).offset();
    var box = $('<div class="wdatebox" id="wdatebox"><input type="datetime-local" step="1"> <input type="button" class="botton" value="确定"> <input type="button" class="botton" value="清空"></div>')
        .css({ left: pos.left, top: pos.top + $(el).outerHeight() }).appendTo('body');
    var input = box.find('input').eq(0).val((el.value || '').replace(' ', 'T'));
    box.find('input').eq(1).click(function () {
        var m = /^(\d{4})-(\d\d)-(\d\d)T(\d\d):(\d\d)(?::(\d\d))?/.exec(input.val());
        if (m) {
            el.value = (o.dateFmt || 'yyyy-MM-dd HH:mm:ss').replace('yyyy', m[1]).replace('MM', m[2]).replace('dd', m[3])
                .replace('HH', m[4]).replace('mm', m[5]).replace('ss', m[6] || '00');
        }
        box.remove();
    });
    box.find('input').eq(2).click(function () {
        el.value = '';
        box.remove();
    });
}

// Cascading region lists (City.aspx): the selects ids (country, province, city, district, each
// with a first empty option) are filled in turn; values are the region ids shown selected.
function cityselect(ids, values) {
    values = values || [];
    var fill = function (i, parentid) {
        for (var k = i; k < ids.length; k++) {
            $('#' + ids[k]).find('option:gt(0)').remove();
        }
        if (i >= ids.length || (i > 0 && !(parseInt(parentid, 10) > 0))) {
            return;
        }
        $.ajax({ url: adminroot + 'City.aspx', data: { parentid: parentid, verid: values[i] || 0 }, cache: false, dataType: 'html' }).done(function (html) {
            var s = $('#' + ids[i]).append(html);
            if (values[i]) {
                values[i] = 0;
                fill(i + 1, s.val());
            }
        });
    };
    $.each(ids, function (i, id) {
        $('#' + id).change(function () {
            fill(i + 1, this.value);
        });
    });
    fill(0, 0);
}
