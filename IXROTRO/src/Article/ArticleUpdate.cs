/*
 * Loads one article by the did query value and builds every piece of its edit form as HTML and
 * script text for the page to print. On a first (non-postback) request, Page_Load checks the
 * login, loads the document, its model and its category, and copies the core fields into a one-row
 * table exposed as read. It then fetches a joined row of document, document_attr and
 * document_content and walks the model's attribute definitions. For each attribute it writes an
 * input row into Literal1 and adds matching editor-start, form-data and validation script lines to
 * three protected strings. After that it fills Literal2 to Literal9 with recommendation labels,
 * primary and extra categories, topics, form layouts, member rights, album pictures and related
 * articles, each marked with the document's current choices. Postbacks only read the query values
 * and return before any of this.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Text;

using GALVATRA.Web;
using GALVATRA.Model;
using MySoft.Data;
using RALDENO.Common;
using GALVATRA.Pager;
using GALVATRA.Caches;


namespace IXROTRO.AdminSoft.Article
{
    /// <summary>
    /// Edit page class; its protected fields are filled during Page_Load so the page markup that
    /// inherits from it can print them.
    /// </summary>
    public class ArticleUpdate : GALVATRA.Web.AdminPage
    {
        /// <summary>
        /// Literal1 to Literal9 are each set once in Page_Load, in order: custom field rows,
        /// recommendation checkboxes, primary category options, extra category options, topic
        /// options, form layout options, member rights checkboxes, album items and related article
        /// items.
        /// </summary>
        protected Literal Literal1;
        protected Literal Literal2;
        protected Literal Literal3;
        protected Literal Literal4;
        protected Literal Literal5;
        protected Literal Literal6;
        protected Literal Literal7;
        protected Literal Literal8;
        protected Literal Literal9;

        private GALVATRA.Web.GALVATRAAdmin bllAdmin = new GALVATRA.Web.GALVATRAAdmin();
        //文档
        private GALVATRA.Web.GALVATRADocument bllDocument = new GALVATRA.Web.GALVATRADocument();
        /// <summary>
        /// Replaced by the loaded article in Page_Load; on a postback it stays the fresh empty
        /// instance.
        /// </summary>
        protected GALVATRA.Model.document modelDocument = new GALVATRA.Model.document();
        private GALVATRA.Web.GALVATRAModelAtt bllModelAtt = new GALVATRA.Web.GALVATRAModelAtt();
        //模型
        private GALVATRA.Web.GALVATRAModel bllModel = new GALVATRA.Web.GALVATRAModel();
        protected GALVATRA.Model.model modelModel = new GALVATRA.Model.model();
        //栏目
        private GALVATRA.Web.GALVATRATypeList bllTypeList = new GALVATRA.Web.GALVATRATypeList();
        protected GALVATRA.Model.typelist modelTypeList = new GALVATRA.Model.typelist();
        //推荐
        private GALVATRA.Web.GALVATRADocumentLabel bllDocumentLabel = new GALVATRA.Web.GALVATRADocumentLabel();

        /// <summary>
        /// Article id from the query string; 0 when absent.
        /// </summary>
        protected int did = 0;
        /// <summary>
        /// Model id from the query string; 0 makes Page_Load use the article's own model instead.
        /// </summary>
        protected int mid = 0;

        /// <summary>
        /// Falls back to "edit" when the query string has no type value.
        /// </summary>
        protected string type = string.Empty;//add//edit

        /// <summary>
        /// Script lines calling editsimpleshow for each editor field except content, printed by the
        /// page.
        /// </summary>
        protected string editsimpleshow = string.Empty;
        /// <summary>
        /// Script lines that copy each editor's content from tinyMCE into the matching formData
        /// entry before it is sent.
        /// </summary>
        protected string formDatas = string.Empty;
        /// <summary>
        /// Script validation blocks, one per attribute with isvalidate set to 1.
        /// </summary>
        protected string validates = string.Empty;
        /// <summary>
        /// The single row built from the document model, with the color column defaulted to
        /// "#000000" when the document has none.
        /// </summary>
        protected DataRow read = null;
        /// <summary>
        /// Number of recommendation labels found for this model and the current language.
        /// </summary>
        protected int doclabelcount = 0;
        /// <summary>
        /// Album picture paths, each followed by "|"; two pictures a.jpg and b.jpg give
        /// "a.jpg|b.jpg|".
        /// </summary>
        protected string aidlist = string.Empty;

        /// <summary>
        /// Category id of the loaded article.
        /// </summary>
        protected int tid = 0;


        /// <summary>
        /// Builds every form fragment on the first request only; all data comes from the did and
        /// mid query values.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // The login check runs before any query value is read or any data is loaded.
            bllAdmin.CheckIsLogin();
            did = UrlOper.GetInt("did", 0);
            mid = UrlOper.GetInt("mid", 0);
            type = GALVATRAPage.GetString("type");
            if (ExpandUtility.StrIsNullOrEmpty(type))
            {
                type = "edit";
            }


            // Postbacks stop here, so did, mid and type are set but nothing is loaded or rendered
            // again.
            if (this.Page.IsPostBack) { return; }

            // These values are set through the AdminPage type itself rather than through this
            // instance.
            GALVATRA.Web.AdminPage.IframeName = GALVATRAPage.GetString("iframename");
            GALVATRA.Web.AdminPage.IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow"); ;
            GALVATRA.Web.AdminPage.Tab = "true";

            base.ReFalse = 1;
            // The .Value reads that follow throw InvalidOperationException when the article has no
            // mid or tid.
            modelDocument = bllDocument.GetModel(did);
            // An explicit mid in the query string overrides the article's model; 0 keeps the
            // article's own.
            if (mid == 0)
            {
                mid = modelDocument.mid.Value;
            }
            tid = modelDocument.tid.Value;
            modelModel = bllModel.GetModel(mid);
            // The category is loaded from the document's tid, the same value already kept in the
            // tid field.
            modelTypeList = bllTypeList.GetModel(modelDocument.tid.Value);


            // The dr[0] to dr[21] assignments below fill by position, so they must follow this
            // column order exactly.
            DataTable table = new DataTable();
            table.Columns.Add("color", typeof(string));
            table.Columns.Add("did", typeof(int));
            table.Columns.Add("title", typeof(string));
            table.Columns.Add("tsn", typeof(string));
            table.Columns.Add("tags", typeof(string));
            table.Columns.Add("keywords", typeof(string));
            table.Columns.Add("description", typeof(string));
            table.Columns.Add("addtime", typeof(string));
            table.Columns.Add("click", typeof(int));
            table.Columns.Add("islink", typeof(int));
            table.Columns.Add("link", typeof(string));
            table.Columns.Add("ishtml", typeof(int));
            table.Columns.Add("isorder", typeof(int));
            table.Columns.Add("istemplates", typeof(int));
            table.Columns.Add("template", typeof(string));
            table.Columns.Add("filename", typeof(string));
            table.Columns.Add("ismess", typeof(int));
            table.Columns.Add("linkdid", typeof(string));
            table.Columns.Add("isbase", typeof(int));
            table.Columns.Add("tid", typeof(int));
            table.Columns.Add("dcid", typeof(string));
            table.Columns.Add("datid", typeof(string));


            DataRow dr = table.NewRow();

            if (ExpandUtility.StrIsNullOrEmpty(modelDocument.color))
            {
                dr[0] = "#000000";
            }
            else
            {
                dr[0] = modelDocument.color;
            }
            dr[1] = modelDocument.did;
            dr[2] = modelDocument.title;
            dr[3] = modelDocument.tsn;
            dr[4] = modelDocument.tags;
            dr[5] = modelDocument.keywords;
            dr[6] = modelDocument.description;
            dr[7] = modelDocument.addtime;
            dr[8] = modelDocument.click;
            dr[9] = modelDocument.islink;
            dr[10] = modelDocument.link;
            dr[11] = modelDocument.ishtml;
            dr[12] = modelDocument.isorder;
            dr[13] = modelDocument.istemplates;
            dr[14] = modelDocument.template;
            dr[15] = modelDocument.filename;
            dr[16] = modelDocument.ismess;
            dr[17] = modelDocument.linkdid;
            dr[18] = modelDocument.isbase;
            dr[19] = modelDocument.tid;
            // The content record supplies dcid; when the article has none, an empty string is
            // stored in its place.
            GALVATRA.Model.document_content taaa = new GALVATRADocumentContent().GetModel(modelDocument.did);
            if (taaa != null)
            {
                dr[20] = taaa.dcid;
            }
            else
            {
                dr[20] = "";
            }
            // Reads one datid for this article from document_attr as a string.
            dr[21] = DbSession.Default.From(QueryCreator.NewCreator().From("document_attr").AddWhere("did", modelDocument.did).AddField("datid")).ToScalar<string>();
            table.Rows.Add(dr);

            // read keeps the row so the title field can show the color value later.
            read = table.Rows[0];
            // One row joining document, document_attr and document_content; every custom field
            // looks up its current value here by attrname, so each attrname must be a column of
            // these tables. Rows[0] throws when the query returns no row.
            DataRow docRow = DbSession.Default.From(QueryCreator.NewCreator().From("document").Join("document_attr", "document.did = document_attr.did").Join("document_content", "document.did = document_content.did").AddField("document", "*").AddField("document_attr", "*").AddField("document_content", "*").AddWhere(document._.did == did)).ToTable().Rows[0];
            //拼装输入框
            StringBuilder editsimpleshow = new StringBuilder();
            // formdatastxt, validatetxt and sbc collect the script and HTML for every attribute;
            // they are copied to fields and Literal1 after the loop.
            StringBuilder formdatastxt = new StringBuilder();
            StringBuilder validatetxt = new StringBuilder();
            StringBuilder sbc = new StringBuilder();
            SourceList<GALVATRA.Model.model_att> mlist = new SourceList<model_att>();
            // A model id above 1 takes only its own class attributes (isclass 1). Ids 0 and 1 also
            // take shared attributes with mid 0 and aid up to 7; with mid 1, a shared attribute
            // with aid 3 is shown and one with aid 9 is not.
            if (mid > 1)
            {
                mlist = bllModelAtt.GetAll().FindAll(delegate(GALVATRA.Model.model_att p)
                {
                    return p.mid == mid && p.isclass == 1;
                });
            }
            else
            {
                mlist = bllModelAtt.GetAll().FindAll(delegate(GALVATRA.Model.model_att p)
                {
                    return (p.mid == mid || (p.mid == 0 && p.aid <= 7)) && p.isclass == 1;
                });
            }

            // Attributes are rendered in the order FindAll returns them, and the script snippets
            // follow the same order.
            foreach (GALVATRA.Model.model_att model in mlist)
            {
                // The content editor is left out of the editsimpleshow calls but still gets a
                // formData line below.
                if (model.inputtype == "editor" && model.attrname != "content")
                {
                    editsimpleshow.AppendLine("\t\teditsimpleshow(\"#" + model.attrname + "\");");
                }
                if (model.inputtype == "editor")
                {
                    formdatastxt.AppendLine("\t\t\t\tif (formData[i].name == \"" + model.attrname + "\"){");
                    formdatastxt.AppendLine("\t\t\t\t\tformData[i].value=tinyMCE.get('" + model.attrname + "').getContent();");
                    formdatastxt.AppendLine("\t\t\t\t}");
                }
                // validatetext is inserted as-is before "ig", so a stored pattern /^\d+$/ becomes
                // match(/^\d+$/ig); an empty pattern tests for an empty value instead. Either test
                // opens a brace that the lines after it close.
                if (model.isvalidate == 1)
                {
                    if (!ExpandUtility.StrIsNullOrEmpty(model.validatetext))
                    {
                        validatetxt.AppendLine("\t\t\t\tif(get['" + model.attrname + "'].match(" + model.validatetext + "ig)==null) {");
                    }
                    else
                    {
                        validatetxt.AppendLine("\t\t\t\tif(get['" + model.attrname + "']==''){");
                    }
                    validatetxt.AppendLine("\t\t\t\tdocument.docadd." + model.attrname + ".focus();");
                    validatetxt.AppendLine("\t\t\t\talert('" + model.typename + "'+article_js_input_err);");
                    validatetxt.AppendLine("\t\t\t\treturn false;");
                    validatetxt.AppendLine("\t\t\t}");
                }
                // Every attribute gets one two-cell table row: its typename as the label, then the
                // input chosen by inputtype.
                sbc.AppendLine("\t\t\t\t\t\t<tr class=\"trstyle2\">");
                sbc.AppendLine("\t\t\t\t\t\t\t<td class=\"trtitle01\">" + model.typename + "</td>");
                sbc.AppendLine("\t\t\t\t\t\t\t<td class=\"trtitle02\">");
                // Plain and numeric types share one text box; size and maxlength come from
                // attrsize and attrlenther, and the current value is HTML-encoded.
                if (model.inputtype == "string" || model.inputtype == "int" || model.inputtype == "float" || model.inputtype == "decimal")
                {
                    sbc.AppendLine("\t\t\t\t\t\t\t\t<input type=\"text\" name=\"" + model.attrname + "\" size=\"" + model.attrsize + "\" id=\"" + model.attrname + "\" value=\"" + HttpUtility.HtmlEncode(docRow[model.attrname].ToString()) + "\" maxlength=\"" + model.attrlenther + "\" class=\"infoInput\"/>");
                }
                else if (model.inputtype == "text" || model.inputtype == "editor")
                {
                    // Editor fields start as a textarea with the stored HTML encoded as text; its
                    // height in pixels comes from attrrow.
                    sbc.AppendLine("\t\t\t\t\t\t\t\t<textarea name=\"" + model.attrname + "\" id=\"" + model.attrname + "\"  style=\"width:99%;height:" + model.attrrow + "px;\" class=\"infoInput\">" + HttpUtility.HtmlEncode(docRow[model.attrname].ToString()) + "</textarea>");
                }
                else if (model.inputtype == "htmltext")
                {
                    // htmltext fields turn the stored HTML into plain text through
                    // StringHelper.HTMLToText before encoding it.
                    sbc.AppendLine("\t\t\t\t\t\t\t\t<textarea name=\"" + model.attrname + "\" id=\"" + model.attrname + "\"  style=\"width:99%;height:" + model.attrrow + "px;\" class=\"infoInput\">" + HttpUtility.HtmlEncode(StringHelper.HTMLToText(docRow[model.attrname].ToString())) + "</textarea>");
                }
                else if (model.inputtype == "img")
                {
                    // Picture fields show a 100 by 100 thumbnail. With a stored path it links to
                    // the admin URL plus that path, and a double-click calls removerpic. Without
                    // one, a placeholder opens the file picker for a single image. Either way, the
                    // hidden input below carries the path.
                    sbc.AppendLine("\t\t\t\t\t\t\t\t<ul class=\"addpiclist\">");
                    if (!PageValidator.IsNull(docRow[model.attrname]))
                    {
                        sbc.Append("                                      <li id=\"addsrli" + model.attrname + "\"><a title=\"" + GetText("remimages_botton") + "\" ondblclick=\"removerpic('addsrli" + model.attrname + "','" + model.attrname + "')\" href=\"#body\"><p><img id=\"addsr" + model.attrname + "\" width=\"100\" height=\"100\" src=\"" + HttpUtility.HtmlEncode(GALVATRA.Web.GALVATRACommon.AdminUrl() + docRow[model.attrname]) + "\"></p></a></li>");
                    }
                    else
                    {
                        sbc.AppendLine("\t\t\t\t\t\t\t\t\t<li id=\"addsrli" + model.attrname + "\"><a title=\"" + GetText("selectfile_botton") + "\" onclick=\"javascript:parent.windowsdig('" + GetText("filemanage_select_title") + "','iframe:FileManageUp.aspx?listfunction=filelist&filetype=img&checkfrom=picshow&getbyid=addsrli" + model.attrname + "&fileinputid=" + model.attrname + "&maxselect=1&iframename='+self.frameElement.getAttribute('name'),'900px','480px','iframe')\" href=\"#body\"><p><img id=\"addsr" + model.attrname + "\" width=\"100\" height=\"100\" src=\"../images/pic.png\"></p></a></li>");
                    }
                    sbc.AppendLine("\t\t\t\t\t\t\t\t</ul>");
                    sbc.AppendLine("\t\t\t\t\t\t\t\t<input type=\"hidden\" name=\"" + model.attrname + "\" value=\"" + HttpUtility.HtmlEncode(docRow[model.attrname].ToString()) + "\" id=\"" + model.attrname + "\"/>");
                }
                else if (model.inputtype == "selectinput")
                {
                    // A free text box paired with a select that has no preselected option;
                    // choosing an option copies its value into the text box through jQuery.
                    sbc.AppendLine("\t\t\t\t\t\t\t\t<input type=\"text\" name=\"" + model.attrname + "\" size=\"" + model.attrsize + "\" id=\"" + model.attrname + "\" value=\"" + HttpUtility.HtmlEncode(docRow[model.attrname].ToString()) + "\" maxlength=\"" + model.attrlenther + "\" class=\"infoInput\"/>");

                    sbc.AppendLine("\t\t\t\t\t\t\t\t<select size=\"1\" name=\"" + model.attrname + "selectinputvalue\" onchange=\"javascript:$('#" + model.attrname + "').val(this.value)\">");
                    sbc.AppendLine("\t\t\t\t\t\t\t\t\t<option value=\"\">" + GetText("botton_select_name") + model.typename + "</option>");

                    // attrvalue holds one option per line, split on CRLF, so "Red\r\nBlue" gives
                    // two options.
                    string[] listval = StringArray.SplitString(model.attrvalue, "\r\n");
                    for (int i = 0; i < listval.Length; i++)
                    {
                        sbc.AppendLine("\t\t\t\t\t\t\t\t\t<option value=\"" + listval[i] + "\">" + listval[i] + "</option>");
                    }

                    sbc.AppendLine("\t\t\t\t\t\t\t\t</select>");
                }
                else if (model.inputtype == "addon")
                {
                    // A text box holding the file path, plus a link that opens the file picker
                    // with filetype=file for one file.
                    sbc.AppendLine("\t\t\t\t\t\t\t\t<input type=\"text\" name=\"" + model.attrname + "\" size=\"" + model.attrsize + "\" id=\"" + model.attrname + "\" value=\"" + HttpUtility.HtmlEncode(docRow[model.attrname].ToString()) + "\" maxlength=\"" + model.attrlenther + "\" class=\"infoInput\"/>");
                    sbc.AppendLine("\t\t\t\t\t\t\t\t<a class=\"filecheck\" onclick=\"javascript:parent.windowsdig('" + GetText("filemanage_select_title") + "','iframe:FileManageUp.aspx?listfunction=filelist&filetype=file&checkfrom=input&getbyid=&fileinputid=" + model.attrname + "&maxselect=1&iframename='+self.frameElement.getAttribute('name'),'900px','480px','iframe')\" href=\"#body\">" + GetText("selectfile_botton") + "</a>");
                }
                else if (model.inputtype == "video")
                {
                    // Same as the file field, but the picker is opened with filetype=mover.
                    sbc.AppendLine("\t\t\t\t\t\t\t\t<input type=\"text\" name=\"" + model.attrname + "\" size=\"" + model.attrsize + "\" id=\"" + model.attrname + "\" value=\"" + HttpUtility.HtmlEncode(docRow[model.attrname].ToString()) + "\" maxlength=\"" + model.attrlenther + "\" class=\"infoInput\"/>");
                    sbc.AppendLine("\t\t\t\t\t\t\t\t<a class=\"movercheck\" onclick=\"javascript:parent.windowsdig('" + GetText("filemanage_select_title") + "','iframe:FileManageUp.aspx?listfunction=filelist&filetype=mover&checkfrom=input&getbyid=&fileinputid=" + model.attrname + "&maxselect=1&iframename='+self.frameElement.getAttribute('name'),'900px','480px','iframe')\" href=\"#body\">" + GetText("selectfile_botton") + "</a>");
                }
                else if (model.inputtype == "datetime")
                {
                    // The date picker fills the box read-only using the yyyy-MM-dd HH:mm:ss
                    // format.
                    sbc.AppendLine("\t\t\t\t\t\t\t\t<input type=\"text\" name=\"" + model.attrname + "\" size=\"" + model.attrsize + "\" id=\"" + model.attrname + "\" value=\"" + HttpUtility.HtmlEncode(docRow[model.attrname].ToString()) + "\" maxlength=\"" + model.attrlenther + "\" class=\"infoInput\"/>");
                    sbc.AppendLine("\t\t\t\t\t\t\t\t<a class=\"datetime\" onclick=\"WdatePicker({el:'" + model.attrname + "',readOnly:true,dateFmt:'yyyy-MM-dd HH:mm:ss'})\" href=\"#body\">" + GetText("selectdata_botton") + "</a>");
                }
                else if (model.inputtype == "select")
                {
                    // An option is marked selected only when its text equals the stored value
                    // exactly, including case and spaces.
                    sbc.AppendLine("\t\t\t\t\t\t\t\t<select size=\"1\" name=\"" + model.attrname + "\" id=\"" + model.attrname + "\">");
                    sbc.AppendLine("\t\t\t\t\t\t\t\t\t<option value=\"\">" + GetText("botton_select_name") + model.typename + "</option>");
                    string[] slistval = StringArray.SplitString(model.attrvalue, "\r\n");
                    for (int i = 0; i < slistval.Length; i++)
                    {
                        string ss = string.Empty;
                        if (slistval[i] == docRow[model.attrname].ToString())
                        {
                            ss = " selected";
                        }
                        sbc.AppendLine("\t\t\t\t\t\t\t\t\t<option " + ss + " value=\"" + slistval[i] + "\">" + slistval[i] + "</option>");
                    }
                    sbc.AppendLine("\t\t\t\t\t\t\t\t</select>");
                }
                else if (model.inputtype == "radio")
                {
                    // A radio button is checked only when its option text equals the whole stored
                    // value.
                    string[] rlistval = StringArray.SplitString(model.attrvalue, "\r\n");
                    for (int i = 0; i < rlistval.Length; i++)
                    {
                        string ss = string.Empty;
                        if (rlistval[i] == docRow[model.attrname].ToString())
                        {
                            ss = " checked";
                        }
                        sbc.AppendLine("\t\t\t\t\t\t\t\t\t<input type=\"radio\" value=\"" + rlistval[i] + "\" name=\"" + model.attrname + "\" " + ss + "/> " + rlistval[i] + "&nbsp;");
                    }
                }
                else if (model.inputtype == "checkbox")
                {
                    // Checkbox names end in [], and a box is checked when its option text
                    // appears in the stored list of selected options.
                    string[] rlistval = StringArray.SplitString(model.attrvalue, "\r\n");
                    for (int i = 0; i < rlistval.Length; i++)
                    {
                        string ss = string.Empty;
                        if (StringArray.InArray(rlistval[i], docRow[model.attrname].ToString()))
                        {
                            ss = " checked";
                        }
                        sbc.AppendLine("\t\t\t\t\t\t\t\t\t<input type=\"checkbox\" value=\"" + rlistval[i] + "\" name=\"" + model.attrname + "[]\" " + ss + "/> " + rlistval[i] + "&nbsp;");
                    }
                }
                // The title row also carries the color input, taken from read so it gets the black
                // default.
                if (model.attrname == "title")
                {
                    sbc.AppendLine("<input id=\"color\" name=\"color\" value=\"" + HttpUtility.HtmlEncode(read["color"].ToString()) + "\"/>");
                }

                // typeremark is appended as a note after the input when it is not empty.
                if (!ExpandUtility.StrIsNullOrEmpty(model.typeremark))
                {
                    sbc.AppendLine("<span class=\"cautiontitle\">" + model.typeremark + "</span>");
                }

                sbc.AppendLine("\t\t\t\t\t\t\t</td>");
                sbc.AppendLine("\t\t\t\t\t\t</tr>");

                // After the content row comes an extra row with two option checkboxes; the first
                // is pre-checked when the site setting input_isdellink is "1".
                if (model.attrname == "content")
                {
                    string dells = string.Empty;
                    if (BasicPage.cms.GetValName("input_isdellink") == "1")
                    {
                        dells = " checked=\"checked\"";
                    }
                    sbc.AppendLine("\t\t\t\t\t\t<tr class=\"trstyle2\">");
                    sbc.AppendLine("\t\t\t\t\t\t\t<td class=\"trtitle01\"></td>");
                    sbc.AppendLine("\t\t\t\t\t\t\t<td class=\"trtitle02 colorgblue\">");
                    sbc.AppendLine("\t\t\t\t\t\t\t\t<input type=\"checkbox\" value=\"1\" name=\"input_isdellink\"" + dells + "> " + GetText("article_doc_add_content_b1") + "&nbsp;");
                    sbc.AppendLine("\t\t\t\t\t\t\t\t<input type=\"checkbox\" value=\"1\" name=\"donwloadpic\"/> " + GetText("article_doc_add_content_b2") + "&nbsp;");
                    sbc.AppendLine("\t\t\t\t\t\t\t</td>");
                    sbc.AppendLine("\t\t\t\t\t\t</tr>");
                }
            }
            // The local StringBuilder named editsimpleshow hides the field, so the field is
            // reached through this.
            this.editsimpleshow = editsimpleshow.ToString();
            this.formDatas = formdatastxt.ToString();
            this.validates = validatetxt.ToString();

            Literal1.Text = sbc.ToString();
            // Recommendation labels are limited to the current model and the current language.
            SourceList<GALVATRA.Model.document_label> list = bllDocumentLabel.GetAll().FindAll(delegate(GALVATRA.Model.document_label p)
            {
                return p.mid == mid && p.lng == GALVATRACommon.Lng;
            });
            doclabelcount = list.Count;
            // The local builder is reused for each later section, so it is reset before each one.
            editsimpleshow = new StringBuilder();
            int labeli = 0;
            foreach (GALVATRA.Model.document_label m1 in list)
            {
                string ss = string.Empty;
                int did1 = m1.dlid;
                // A label is checked when its dlid appears in the document's recommend list.
                if (StringArray.InArray(did1.ToString(), modelDocument.recommend))
                {
                    ss = " checked";
                }
                editsimpleshow.AppendLine("\t\t\t\t\t\t\t\t<input type=\"checkbox\" value=\"" + m1.dlid + "\"" + ss + " name=\"recommend[]\"/> " + m1.labelname + "&nbsp;");
                // Adds a line break after every fifth checkbox: with 12 labels, labeli 4 and 9
                // give breaks after the 5th and 10th.
                if (labeli % 5 == 4) editsimpleshow.AppendLine("<br />");
                labeli++;
            }
            Literal2.Text = editsimpleshow.ToString();
            editsimpleshow = new StringBuilder();
            StringBuilder editsimpleshow1 = new StringBuilder();
            // One pass over this model's categories fills both lists: Literal3 marks the primary
            // tid, Literal4 marks every id in extid. The class column is printed in front of each
            // typename.
            DataTable typelistdt = bllTypeList.GetList(mid, 1);
            for (int i = 0; i < typelistdt.Rows.Count; i++)
            {
                DataRow r = typelistdt.Rows[i];
                string strselect = string.Empty;
                string aa = r["tid"].ToString();
                // Both ids are compared as strings.
                if (aa == modelDocument.tid.ToString())
                {
                    strselect = " selected";
                }
                editsimpleshow.Append("<option" + strselect + " value=\"" + r["tid"] + "\">" + r["class"] + r["typename"] + "</option>");
                string strselecttid = string.Empty;
                if (StringArray.InArray(r["tid"].ToString(), modelDocument.extid))
                {
                    strselecttid = " selected";
                }
                editsimpleshow1.AppendLine("<option" + strselecttid + " value=\"" + r["tid"] + "\">" + r["class"] + r["typename"] + "</option>");
            }
            Literal3.Text = editsimpleshow.ToString();
            Literal4.Text = editsimpleshow1.ToString();
            //专题
            editsimpleshow = new StringBuilder();
            // Topics belong to the current model; the one whose sid equals the article's sid is
            // selected.
            SourceList<GALVATRA.Model.subjectlist> slist = new GALVATRASubjectList().GetAll().FindAll(delegate(GALVATRA.Model.subjectlist p) { return p.mid == mid; });
            foreach (GALVATRA.Model.subjectlist m1 in slist)
            {
                string ss = string.Empty;
                int did1 = m1.sid;
                if (did1 == modelDocument.sid)
                {
                    ss = " selected";
                }
                editsimpleshow.AppendLine("\t\t\t\t\t\t\t\t<option" + ss + " value=\"" + m1.sid + "\">" + m1.subjectname + "</option>");
            }
            Literal5.Text = editsimpleshow.ToString();
            //表单布局
            editsimpleshow = new StringBuilder();
            // Form layouts are not filtered by model; the article's fgid selects one of them.
            SourceList<GALVATRA.Model.form_group> flist = new GALVATRAFormGroup().GetAll();
            foreach (GALVATRA.Model.form_group m1 in flist)
            {
                string ss = string.Empty;
                int did1 = m1.fgid;
                if (did1 == modelDocument.fgid)
                {
                    ss = " selected";
                }
                editsimpleshow.AppendLine("\t\t\t\t\t\t\t\t<option" + ss + " value=\"" + m1.fgid + "\">" + m1.formgroupname + "</option>");
            }
            Literal6.Text = editsimpleshow.ToString();
            //会员权限
            editsimpleshow = new StringBuilder();
            // purview is matched by comma-wrapped ids, so ",0,3," checks the 0 option and member
            // class 3. It must not be null, or Contains throws.
            SourceList<GALVATRA.Model.member_class> mlist1 = new GALVATRAMemberClass().GetAll();
            if (modelDocument.purview.Contains(",0,"))
            {
                editsimpleshow.AppendLine("                            <input type=\"checkbox\" value=\"0\" checked name=\"purview\"/> " + GetText("subjectmanage_type_add_purview_option") + "&nbsp;");
            }
            else
            {
                editsimpleshow.AppendLine("                            <input type=\"checkbox\" value=\"0\" name=\"purview\"/> " + GetText("subjectmanage_type_add_purview_option") + "&nbsp;");
            }
            foreach (GALVATRA.Model.member_class m1 in mlist1)
            {
                string pchecks = string.Empty;
                if (modelDocument.purview.Contains("," + m1.mcid + ","))
                {
                    pchecks = " checked";
                }
                editsimpleshow.Append("<input type=\"checkbox\" " + pchecks + " value=\"" + m1.mcid + "\" name=\"purview\"/> " + System.Web.HttpUtility.HtmlEncode(m1.rankname) + "&nbsp;");
            }
            Literal7.Text = editsimpleshow.ToString();
            //图集
            editsimpleshow = new StringBuilder();
            // Each album picture becomes a list item with its name and description inputs; a
            // double-click removes both the item and its path from albumlist.
            SourceList<GALVATRA.Model.document_album> alist = new GALVATRADocumentAlbum().GetList(modelDocument.did);
            foreach (GALVATRA.Model.document_album m1 in alist)
            {
                editsimpleshow.AppendLine("\t\t\t\t\t\t\t\t<li ondblclick=\"$(this).remove();removeval('albumlist','" + HttpUtility.HtmlEncode(HttpUtility.JavaScriptStringEncode(m1.picfile)) + "');\">");
                editsimpleshow.AppendLine("\t\t\t\t\t\t\t\t\t<div class=\"albumpic\"><p><img src=\"../../" + HttpUtility.HtmlEncode(m1.picfile) + "\" width=\"100\" height=\"100\"></p></div>");
                editsimpleshow.AppendLine("\t\t\t\t\t\t\t\t\t<div class=\"albuminput\">");
                editsimpleshow.AppendLine("\t\t\t\t\t\t\t\t\t\t<p><input type=\"text\" name=\"picname[]\" value=\"" + HttpUtility.HtmlEncode(m1.picname) + "\" style=\"width:550px;\" maxlength=\"150\" class=\"infoInput\"></p>");
                editsimpleshow.AppendLine("\t\t\t\t\t\t\t\t\t\t<p><textarea name=\"filedes[]\" style=\"width:550px;height:75px;\" class=\"smallInput\">" + HttpUtility.HtmlEncode(m1.filedes) + "</textarea></p>");
                editsimpleshow.AppendLine("\t\t\t\t\t\t\t\t\t</div>");
                editsimpleshow.AppendLine("\t\t\t\t\t\t\t\t</li>");
                // The paths are collected in display order, each followed by "|".
                aidlist = aidlist + m1.picfile + "|";
            }
            Literal8.Text = editsimpleshow.ToString();
            //关联文章
            editsimpleshow = new StringBuilder();
            // linkdid holds comma-separated article ids, for example "12,15". Each id is converted
            // and loaded, and ids that load no article are skipped.
            string[] linkdidstr = StringArray.SplitString(modelDocument.linkdid, ",");
            for (int i = 0; i < linkdidstr.Length; i++)
            {
                GALVATRA.Model.document doc = bllDocument.GetModel(TypeCon.StrToInt(linkdidstr[i]));
                if (doc != null)
                {
                    // Each related article gets an item id of didlinklist plus its did; the delete
                    // span passes that id and the did to delinfolist, which works on linkdid.
                    editsimpleshow.AppendLine("\t\t\t\t\t\t\t\t<li id=\"didlinklist" + doc.did + "\">" + HttpUtility.HtmlEncode(doc.title) + " <span class=\"del\" onclick=\"delinfolist('didlinklist" + doc.did + "','" + doc.did + "','linkdid')\">删除</span></li>");
                }
            }
            Literal9.Text = editsimpleshow.ToString();
        }
    }
}
