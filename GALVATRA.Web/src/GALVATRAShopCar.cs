/*
 * Stores the enquiry cart entirely in one cookie named EnquiryCar, URL-encoded and then encrypted
 * with EncryptK, and read back through DecryptK and UrlDecodes. Each item is "id language
 * quantity" separated by single spaces, and items are joined by "|". Every method decodes the
 * whole list, rebuilds it as a new string and writes it back, so all three must keep this format.
 */
using System;
using GALVATRA.Model;
using GALVATRA.Web;
using GALVATRA.Pager;
using RALDENO.Common;
using GALVATRA.Caches;

namespace GALVATRA.Web
{
    public class GALVATRAShopCar : GALVATRABase
    {
        /// <summary>
        /// 添加商品到询价车
        /// </summary>
		/// <param name="did"></param> 
        /// <returns></returns>
        public int AddEnquiryCart(string Lngs, int did,int GNum)
        {
            string list1 = string.Empty;bool issave1 = false;
            // Unknown document ids are refused with 0, and the cookie is left untouched.
            if (!new GALVATRADocument().Exist(did))return 0;
            if (CookieHelper.GetCookies("EnquiryCar") != null)
            {
                string  list = DataSecurity.UrlDecodes(GALVATRAPage.DecryptK(CookieHelper.GetCookie("EnquiryCar")));
                string[] cookiearray = list.SplitString("|");
                if (cookiearray.Length > 0)
                {
                    for (int i = 0; i < cookiearray.Length; i++)
                    {
                        string[] array = cookiearray[i].SplitString(" ");
                        // Fields are positional: 0 is the document id, 1 the language, 2 the
                        // quantity.
                        int InfoID = TypeCon.StrToInt(array[0]);
                        string Lng = array[1];
                        int InfoNum = TypeCon.StrToInt(array[2]);
                        if (InfoID ==did)
                        {
                            // An item already in the cart keeps its stored language and gains the
                            // new quantity: with "5 cn 2|7 en 1", adding 3 of id 5 gives "5 cn 5|7
                            // en 1".
                            GNum = GNum + InfoNum;
                            list1 =list1+ InfoID + " " + Lng + " " + GNum + "|";
                            issave1 = true;
                        }
                        else
                        {
                            list1 = list1+InfoID + " " + Lng + " " + InfoNum + "|";
                        }
                    }
 }
                    if (!issave1)
                    {
                        // An id not found is appended at the end with the language passed in.
                        list1 = list1 + did + " " + Lngs + " " + GNum + "|";
            }
                    list1 = list1.TrimEnd('|');
            }
            else
            {
                // With no cookie, the cart starts as a single item with no trailing separator.
                list1 = did + " " + Lngs + " " + GNum;
            }
            CookieHelper.SetCookie("EnquiryCar", GALVATRAPage.EncryptK(DataSecurity.UrlEncodes(list1)));
            return 1;
        }
        /// <summary>
        /// 清空购物车
        /// </summary>
        public void ClearEnquiryCar()
        {
            // Clears the cart by re-setting the cookie with an expiry one hour in the past.
            CookieHelper.SetCookie1("EnquiryCar", DateTime.Now.AddHours(-1));
        }

        /// <summary>
        /// 删除购物车中指定商品
        /// </summary>
		/// <param name="did"></param>
        public void DeleteCart(int did)
        {
            string list1 = string.Empty;
            if (CookieHelper.GetCookies("EnquiryCar") != null)
            {
                string list = DataSecurity.UrlDecodes(GALVATRAPage.DecryptK(CookieHelper.GetCookie("EnquiryCar")));
                string[] cookiearray = list.SplitString("|");
                foreach (string s in cookiearray)
                {
                    String[] array = s.SplitString(" ");
                    // Compared as text, so every item whose first field equals did is dropped.
                    if (array[0] != did.ToString())
                        list1=list1+s + "|";
                }
                list1 = list1.TrimEnd('|');
            }
            CookieHelper.SetCookie("EnquiryCar", GALVATRAPage.EncryptK(DataSecurity.UrlEncodes(list1)));
        }

        /// <summary>
        /// 更新购物车中指定商品的个数
        /// </summary>
		/// <param name="ProId"></param>
        /// <param name="GNum"></param>
        /// <param name="Id"></param>
        public void UpdateCart(int ProId, int GNum, int Id)
        {
            string list1 = string.Empty;
            if (CookieHelper.GetCookies("EnquiryCar") != null)
            {
                string list = DataSecurity.UrlDecodes(GALVATRAPage.DecryptK(CookieHelper.GetCookie("EnquiryCar")));
                string[] cookiearray = list.SplitString("|");
                if (cookiearray.Length > 0)
                {
                    for (int i = 0; i < cookiearray.Length; i++)
                    {
                        string[] array = cookiearray[i].SplitString(" ");
                        int InfoID = TypeCon.StrToInt(array[0]);
                        string Lngs = array[1];
                        int GNums = TypeCon.StrToInt(array[2]);
                        // Id is the zero-based position in the list, and the id must also match:
                        // with "5 cn 2|7 en 1", UpdateCart(7, 4, 1) gives "5 cn 2|7 en 4", while
                        // UpdateCart(7, 4, 0) changes nothing.
                        if (InfoID == ProId && i==Id)
                        {
                            list1 = list1 + ProId + " " + Lngs + " " + GNum + "|";
                        }
                        else
                        {
                            list1 = list1 + InfoID + " " + Lngs + " " + GNums + "|";
                        }
                    }
}
                list1 = list1.TrimEnd('|');
                }
            CookieHelper.SetCookie("EnquiryCar", GALVATRAPage.EncryptK(DataSecurity.UrlEncodes(list1)));
        }
    }
}
