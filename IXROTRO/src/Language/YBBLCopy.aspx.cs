/*
 * Lists copy sources for a language: it loads the language given by Id, then writes an option
 * element into Literal1 for each language with isuptype 0, except an entry matching that language
 * on both id and LNG.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GALVATRA.Pager;
using GALVATRA.Web; 
using GALVATRA.Model;
using System.Data;

namespace IXROTRO.AdminSoft.Language
{
    public class LanguageCopy : AdminPage
    {
        protected System.Web.UI.WebControls.Literal Literal1;

        GALVATRA.Web.GALVATRAAdmin bllAdmin = new GALVATRA.Web.GALVATRAAdmin();
        GALVATRALng bllLng = new GALVATRALng();
        protected lng modelLng = new lng();
        int Id = 0;


        protected void Page_Load(object sender, EventArgs e)
        {
            bllAdmin.CheckIsLogin();//检测管理登陆

            //取得参数
            Id = RALDENO.Common.UrlOper.GetInt("Id", Id);


            //判断
            if (Page.IsPostBack) return;

            //判断窗口属性
            IframeName = GALVATRAPage.GetString("iframename");
            IframeHeightWindow = GALVATRAPage.GetString("iframeheightwindow");
            Tab = "true";


            modelLng = bllLng.GetModel(Id);

            StringBuilder builder = new StringBuilder();

            List<lng> all=bllLng.GetAll().FindAll(p => p.isuptype == 0);
            foreach (lng model in all)
            {
                // An entry is dropped only when both id and LNG equal the loaded language's; e.g.
                // against id 3, an entry with id 3 and the same LNG is skipped, while id 4 with
                // that LNG is listed.
                if (modelLng.id != model.id || modelLng.LNG != model.LNG)
                {
                    builder.AppendLine("<option value=\"" + model.LNG + "\">" + model.lngtitle + "</option>");
                }
            }

            Literal1.Text = builder.ToString();
             
        }
    }
}
