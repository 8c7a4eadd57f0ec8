/*
 * Master page that declares the head, top control and body placeholders, with an empty load
 * handler.
 */
using System;
using System.Web.UI.WebControls;


namespace IXROTRO.AdminSoft
{
	/// <summary>
	/// ASPX模版父类
	/// </summary>
	public class MasterPage : System.Web.UI.MasterPage
	{
	    protected ContentPlaceHolder head;
	    protected IXROTRO.AdminSoft.Control.Top Top1;
	    protected ContentPlaceHolder PageBody;

	    protected void Page_Load(object sender, EventArgs e)
	    {
	
	    }
	
	}
}
