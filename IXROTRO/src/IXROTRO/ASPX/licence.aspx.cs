/*
 * Checks and obtains the site licence. On first load, an unlicensed site gets its form prefilled
 * with the configured user and domain and the local machine code, while a licensed site has Panel2
 * hidden. The button sends those values, with the host and open ids, PHP-serialized in a query
 * string to a licence service and parses the PHP-serialized reply. It then saves the four returned
 * fields to licence.config and resets the cached configuration so later checks read them.
 */
using RALDENO.Common;
using System;
using System.Collections;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using GALVATRA.Model;
using GALVATRA.Pager;
using GALVATRA.Config;

namespace IXROTRO.ASPX
{
    public partial class licence : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                if (!CheckLicenceb())
                {
                    txtUserName.Text = LicenceConfigs.UserName;
                    txtDomainName.Text = LicenceConfigs.DomainName;
                    txtMachineCode.Text = Licence.GetMachineCode();
                }
                else
                {
                    Panel2.Visible = false;
                }
            }
        }
        /// <summary>
        /// Returns true when no licence is required; otherwise returns true only if
        /// Licence.IsAuthorized accepts the stored user, domain, machine code and serial code.
        /// </summary>
        public static bool CheckLicenceb()
        {
            //授权信息
            if (!BaseFields.NeedLicence) return true;

            string userName = LicenceConfigs.UserName;
            string domain = LicenceConfigs.DomainName;
            string machineCode = LicenceConfigs.MachineCode;
            string serialCode = LicenceConfigs.SerialCode;
            if (!Licence.IsAuthorized(userName, domain, machineCode, serialCode))
            {
                return false;
            }

            return true;
        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            // Each empty field raises ErrView with its own message before anything is sent.
            if (this.txtUserName.Text.StrIsNullOrEmpty()) MessageBox.ErrView("授权用户不能为空");
            if (this.txtDomainName.Text.StrIsNullOrEmpty()) MessageBox.ErrView("授权域名不能为空");
            if (this.txtMachineCode.Text.StrIsNullOrEmpty()) MessageBox.ErrView("机器码不能为空");

            Hashtable mHashtable = new Hashtable
            {
                {"UserName", txtUserName.Text},
                {"DomainName", txtDomainName.Text},
                {"MachineCode", txtMachineCode.Text},

                {"Url", UrlOper.GetHost()},
                { "OpenId", LicenceConfigs.OpenId },
                { "UserId", LicenceConfigs.OpenUserId }
            };

            //加密
            string ser = PHP.Serialize(mHashtable, true);

            //获取授权码
            string returnstr = CWebClient.GetPage("http://licence.example/Licence/GetLic.aspx?UCode=" + ser, Encoding.UTF8);

            // The reply is expected to be PHP-serialized and is parsed back into a Hashtable keyed
            // by field name.
            Hashtable getHashtable = PHP.UnSerialize(returnstr);

            // All four fields must come back non-null; otherwise the raw reply is shown as the
            // error text.
            if (PageValidator.IsNull(getHashtable["UserName"]) || PageValidator.IsNull(getHashtable["DomainName"]) || PageValidator.IsNull(getHashtable["MachineCode"]) || PageValidator.IsNull(getHashtable["SerialCode"]))
            {
                MessageBox.ErrView(returnstr + " 如有疑问请联系 QQ:10000000  EMAIL:support@licence.example");
            }

            //保存授权码
            LicenceConfigInfo info = LicenceConfigs.GetConfig();
            // Only these four returned values replace those in the current configuration; the
            // other settings are kept as loaded.
            info.UserName = getHashtable["UserName"].ToString();
            info.DomainName = getHashtable["DomainName"].ToString();
            info.MachineCode = getHashtable["MachineCode"].ToString();
            info.SerialCode = getHashtable["SerialCode"].ToString();

            // The target path joins the install directory, the configured ConfigDir and
            // licence.config, mapped to a physical path.
            string filepath = UrlOper.GetMapPath(BaseConfigs.InstallDir + ConfigUtil.GetConfig("ConfigDir") + "/licence.config");

            SerializationHelper.Save(info, filepath);

            //重置静态变量更新授权码
            LicenceConfigs.ResetConfig();

            // Reports success and sends the browser to the site root.
            MessageBox.JsExe("获取成功，点击确定返回首页", "/", 1);
        }
    }
}
