/*
 * Builds the admin form for adding a document. On the first request it reads the model id and
 * category id from the query string and loads the model's custom attributes. Each attribute
 * becomes an HTML table row, and may also add lines to three JavaScript fragments: editor setup,
 * copying editor content into the posted form data, and required-field checks. The markup reads
 * these fragments from protected string fields. It then fills Literal2 to Literal7 with
 * recommendation checkboxes, two category lists, subject options, form-group options and
 * member-class permission checkboxes. mid and tid are read on every request, but the rest is built
 * only when the request is not a postback.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using GALVATRA.Web;
using GALVATRA.Model;
using GALVATRA.Pager;
using RALDENO.Common;
using System.Drawing.Imaging;
using System.Linq;
using MySoft.Data;
using GALVATRA.Caches;

namespace IXROTRO.AdminSoft.Article
{
    /// <summary>
    /// 添加文档
    /// </summary>
    public partial class ArticleAdd : AdminPage
    {
        /// <summary>
        /// 构造对象
        /// </summary>
        GALVATRAAdmin bllAdmin = new GALVATRAAdmin();
        /// <summary>
        /// 构造对象
        /// </summary>
        GALVATRAModelAtt bllModelAtt = new GALVATRAModelAtt();
        /// <summary>
        /// 自定义属性对象
        /// </summary>
        protected model modelview = new model();
        /// <summary>
        /// 自定义属性对象
        /// </summary>
        private GALVATRAModel bllModel = new GALVATRAModel();
        /// <summary>
        /// 文档推荐属性对象
        /// </summary>
        private GALVATRADocumentLabel bllDocumentLabel = new GALVATRADocumentLabel();
        /// <summary>
        /// 栏目对象
        /// </summary>
        private GALVATRATypeList bllTypeList = new GALVATRATypeList();
        /// <summary>
        /// Model id from the query string, 0 when absent. It picks which attributes, recommendation
        /// labels, categories and subjects appear on the form.
        /// </summary>
        protected int mid = 0;

        /// <summary>
        /// Category id from the query string. The row with the same tid in Literal3 gets the
        /// selected attribute.
        /// </summary>
        protected int tid = 0;
        /// <summary>
        /// JavaScript lines, one editsimpleshow call per editor-type attribute other than content.
        /// They are emitted into the page by the markup.
        /// </summary>
        protected string editsimpleshow = string.Empty;
        /// <summary>
        /// JavaScript branches that run inside a loop over formData. Each one replaces an editor
        /// field's posted value with its tinyMCE content.
        /// </summary>
        protected string formDatas = string.Empty;
        /// <summary>
        /// JavaScript checks for attributes with isvalidate == 1. A failed check focuses the field,
        /// shows an alert and returns false.
        /// </summary>
        protected string validates = string.Empty;
        /// <summary>
        /// Per-load serial: "SN", then a yyyyMMddHHmmss timestamp, then three random digits, 19
        /// characters in all.
        /// </summary>
        protected string tsn = string.Empty;
        /// <summary>
        /// Number of recommendation labels for this model in the current language. It is set only
        /// on the first request.
        /// </summary>
        protected int doclabelcount = 0;
        protected void Page_Load(object sender, EventArgs e)
        {  
            // Runs before the query string is read or anything is built, and on postbacks as well.
            bllAdmin.CheckIsLogin();
            mid = UrlOper.GetInt("mid", 0);//接受模型属性id
            tid = UrlOper.GetInt("tid", 0);//接受栏目属性id
            // Everything below runs only on the first request. On a postback the fields above keep
            // their initial values, so tsn and the script strings stay empty.
            if (this.Page.IsPostBack) return;
            IframeName = GetString("iframename");//框架对象,用于子窗口调用父窗口本窗体调用
            IframeHeightWindow = GetString("iframeheightwindow");//框架高度调整，用于子窗口调用父窗口本窗体调用
            Tab = "true";//作为ajax请求使用
            ReFalse = 1;//验证返回前台的是否转换为"false" "true"
            //构造模型信息
            modelview = bllModel.GetModel(mid);
            //生成文档唯一的标识
            tsn = "SN" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + Rand.MakeRandomString("0123456789", 3);
            StringBuilder editsimpleshow_s = new StringBuilder();//构造删除指定编辑器
            StringBuilder formDatas_s = new StringBuilder();//构造表单获取编辑器数据
            StringBuilder validates_s = new StringBuilder();//构造表单验证数据
            StringBuilder Literal1_s = new StringBuilder();//构造域属性
            // Starts as an empty list so oj is never null before one of the filters below replaces
            // it.
            var oj = new SourceList<model_att>();
            //判断是否绑定自定义属性
            if (mid > 1)
            {
                // For a model id above 1, only that model's attributes with isclass == 1 are used.
                oj = bllModelAtt.GetAll().FindAll(p => p.mid == mid && p.isclass == 1);
            }
            else
            {
                // For mid 1 or less, shared rows are added. Example with mid 1: rows with mid 1,
                // plus rows with mid 0 and aid 7 or less, in both cases only where isclass is 1.
                oj = bllModelAtt.GetAll().FindAll(p => (p.mid == mid || (p.mid == 0 && p.aid <= 7)) && p.isclass == 1);
            }
            // The order of oj sets the order of the form rows and of the generated script lines.
            foreach (model_att modelAtt in oj)
            {
                // The content editor gets no editsimpleshow call; every other editor attribute
                // gets one.
                if (modelAtt.inputtype == "editor" && modelAtt.attrname != "content")
                {
                    editsimpleshow_s.AppendLine("\t\teditsimpleshow(\"#" + modelAtt.attrname + "\");");
                }
                // Every editor field, content included, gets a branch. Its submitted value then
                // comes from tinyMCE.get(name).getContent() rather than from the raw textarea.
                if (modelAtt.inputtype == "editor")
                {
                    formDatas_s.AppendLine("\t\t\t\tif (formData[i].name == \"" + modelAtt.attrname + "\"){");
                    formDatas_s.AppendLine("\t\t\t\t\tformData[i].value=tinyMCE.get('" + modelAtt.attrname + "').getContent();");
                    formDatas_s.AppendLine("\t\t\t\t}");
                }
                if (modelAtt.isvalidate == 1)
                {
                    // validatetext is written straight into the match call and followed by "ig".
                    // It therefore has to be a regex literal without flags, such as /^\d+$/. A
                    // null match fails the check.
                    if (!modelAtt.validatetext.StrIsNullOrEmpty())
                    {
                        validates_s.AppendLine("\t\t\t\tif(get['" + modelAtt.attrname + "'].match(" + modelAtt.validatetext + "ig)==null) {");
                    }
                    else
                    {
                        // With no pattern set, the check only fails when the field is empty.
                        validates_s.AppendLine("\t\t\t\tif(get['" + modelAtt.attrname + "']==''){");
                    }
                    // This addresses the field as document.docadd.<attrname>, so the form in the
                    // markup must be named docadd and each input named after its attribute.
                    validates_s.AppendLine("\t\t\t\tdocument.docadd." + modelAtt.attrname + ".focus();");
                    // The alert joins the attribute's typename with article_js_input_err, a script
                    // variable the page has to define.
                    validates_s.AppendLine("\t\t\t\talert('" + modelAtt.typename + "'+article_js_input_err);");
                    validates_s.AppendLine("\t\t\t\treturn false;");
                    validates_s.AppendLine("\t\t\t}");
                }
                Literal1_s.AppendLine("\t\t\t\t\t\t<tr class=\"trstyle2\">");
                // For required fields the title cell class becomes trtitle011; otherwise it stays
                // trtitle01.
                string isvalidate = string.Empty;
                if (modelAtt.isvalidate == 1)
                {
                    isvalidate = "1";
                }
                Literal1_s.AppendLine("\t\t\t\t\t\t\t<td class=\"trtitle01" + isvalidate + "\">" + modelAtt.typename + "</td>");
                Literal1_s.AppendLine("\t\t\t\t\t\t\t<td class=\"trtitle02\">");
                // The four scalar types share one text input. attrsize and attrlenther become its
                // size and maxlength.
                if (modelAtt.inputtype == "string" || modelAtt.inputtype == "int" || modelAtt.inputtype == "float" || modelAtt.inputtype == "decimal")
                {
                    string str = string.Empty;
                    // Numeric types start at "0" so an untouched field still posts a number;
                    // string fields start empty.
                    if (modelAtt.inputtype == "int" || modelAtt.inputtype == "float" || modelAtt.inputtype == "decimal")
                    {
                        str = "0";//如果类型符合字段类型就默认为0
                    }
                    Literal1_s.AppendLine("\t\t\t\t\t\t\t\t<input type=\"text\" name=\"" + modelAtt.attrname + "\" size=\"" + modelAtt.attrsize + "\" id=\"" + modelAtt.attrname + "\" value=\"" + str + "\" maxlength=\"" + modelAtt.attrlenther + "\" class=\"infoInput\"/>");
                }
                else if (modelAtt.inputtype == "text" || modelAtt.inputtype == "editor")
                {
                    // Text and editor attributes both render a textarea whose height is attrrow
                    // pixels. Editor ones are the ids the generated scripts address.
                    Literal1_s.AppendLine("\t\t\t\t\t\t\t\t<textarea name=\"" + modelAtt.attrname + "\" id=\"" + modelAtt.attrname + "\"  style=\"width:99%;height:" + modelAtt.attrrow + "px;\" class=\"infoInput\"></textarea>");
                }
                else if (modelAtt.inputtype == "htmltext")
                {
                    // Same textarea as plain text, but htmltext gets no entries in the editor
                    // scripts.
                    Literal1_s.AppendLine("\t\t\t\t\t\t\t\t<textarea name=\"" + modelAtt.attrname + "\" id=\"" + modelAtt.attrname + "\"  style=\"width:99%;height:" + modelAtt.attrrow + "px;\" class=\"infoInput\"></textarea>");
                }
                else if (modelAtt.inputtype == "img")
                {
                    // The file dialog gets getbyid and fileinputid. These name the preview list
                    // item and the hidden input, which share the attribute name. maxselect=1
                    // limits it to one image.
                    Literal1_s.AppendLine("\t\t\t\t\t\t\t\t<ul class=\"addpiclist\">");
                    Literal1_s.AppendLine("\t\t\t\t\t\t\t\t\t<li id=\"addsrli" + modelAtt.attrname + "\"><a title=\"" + this.GetText("selectfile_botton") + "\" onclick=\"javascript:parent.windowsdig('" + this.GetText("filemanage_select_title") + "','iframe:FileManageUp.aspx?listfunction=filelist&filetype=img&checkfrom=picshow&getbyid=addsrli" + modelAtt.attrname + "&fileinputid=" + modelAtt.attrname + "&maxselect=1&iframename='+self.frameElement.getAttribute('name'),'900px','480px','iframe')\" href=\"#body\"><p><img id=\"addsr" + modelAtt.attrname + "\" width=\"100\" height=\"100\" src=\"../images/pic.png\"></p></a></li>");
                    Literal1_s.AppendLine("\t\t\t\t\t\t\t\t</ul>");
                    // This hidden input carries the chosen image under the attribute's name; it
                    // starts empty.
                    Literal1_s.AppendLine("\t\t\t\t\t\t\t\t<input type=\"hidden\" name=\"" + modelAtt.attrname + "\" value=\"\" id=\"" + modelAtt.attrname + "\"/>");
                }
                else if (modelAtt.inputtype == "selectinput")
                {
                    // Free-text input paired with a dropdown. Both can be filled, but only the
                    // text box is posted under the attribute's name.
                    Literal1_s.AppendLine("\t\t\t\t\t\t\t\t<input type=\"text\" name=\"" + modelAtt.attrname + "\" size=\"" + modelAtt.attrsize + "\" id=\"" + modelAtt.attrname + "\" value=\"\" maxlength=\"" + modelAtt.attrlenther + "\" class=\"infoInput\"/>");
                    // The dropdown's name gets the suffix selectinputvalue so it does not post
                    // under the same name. Its onchange copies the choice into the text box.
                    Literal1_s.AppendLine("\t\t\t\t\t\t\t\t<select size=\"1\" name=\"" + modelAtt.attrname + "selectinputvalue\" onchange=\"javascript:$('#" + modelAtt.attrname + "').val(this.value)\">");
                    Literal1_s.AppendLine("\t\t\t\t\t\t\t\t\t<option value=\"\">" + GetText("botton_select_name") + modelAtt.typename + "</option>");
                    // Choices come from attrvalue split on CRLF, one option per line; for example,
                    // "A\r\nB" gives options A and B.
                    string[] refile = StringArray.SplitString(modelAtt.attrvalue, "\r\n");//转为数组
                    for (int k = 0; k < refile.Length; k++)
                    {
                        Literal1_s.AppendLine("\t\t\t\t\t\t\t\t\t<option value=\"" + refile[k] + "\">" + refile[k] + "</option>");
                    }
                    Literal1_s.AppendLine("\t\t\t\t\t\t\t\t</select>");
                }
                else if (modelAtt.inputtype == "addon")
                {
                    // Text input plus a file dialog opened with filetype=file, which writes the
                    // pick into the input with this id.
                    Literal1_s.AppendLine("\t\t\t\t\t\t\t\t<input type=\"text\" name=\"" + modelAtt.attrname + "\" size=\"" + modelAtt.attrsize + "\" id=\"" + modelAtt.attrname + "\" value=\"\" maxlength=\"" + modelAtt.attrlenther + "\" class=\"infoInput\"/>");
                    Literal1_s.AppendLine("\t\t\t\t\t\t\t\t<a class=\"filecheck\" onclick=\"javascript:parent.windowsdig('" + this.GetText("filemanage_select_title") + "','iframe:FileManageUp.aspx?listfunction=filelist&filetype=file&checkfrom=input&getbyid=&fileinputid=" + modelAtt.attrname + "&maxselect=1&iframename='+self.frameElement.getAttribute('name'),'900px','480px','iframe')\" href=\"#body\">" + this.GetText("selectfile_botton") + "</a>");
                }
                else if (modelAtt.inputtype == "video")
                {
                    // Same as the attachment case, but the dialog is opened with filetype=mover.
                    Literal1_s.AppendLine("\t\t\t\t\t\t\t\t<input type=\"text\" name=\"" + modelAtt.attrname + "\" size=\"" + modelAtt.attrsize + "\" id=\"" + modelAtt.attrname + "\" value=\"\" maxlength=\"" + modelAtt.attrlenther + "\" class=\"infoInput\"/>");
                    Literal1_s.AppendLine("\t\t\t\t\t\t\t\t<a class=\"movercheck\" onclick=\"javascript:parent.windowsdig('" + this.GetText("filemanage_select_title") + "','iframe:FileManageUp.aspx?listfunction=filelist&filetype=mover&checkfrom=input&getbyid=&fileinputid=" + modelAtt.attrname + "&maxselect=1&iframename='+self.frameElement.getAttribute('name'),'900px','480px','iframe')\" href=\"#body\">" + this.GetText("selectfile_botton") + "</a>");
                }
                else if (modelAtt.inputtype == "datetime")
                {
                    Literal1_s.AppendLine("\t\t\t\t\t\t\t\t<input type=\"text\" name=\"" + modelAtt.attrname + "\" size=\"" + modelAtt.attrsize + "\" id=\"" + modelAtt.attrname + "\" value=\"\" maxlength=\"" + modelAtt.attrlenther + "\" class=\"infoInput\"/>");
                    // The date picker fills the input read-only with the yyyy-MM-dd HH:mm:ss
                    // format.
                    Literal1_s.AppendLine("\t\t\t\t\t\t\t\t<a class=\"datetime\" onclick=\"WdatePicker({el:'" + modelAtt.attrname + "',readOnly:true,dateFmt:'yyyy-MM-dd HH:mm:ss'})\" href=\"#body\">" + this.GetText("selectdata_botton") + "</a>");
                }
                else if (modelAtt.inputtype == "select")
                {
                    Literal1_s.AppendLine("\t\t\t\t\t\t\t\t<select size=\"1\" name=\"" + modelAtt.attrname + "\" id=\"" + modelAtt.attrname + "\">");
                    // The first option has an empty value, so an untouched select posts an empty
                    // string.
                    Literal1_s.AppendLine("\t\t\t\t\t\t\t\t\t<option value=\"\">" + GetText("botton_select_name") + modelAtt.typename + "</option>");
                    string[] refile = StringArray.SplitString(modelAtt.attrvalue, "\r\n");//转为数组
                    for (int k = 0; k < refile.Length; k++)
                    {
                        // selected is always empty on this add form, so no option is preselected.
                        string selected = string.Empty;
                        Literal1_s.AppendLine("\t\t\t\t\t\t\t\t\t<option " + selected + " value=\"" + refile[k] + "\">" + refile[k] + "</option>");
                    }
                    Literal1_s.AppendLine("\t\t\t\t\t\t\t\t</select>");
                }
                else if (modelAtt.inputtype == "radio")
                {
                    string[] refile = StringArray.SplitString(modelAtt.attrvalue, "\r\n");//转为数组
                    for (int k = 0; k < refile.Length; k++)
                    {
                        string selected = string.Empty;
                        // All radios share the attribute name, so only one value is posted; none
                        // is checked at first.
                        Literal1_s.AppendLine("\t\t\t\t\t\t\t\t\t<input type=\"radio\" value=\"" + refile[k] + "\" name=\"" + modelAtt.attrname + "\" " + selected + "/> " + refile[k] + "&nbsp;");
                    }
                }
                else if (modelAtt.inputtype == "checkbox")
                {
                    string[] refile = StringArray.SplitString(modelAtt.attrvalue, "\r\n");//转为数组
                    for (int k = 0; k < refile.Length; k++)
                    {
                        string selected = string.Empty;
                        // The name ends in [] so that all checked values post under one key.
                        Literal1_s.AppendLine("\t\t\t\t\t\t\t\t\t<input type=\"checkbox\" value=\"" + refile[k] + "\" name=\"" + modelAtt.attrname + "[]\" " + selected + "/> " + refile[k] + "&nbsp;");
                    }
                }

                // The title row also gets a color input, prefilled from the input_color setting.
                if (modelAtt.attrname == "title")
                {
                    Literal1_s.AppendLine("<input id=\"color\" name=\"color\" value=\"" + BasicPage.cms.GetValName("input_color") + "\"/>");
                }
                // A non-empty typeremark is shown as a hint after the input.
                if (!modelAtt.typeremark.StrIsNullOrEmpty())
                {
                    Literal1_s.AppendLine("<span class=\"cautiontitle\">" + modelAtt.typeremark + "</span>");
                }
                Literal1_s.AppendLine("\t\t\t\t\t\t\t</td>");
                Literal1_s.AppendLine("\t\t\t\t\t\t</tr>");
                //文档内容添加通用共用多个附件和下载远程图片功能
                if (modelAtt.attrname == "content")
                {
                    var iss_checked = string.Empty;
                    if (BasicPage.cms.GetValName("input_isdellink") == "1")
                    {
                        iss_checked = " checked=\"checked\"";
                    }
                    Literal1_s.AppendLine("\t\t\t\t\t\t<tr class=\"trstyle2\">");
                    Literal1_s.AppendLine("\t\t\t\t\t\t\t<td class=\"trtitle01\"></td>");
                    Literal1_s.AppendLine("\t\t\t\t\t\t\t<td class=\"trtitle02 colorgblue\">");
                    Literal1_s.AppendLine("\t\t\t\t\t\t\t\t<input type=\"checkbox\" value=\"1\" name=\"input_isdellink\"" + iss_checked + "> " + this.GetText("article_doc_add_content_b1") + "&nbsp;");
                    Literal1_s.AppendLine("\t\t\t\t\t\t\t\t<input type=\"checkbox\" value=\"1\" name=\"donwloadpic\"/> " + this.GetText("article_doc_add_content_b2") + "&nbsp;");
                    Literal1_s.AppendLine("\t\t\t\t\t\t\t</td>");
                    Literal1_s.AppendLine("\t\t\t\t\t\t</tr>");
                }
            }
            // These copies are what the markup reads; the builders go out of scope after
            // Page_Load.
            editsimpleshow = editsimpleshow_s.ToString();
            formDatas = formDatas_s.ToString();
            validates = validates_s.ToString();
            Literal1.Text = Literal1_s.ToString();
            //获取文档推荐数据
            var lmmo = bllDocumentLabel.GetAll().FindAll(p => p.mid == mid && p.lng == GALVATRACommon.Lng);
            doclabelcount = lmmo.Count;
            Literal1_s = new StringBuilder();//构造循环推荐列表
            int m = 0;
            foreach (document_label documentLabel in lmmo)
            {
                Literal1_s.AppendLine("\t\t\t\t\t\t\t\t<input type=\"checkbox\" value=\"" + documentLabel.dlid + "\" name=\"recommend[]\"/> " + documentLabel.labelname + "&nbsp;");
                // A break follows every fifth checkbox, when m is 4, 9, 14 and so on; 12 labels
                // give breaks after the 5th and 10th.
                if (m % 5 == 4) Literal1_s.AppendLine("<br />");
                m++;
            }
            Literal2.Text = Literal1_s.ToString();
            Literal1_s = new StringBuilder();//构造循环使用栏目
            StringBuilder Literal4_s = new StringBuilder();//构造循环当前栏目
            // Each row supplies tid, class and typename. class is put in front of typename in the
            // option text.
            DataTable dt = bllTypeList.GetList(mid, 1);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];
                string selected = string.Empty;
                // The ids are compared as strings, so the column's numeric type does not matter.
                // tid 0 only matches a row whose tid is 0.
                if (tid.ToString() == dr["tid"].ToString())
                {
                    selected = " selected";
                }
                // Literal3 gets the same options as Literal4 plus the selection, joined with
                // Append and not on separate lines.
                Literal1_s.Append("<option" + selected + " value=\"" + dr["tid"] + "\">" + dr["class"] + dr["typename"] + "</option>");
                Literal4_s.AppendLine("<option value=\"" + dr["tid"] + "\">" + dr["class"] + dr["typename"] + "</option>");
            }
            Literal3.Text = Literal1_s.ToString();
            Literal4.Text = Literal4_s.ToString();

            Literal1_s = new StringBuilder();//构造循环栏目专题
            // Subjects are filtered by model only, not by language.
            var subonj = new GALVATRASubjectList().GetAll().FindAll(p => p.mid == mid);
            foreach (subjectlist subjectList in subonj)
            {
                Literal1_s.AppendLine("\t\t\t\t\t\t\t\t<option value=\"" + subjectList.sid + "\">" + subjectList.subjectname + "</option>");
            }
            Literal5.Text = Literal1_s.ToString();
            Literal1_s = new StringBuilder();//构造循环表单类型
            // All form groups are listed, with no filter.
            var formgroupobj = new GALVATRAFormGroup().GetAll();
            foreach (form_group formGroup in formgroupobj)
            {
                Literal1_s.AppendLine("\t\t\t\t\t\t\t\t<option value=\"" + formGroup.fgid + "\">" + formGroup.formgroupname + "</option>");
            }
            Literal6.Text = Literal1_s.ToString();
            Literal1_s = new StringBuilder();//构造循环会员组
            var memberclassobj = new GALVATRAMemberClass().GetAll();
            // The checkbox with value 0 comes first and is checked by default. Member classes
            // follow unchecked.
            Literal1_s.AppendLine("                            <input type=\"checkbox\" value=\"0\" checked name=\"purview\"/> " + this.GetText("subjectmanage_type_add_purview_option") + "&nbsp;");
            foreach (member_class memberClass in memberclassobj)
            {
                // Rank names go through HtmlEncode before being written into the checkbox label.
                Literal1_s.Append("<input type=\"checkbox\" value=\"" + memberClass.mcid + "\" name=\"purview\"/> " + System.Web.HttpUtility.HtmlEncode(memberClass.rankname) + "&nbsp;");
            }
            Literal7.Text = Literal1_s.ToString();
        }
    }
}
