using System;
using System.Collections.Generic;
using System.Web;
using MySoft.Data;
using GALVATRA.Caches;
using GALVATRA.Config;
using GALVATRA.Model;
using GALVATRA.Web;
using RALDENO.Common;

namespace GALVATRA.TemplateEngine
{
	public class bt_common
	{
        /// <summary>
        /// 留言板列表: 一页主题(置顶在前)放入 data["list"], 这些主题的回复放入 data["relist"]
        /// </summary>
        public static void PutForumList(System.Collections.IDictionary data, int btid, string keyword, int pagesize, int page, out int count)
        {
            WhereClip where = bbs._.btid == btid && bbs._.upbid == 0 && bbs._.isclass == 1;
            if (!ExpandUtility.StrIsNullOrEmpty(keyword))
                where &= bbs._.title.Contains(keyword);
            count = DbSession.Default.Count<bbs>(where);
            System.Data.DataTable list = DbSession.Default.From<bbs>().Where(where).OrderBy(bbs._.istop.Desc && bbs._.bid.Desc).GetPage(pagesize).ToTable(page);
            List<object> bids = new List<object>();
            foreach (System.Data.DataRow row in list.Rows)
                bids.Add(row["bid"]);
            data.Add("list", list);
            data.Add("relist", DbSession.Default.From<bbs>().Where(bbs._.upbid.In(bids.ToArray()) && bbs._.isclass == 1).OrderBy(bbs._.bid.Asc).ToTable());
        }

        /// <summary>
        /// 页面标题: content, itemname 与网站名以 tsp 相连; 记录自己的 keywords, description 非空时替换网站的
        /// </summary>
        public static void SetHeadMeta(t_HeadMeta headMeta, string content, string itemname, string keywords, string description)
        {
            headMeta.Ttitleentity.content = content;
            headMeta.Ttitleentity.itemname = itemname;
            if (!ExpandUtility.StrIsNullOrEmpty(keywords))
                headMeta.keywords = keywords;
            if (!ExpandUtility.StrIsNullOrEmpty(description))
                headMeta.description = description;
        }

		protected static GALVATRAConfig cms = new GALVATRAConfig();
        public static bool CheckValidateCode(string code)
        {
            try
            {
                return DESEncrypt.Encrypt(code.ToLower(), 0) == HttpContext.Current.Session[BaseConfigs.SessionKey("validate_code")].ToString();
            }
            catch
            {
                return false;
            }
        }
		public static System.Data.DataTable dtDocument(int did, int mastertype, string AC, string Lngs)
		{
			System.Data.DataTable dataTable = null;
			QueryCreator tableCreator;
			switch (mastertype)
			{
			case 0:
				tableCreator = QueryCreator.NewCreator().From("document").Join("document_content", "document.did = document_content.did", new SQLParameter[0]);
				tableCreator.AddField("document", "*").AddField("document_content", "*");
				tableCreator.AddWhere(document._.did == did);
				dataTable = DbSession.Default.From(tableCreator).ToTable();
				break;
			case 1:
				dataTable = DbSession.Default.From<document>().Where(document._.did == did).ToTable();
				break;
			case 2:
				tableCreator = QueryCreator.NewCreator().From("document").Join("document_attr", "document.did = document_attr.did", new SQLParameter[0]);
				tableCreator.AddField("document", "*").AddField("document_attr", "*");
				tableCreator.AddWhere(document._.did == did);
				dataTable = DbSession.Default.From(tableCreator).ToTable();
				break;
			case 3:
				tableCreator = QueryCreator.NewCreator().From("document").Join("document_attr", "document.did = document_attr.did", new SQLParameter[0]).Join("document_content", "document.did = document_content.did", new SQLParameter[0]);
				tableCreator.AddField("document", "*").AddField("document_attr", "*").AddField("document_content", "*");
				tableCreator.AddWhere(document._.did == did);
				dataTable = DbSession.Default.From(tableCreator).ToTable();
				break;
			default:
				tableCreator = QueryCreator.NewCreator().From("document").Join("document_attr", "document.did = document_attr.did", new SQLParameter[0]).Join("document_content", "document.did = document_content.did", new SQLParameter[0]);
				tableCreator.AddField("document", "*").AddField("document_attr", "*").AddField("document_content", "*");
				tableCreator.AddWhere(document._.did == did);
				dataTable = DbSession.Default.From(tableCreator).ToTable();
				break;
			}
			dataTable.Columns.Add("url", typeof(string));
			foreach (System.Data.DataRow dataRow in dataTable.Rows)
			{
				dataRow["url"] = UrlLinkHelp.GetArticleReadLink(AC, Lngs, dataRow["did"]);
			}
			return dataTable;
		}

		public static System.Data.DataTable dtWapDocument(int did, int mastertype, string AC, string Lngs)
		{
			System.Data.DataTable dataTable = null;
			QueryCreator tableCreator;
			switch (mastertype)
			{
			case 0:
				tableCreator = QueryCreator.NewCreator().From("document").Join("document_content", "document.did = document_content.did", new SQLParameter[0]);
				tableCreator.AddField("document", "*").AddField("document_content", "*");
				tableCreator.AddWhere(document._.did == did);
				dataTable = DbSession.Default.From(tableCreator).ToTable();
				break;
			case 1:
				dataTable = DbSession.Default.From<document>().Where(document._.did == did).ToTable();
				break;
			case 2:
				tableCreator = QueryCreator.NewCreator().From("document").Join("document_attr", "document.did = document_attr.did", new SQLParameter[0]);
				tableCreator.AddField("document", "*").AddField("document_attr", "*");
				tableCreator.AddWhere(document._.did == did);
				dataTable = DbSession.Default.From(tableCreator).ToTable();
				break;
			case 3:
				tableCreator = QueryCreator.NewCreator().From("document").Join("document_attr", "document.did = document_attr.did", new SQLParameter[0]).Join("document_content", "document.did = document_content.did", new SQLParameter[0]);
				tableCreator.AddField("document", "*").AddField("document_attr", "*").AddField("document_content", "*");
				tableCreator.AddWhere(document._.did == did);
				dataTable = DbSession.Default.From(tableCreator).ToTable();
				break;
			default:
				tableCreator = QueryCreator.NewCreator().From("document").Join("document_attr", "document.did = document_attr.did", new SQLParameter[0]).Join("document_content", "document.did = document_content.did", new SQLParameter[0]);
				tableCreator.AddField("document", "*").AddField("document_attr", "*").AddField("document_content", "*");
				tableCreator.AddWhere(document._.did == did);
				dataTable = DbSession.Default.From(tableCreator).ToTable();
				break;
			}
			dataTable.Columns.Add("url", typeof(string));
			foreach (System.Data.DataRow dataRow in dataTable.Rows)
			{
				dataRow["url"] = UrlLinkHelp.GetWapArticleReadLink(AC, Lngs, dataRow["did"]);
			}
			return dataTable;
		}

		public static string GetArticleTitle(typelist model, string AC, string Lngs, string spc)
		{
			GALVATRACache cacheService = GALVATRACache.GetCacheService();
			string cacheKey = "/GALVATRA/" + Lngs + "/GetArticleTitle" + AC + model.tid;
            object cached = cacheService.RetrieveObject(cacheKey);
			if (cached == null)
			{
				string title = string.Empty;
				GALVATRATypeList typeList = new GALVATRATypeList();
				string parentStr = typeList.GetParentStr(model.tid, true);
				int[] parentIds = StringArray.SplitInt(parentStr, ",");
				for (int i = 0; i < parentIds.Length; i++)
				{
					typelist parent = typeList.GetModel(parentIds[i]);
					if (i != parentIds.Length - 1)
					{
						title = title + spc + parent.typename;
					}
				}
				cached = title;
				cacheService.AddObject(cacheKey, cached);
			}
            return (string)cached;
		}

		public static string GetSpecialTitle(subjectlist model, string AC, string Lngs, string spc)
		{
			GALVATRACache cacheService = GALVATRACache.GetCacheService();
			string cacheKey = "/GALVATRA/" + Lngs + "/GetSpecialTitle" + AC + model.sid;
			object cached = cacheService.RetrieveObject(cacheKey);
			if (cached == null)
			{
				string title = model.subjectname + spc;
				cached = title;
				cacheService.AddObject(cacheKey, cached);
			}
            return (string)cached;
		}

		public static Dictionary<string, string> GetArticleDictionary(typelist model, string AC, string Lngs)
		{
			GALVATRACache cacheService = GALVATRACache.GetCacheService();
			string cacheKey = "/GALVATRA/" + Lngs + "/GetArticleDictionary" + AC + model.tid;
			object cached = cacheService.RetrieveObject(cacheKey);
			if (cached == null)
			{
				GALVATRATypeList typeList = new GALVATRATypeList();
				string parentStr = typeList.GetParentStr(model.tid, true);
				int[] parentIds = StringArray.SplitInt(parentStr, ",");
				Dictionary<string, string> dictionary = new Dictionary<string, string>();
				int recommendId = UrlOper.GetInt("recommend", 0);
				for (int i = 0; i < parentIds.Length; i++)
				{
					typelist parent = typeList.GetModel(parentIds[i]);
					string articleListLink = UrlLinkHelp.GetArticleListLink(AC, Lngs, parent.tid, string.Empty);
					if (i == parentIds.Length - 1)
					{
						if (recommendId != 0)
						{
							dictionary.Add(parent.typename, articleListLink);
                            GALVATRADocumentLabel label = new GALVATRADocumentLabel();
                            dictionary.Add(label.GetLabelName(recommendId), "");
						}
						else
						{
							dictionary.Add(parent.typename, "");
						}
					}
					else
					{
						dictionary.Add(parent.typename, articleListLink);
					}
				}
				cached = dictionary;
				cacheService.AddObject(cacheKey, cached);
			}
            return (Dictionary<string, string>)cached;
		}

		public static Dictionary<string, string> GetSpecialDictionary(subjectlist model, string AC, string Lngs)
		{
			GALVATRACache cacheService = GALVATRACache.GetCacheService();
			string cacheKey = "/GALVATRA/" + Lngs + "/GetSpecialDictionary" + AC + model.sid;
			object cached = cacheService.RetrieveObject(cacheKey);
			if (cached == null)
			{
				string specialListLink = UrlLinkHelp.GetSpecialListLink(AC, Lngs, model.sid);
                GALVATRALngPack label = new GALVATRALngPack();
				Dictionary<string, string> dictionary = new Dictionary<string, string>();
				dictionary.Add(model.subjectname, specialListLink);
				dictionary.Add(label.GetLangStr(Lngs, "subjecttitle"), "");
				cached = dictionary;
				cacheService.AddObject(cacheKey, cached);
			}
            return (Dictionary<string, string>)cached;
		}
		public static Dictionary<string, string> GetDocumentDictionary(System.Data.DataRow read, string AC, string Lngs)
		{
			GALVATRACache cacheService = GALVATRACache.GetCacheService();
			string cacheKey = "/GALVATRA/" + Lngs + "/GetDocumentDictionary" + AC + read["did"];
			object cached = cacheService.RetrieveObject(cacheKey);
			if (cached == null)
			{
				GALVATRATypeList typeList = new GALVATRATypeList();
				string parentStr = typeList.GetParentStr(TypeCon.ObjectToInt(read["tid"]), true);
				int[] parentIds = StringArray.SplitInt(parentStr, ",");
				Dictionary<string, string> dictionary = new Dictionary<string, string>();
				for (int i = 0; i < parentIds.Length; i++)
				{
					typelist model = typeList.GetModel(parentIds[i]);
					string articleListLink = UrlLinkHelp.GetArticleListLink(AC, Lngs, model.tid, string.Empty);
					dictionary.Add(model.typename, articleListLink);
				}
				GALVATRALngPack lngPack = new GALVATRALngPack();
				dictionary.Add(lngPack.GetLangStr(Lngs, "infocontent"), "");
				cached = dictionary;
				cacheService.AddObject(cacheKey, cached);
			}
            return (Dictionary<string, string>)cached;
		}

		public static string GetDocumentTitle(System.Data.DataRow read, string AC, string Lngs, string spc)
		{
			GALVATRACache cacheService = GALVATRACache.GetCacheService();
			string cacheKey = "/GALVATRA/" + Lngs + "/GetDocumentTitle" + AC + read["did"];
			object cached = cacheService.RetrieveObject(cacheKey);
			if (cached == null)
			{
				string title = string.Empty;
				GALVATRATypeList typeList = new GALVATRATypeList();
				string parentStr = typeList.GetParentStr(TypeCon.ObjectToInt(read["tid"]), true);
				int[] parentIds = StringArray.SplitInt(parentStr, ",");
				for (int i = 0; i < parentIds.Length; i++)
				{
					typelist model = typeList.GetModel(parentIds[i]);
					title = title + model.typename + spc;
				}
				cached = title;
				cacheService.AddObject(cacheKey, cached);
			}
            return (string)cached;
		}

		public static System.Data.DataTable get_DocumentPager(int intBegin, int intPagerSize, out int intCount, out int intPageCount, typelist modeltypelist, string Lngs, string AC, get_ArticlePagerOrder etype, int recommend)
		{
			WhereClip whereClip = document._.isclass == 1 && document._.isbase == 0 && document._.lng == Lngs;
			if (recommend != 0)
			{
				whereClip = whereClip && document._.recommend.Contains("," + recommend + ",");
			}
			int? ispart = modeltypelist.ispart;
			string tids = (ispart.GetValueOrDefault() != 1 || !ispart.HasValue) ? modeltypelist.tid.ToString() : new GALVATRATypeList().GetChildStr(modeltypelist.tid, true);
			whereClip = whereClip && (document._.tid.In(StringArray.SplitString(tids, ",")) || document._.extid.In(StringArray.SplitString(tids, ",")));
			OrderByClip orderByClip = OrderByClip.None;
			switch (etype)
			{
			case get_ArticlePagerOrder.pidasc:
			default:
				orderByClip = orderByClip && document._.pid.Asc && document._.did.Desc;
				break;
			case get_ArticlePagerOrder.piddesc:
				orderByClip = orderByClip && document._.pid.Desc && document._.did.Desc;
				break;
			case get_ArticlePagerOrder.clickasc:
				orderByClip = orderByClip && document._.click.Asc && document._.did.Desc;
				break;
			case get_ArticlePagerOrder.clickdesc:
				orderByClip = orderByClip && document._.click.Desc && document._.did.Desc;
				break;
			}
			int count = 0;
			System.Data.DataTable dataTable = null;
			QueryCreator tableCreator;
			switch (modeltypelist.onlymastertable)
			{
			case 0:
				tableCreator = QueryCreator.NewCreator().From("document").Join("document_content", "document.did = document_content.did", new SQLParameter[0]);
				tableCreator.AddField("document", "*").AddField("document_content", "*");
				tableCreator.AddWhere(whereClip).AddOrder(orderByClip);
				count = DbSession.Default.From(tableCreator).Count();
				dataTable = DbSession.Default.From(tableCreator).GetPage(intPagerSize).ToTable(intBegin + 1);
				break;
			case 1:
				count = DbSession.Default.Count<document>(whereClip);
				dataTable = DbSession.Default.From<document>().Where(whereClip).OrderBy(orderByClip).GetPage(intPagerSize).ToTable(intBegin + 1);
				break;
			case 2:
				tableCreator = QueryCreator.NewCreator().From("document").Join("document_attr", "document.did = document_attr.did", new SQLParameter[0]);
				tableCreator.AddField("document", "*").AddField("document_attr", "*");
				tableCreator.AddWhere(whereClip).AddOrder(orderByClip);
				count = DbSession.Default.From(tableCreator).Count();
				dataTable = DbSession.Default.From(tableCreator).GetPage(intPagerSize).ToTable(intBegin + 1);
				break;
			default:
				tableCreator = QueryCreator.NewCreator().From("document").Join("document_attr", "document.did = document_attr.did", new SQLParameter[0]).Join("document_content", "document.did = document_content.did", new SQLParameter[0]);
				tableCreator.AddField("document", "*").AddField("document_attr", "*").AddField("document_content", "*");
				tableCreator.AddWhere(whereClip).AddOrder(orderByClip);
				count = DbSession.Default.From(tableCreator).Count();
				dataTable = DbSession.Default.From(tableCreator).GetPage(intPagerSize).ToTable(intBegin + 1);
				break;
			}
			intCount = count;
			int pageCount = count / intPagerSize;
			pageCount = ((count % intPagerSize != 0) ? (pageCount + 1) : pageCount);
			pageCount = ((pageCount == 0) ? 1 : pageCount);
			intPageCount = pageCount;
			dataTable.Columns.Add("url", typeof(string));
			foreach (System.Data.DataRow dataRow in dataTable.Rows)
			{
				dataRow["url"] = UrlLinkHelp.GetArticleReadLink(AC, Lngs, dataRow["did"]);
				if (!PageValidator.IsNull(dataRow["pic"]))
				{
					dataRow["pic"] = BaseConfigs.InstallDir + dataRow["pic"];
				}
			}
			return dataTable;
		}

		public static System.Data.DataTable get_WapDocumentPager(int intBegin, int intPagerSize, out int intCount, out int intPageCount, typelist modeltypelist, string Lngs, string AC, get_ArticlePagerOrder etype, int recommend)
		{
			WhereClip whereClip = document._.isclass == 1 && document._.isbase == 0 && document._.lng == Lngs;
			if (recommend != 0)
			{
				whereClip = whereClip && document._.recommend.Contains("," + recommend + ",");
			}
			int? ispart = modeltypelist.ispart;
			string tids = (ispart.GetValueOrDefault() != 1 || !ispart.HasValue) ? modeltypelist.tid.ToString() : new GALVATRATypeList().GetChildStr(modeltypelist.tid, true);
			whereClip = whereClip && (document._.tid.In(StringArray.SplitString(tids, ",")) || document._.extid.In(StringArray.SplitString(tids, ",")));
			OrderByClip orderByClip = OrderByClip.None;
			switch (etype)
			{
			case get_ArticlePagerOrder.pidasc:
			default:
				orderByClip = orderByClip && document._.pid.Asc && document._.did.Desc;
				break;
			case get_ArticlePagerOrder.piddesc:
				orderByClip = orderByClip && document._.pid.Desc && document._.did.Desc;
				break;
			case get_ArticlePagerOrder.clickasc:
				orderByClip = orderByClip && document._.click.Asc && document._.did.Desc;
				break;
			case get_ArticlePagerOrder.clickdesc:
				orderByClip = orderByClip && document._.click.Desc && document._.did.Desc;
				break;
			case get_ArticlePagerOrder.DateTimeDesc:
				orderByClip = orderByClip && document._.addtime.Desc && document._.did.Desc;
				break;
			}
			int count = 0;
			System.Data.DataTable dataTable = null;
			QueryCreator tableCreator;
			switch (modeltypelist.waponlymastertable)
			{
			case 0:
				tableCreator = QueryCreator.NewCreator().From("document").Join("document_content", "document.did = document_content.did", new SQLParameter[0]);
				tableCreator.AddField("document", "*").AddField("document_content", "*");
				tableCreator.AddWhere(whereClip).AddOrder(orderByClip);
				count = DbSession.Default.From(tableCreator).Count();
				dataTable = DbSession.Default.From(tableCreator).GetPage(intPagerSize).ToTable(intBegin + 1);
				break;
			case 1:
				count = DbSession.Default.Count<document>(whereClip);
				dataTable = DbSession.Default.From<document>().Where(whereClip).OrderBy(orderByClip).GetPage(intPagerSize).ToTable(intBegin + 1);
				break;
			case 2:
				tableCreator = QueryCreator.NewCreator().From("document").Join("document_attr", "document.did = document_attr.did", new SQLParameter[0]);
				tableCreator.AddField("document", "*").AddField("document_attr", "*");
				tableCreator.AddWhere(whereClip).AddOrder(orderByClip);
				count = DbSession.Default.From(tableCreator).Count();
				dataTable = DbSession.Default.From(tableCreator).GetPage(intPagerSize).ToTable(intBegin + 1);
				break;
			default:
				tableCreator = QueryCreator.NewCreator().From("document").Join("document_attr", "document.did = document_attr.did", new SQLParameter[0]).Join("document_content", "document.did = document_content.did", new SQLParameter[0]);
				tableCreator.AddField("document", "*").AddField("document_attr", "*").AddField("document_content", "*");
				tableCreator.AddWhere(whereClip).AddOrder(orderByClip);
				count = DbSession.Default.From(tableCreator).Count();
				dataTable = DbSession.Default.From(tableCreator).GetPage(intPagerSize).ToTable(intBegin + 1);
				break;
			}
			intCount = count;
			int pageCount = count / intPagerSize;
			pageCount = ((count % intPagerSize != 0) ? (pageCount + 1) : pageCount);
			pageCount = ((pageCount == 0) ? 1 : pageCount);
			intPageCount = pageCount;
			dataTable.Columns.Add("url", typeof(string));
			foreach (System.Data.DataRow dataRow in dataTable.Rows)
			{
				dataRow["url"] = UrlLinkHelp.GetWapArticleReadLink(AC, Lngs, dataRow["did"]);
				if (!PageValidator.IsNull(dataRow["pic"]))
				{
					dataRow["pic"] = BaseConfigs.InstallDir + dataRow["pic"];
				}
			}
			return dataTable;
		}

		public static System.Data.DataTable get_DocumentSearchPager(int intBegin, int intPagerSize, out int intCount, out int intPageCount, int tid, string Lngs, string AC, get_ArticlePagerOrder etype, string keyword, int recommend, string tagkey)
		{
			int modelId = UrlOper.GetInt("mid", 0);
			WhereClip whereClip = document._.isclass == 1 && document._.isbase == 0 && document._.lng == Lngs;
			if (!ExpandUtility.StrIsNullOrEmpty(keyword))
			{
				WhereClip keywordClip = WhereClip.None;
				SourceList<model_att> sourceList = new SourceList<model_att>();
				if (modelId == 1)
				{
					SourceList<model_att> all = new GALVATRAModelAtt().GetAll();
                    sourceList = all.FindAll(delegate(model_att p)
                    {
                        return (p.mid == modelId || p.mid == 0) && p.isclass == 1 && p.issearch == 1;
                    });
				}
				else if (modelId != 0)
				{
					SourceList<model_att> all = new GALVATRAModelAtt().GetAll();
                    sourceList = all.FindAll(delegate(model_att p)
                    {
                        return p.mid == modelId && p.isclass == 1 && p.issearch == 1;
                    });
				}
				foreach (model_att att in sourceList)
				{
					string attrValue = UrlOper.GetString(att.attrname);
					if (!ExpandUtility.StrIsNullOrEmpty(attrValue))
					{
						keywordClip = keywordClip || new Field(att.attrname).Contains(keyword) || new Field(att.attrname).Contains(attrValue);
					}
					else
					{
						keywordClip = keywordClip || new Field(att.attrname).Contains(keyword);
					}
				}
				keywordClip = keywordClip || new Field("tsn").Contains(keyword);
				whereClip = whereClip && keywordClip;
			}
			if (AC == "search" && !ExpandUtility.StrIsNullOrEmpty(tagkey))
			{
				whereClip = whereClip && document._.tags.Contains("," + tagkey + ",");
			}
			if (recommend != 0)
			{
				whereClip = whereClip && document._.recommend.Contains("," + recommend + ",");
			}
			if (modelId > 0)
			{
				whereClip = whereClip && document._.mid == modelId;
			}
			if (tid > 0)
			{
				int[] typeIds = StringArray.SplitInt(new GALVATRATypeList().GetChildStr(tid, true), ",");
				whereClip = whereClip && (document._.tid.In(new object[] { typeIds }) || document._.extid.In(new object[] { typeIds }));
			}
			OrderByClip orderByClip = OrderByClip.None;
			switch (etype)
			{
			case get_ArticlePagerOrder.pidasc:
			default:
				orderByClip = orderByClip && document._.pid.Asc && document._.did.Desc;
				break;
			case get_ArticlePagerOrder.piddesc:
				orderByClip = orderByClip && document._.pid.Desc && document._.did.Desc;
				break;
			case get_ArticlePagerOrder.clickasc:
				orderByClip = orderByClip && document._.click.Asc && document._.did.Desc;
				break;
			case get_ArticlePagerOrder.clickdesc:
				orderByClip = orderByClip && document._.click.Desc && document._.did.Desc;
				break;
			}
			QueryCreator tableCreator = QueryCreator.NewCreator().From("document").Join("document_attr", "document.did = document_attr.did", new SQLParameter[0]).Join("document_content", "document.did = document_content.did", new SQLParameter[0]);
			tableCreator.AddField("document", "*").AddField("document_attr", "*").AddField("document_content", "*");
			tableCreator.AddWhere(whereClip).AddOrder(orderByClip);
			int count = DbSession.Default.From(tableCreator).Count();
			intCount = count;
			int pageCount = count / intPagerSize;
			pageCount = ((count % intPagerSize != 0) ? (pageCount + 1) : pageCount);
			pageCount = ((pageCount == 0) ? 1 : pageCount);
			intPageCount = pageCount;
			System.Data.DataTable dataTable = DbSession.Default.From(tableCreator).GetPage(intPagerSize).ToTable(intBegin + 1);
			dataTable.Columns.Add("url", typeof(string));
			foreach (System.Data.DataRow dataRow in dataTable.Rows)
			{
				dataRow["url"] = UrlLinkHelp.GetArticleReadLink("article", Lngs, dataRow["did"]);
				if (!PageValidator.IsNull(dataRow["pic"]))
				{
					dataRow["pic"] = BaseConfigs.InstallDir + dataRow["pic"];
				}
			}
			return dataTable;
		}

		public static System.Data.DataTable get_WapDocumentSearchPager(int intBegin, int intPagerSize, out int intCount, out int intPageCount, int tid, string Lngs, string AC, get_ArticlePagerOrder etype, string keyword, int recommend, string tagkey)
		{
			int modelId = UrlOper.GetInt("mid", 0);
			WhereClip whereClip = document._.isclass == 1 && document._.isbase == 0 && document._.lng == Lngs;
			if (!ExpandUtility.StrIsNullOrEmpty(keyword))
			{
				WhereClip keywordClip = WhereClip.None;
				SourceList<model_att> sourceList = new SourceList<model_att>();
				if (modelId == 1)
				{
					SourceList<model_att> all = new GALVATRAModelAtt().GetAll();
                    sourceList = all.FindAll(delegate(model_att p)
                    {
                        return (p.mid == modelId || p.mid == 0) && p.isclass == 1 && p.issearch == 1;
                    });
				}
				else if (modelId != 0)
				{
					SourceList<model_att> all = new GALVATRAModelAtt().GetAll();
                    sourceList = all.FindAll(delegate(model_att p)
                    {
                        return p.mid == modelId && p.isclass == 1 && p.issearch == 1;
                    });
				}
				foreach (model_att att in sourceList)
				{
					string attrValue = UrlOper.GetString(att.attrname);
					if (!ExpandUtility.StrIsNullOrEmpty(attrValue))
					{
						keywordClip = keywordClip || new Field(att.attrname).Contains(keyword) || new Field(att.attrname).Contains(attrValue);
					}
					else
					{
						keywordClip = keywordClip || new Field(att.attrname).Contains(keyword);
					}
				}
				keywordClip = keywordClip || new Field("tsn").Contains(keyword);
				whereClip = whereClip && keywordClip;
			}
			if (AC == "search" && !ExpandUtility.StrIsNullOrEmpty(tagkey))
			{
				whereClip = whereClip && document._.tags.Contains("," + tagkey + ",");
			}
			if (recommend != 0)
			{
				whereClip = whereClip && document._.recommend.Contains("," + recommend + ",");
			}
			if (modelId > 0)
			{
				whereClip = whereClip && document._.mid == modelId;
			}
			if (tid > 0)
			{
				int[] typeIds = StringArray.SplitInt(new GALVATRATypeList().GetChildStr(tid, true), ",");
				whereClip = whereClip && (document._.tid.In(new object[] { typeIds }) || document._.extid.In(new object[] { typeIds }));
			}
			OrderByClip orderByClip = OrderByClip.None;
			switch (etype)
			{
			case get_ArticlePagerOrder.pidasc:
			default:
				orderByClip = orderByClip && document._.pid.Asc && document._.did.Desc;
				break;
			case get_ArticlePagerOrder.piddesc:
				orderByClip = orderByClip && document._.pid.Desc && document._.did.Desc;
				break;
			case get_ArticlePagerOrder.clickasc:
				orderByClip = orderByClip && document._.click.Asc && document._.did.Desc;
				break;
			case get_ArticlePagerOrder.clickdesc:
				orderByClip = orderByClip && document._.click.Desc && document._.did.Desc;
				break;
			}
			QueryCreator tableCreator = QueryCreator.NewCreator().From("document").Join("document_attr", "document.did = document_attr.did", new SQLParameter[0]).Join("document_content", "document.did = document_content.did", new SQLParameter[0]);
			tableCreator.AddField("document", "*").AddField("document_attr", "*").AddField("document_content", "*");
			tableCreator.AddWhere(whereClip).AddOrder(orderByClip);
			int count = DbSession.Default.From(tableCreator).Count();
			intCount = count;
			int pageCount = count / intPagerSize;
			pageCount = ((count % intPagerSize != 0) ? (pageCount + 1) : pageCount);
			pageCount = ((pageCount == 0) ? 1 : pageCount);
			intPageCount = pageCount;
			System.Data.DataTable dataTable = DbSession.Default.From(tableCreator).GetPage(intPagerSize).ToTable(intBegin + 1);
			dataTable.Columns.Add("url", typeof(string));
			foreach (System.Data.DataRow dataRow in dataTable.Rows)
			{
				dataRow["url"] = UrlLinkHelp.GetWapArticleReadLink("article", Lngs, dataRow["did"]);
				if (!PageValidator.IsNull(dataRow["pic"]))
				{
					dataRow["pic"] = BaseConfigs.InstallDir + dataRow["pic"];
				}
			}
			return dataTable;
		}

		public static void CreateMessage(ref string template, ref System.Collections.IDictionary data, int errorType, string Lngs, string AC, int MyId, int MyViewId, ref int IsTemCache)
		{
			IsTemCache = 0;
			template = "Public/CallMessage." + bt_common.cms.templates_fileex();
			GALVATRALngPack lngPack = new GALVATRALngPack();
			string linkUrl = string.Empty;
			string backLinkUrl = string.Empty;
			string callTitle = string.Empty;
			string backButton = string.Empty;
			string buttonName = string.Empty;
			int backId = 0;
			switch (errorType)
			{
			case 1:
				linkUrl = UrlLinkHelp.GetPath(Lngs) + "Index.aspx?ac=member&at=login";
				backLinkUrl = UrlLinkHelp.GetPath(Lngs) + "Index.aspx?ac=member&at=reg";
				callTitle = lngPack.GetLangStr(Lngs, "memberloginerr");
				backButton = lngPack.GetLangStr(Lngs, "member_regbotton");
				buttonName = lngPack.GetLangStr(Lngs, "memberlogin");
				backId = 1;
				break;
			case 2:
				linkUrl = "javascript:history.go(-1)";
				backLinkUrl = "";
				callTitle = lngPack.GetLangStr(Lngs, "seescodeerr");
				backButton = "";
				buttonName = lngPack.GetLangStr(Lngs, "gobackbotton");
				break;
			case 3:
				linkUrl = string.Concat(new object[]
				{
					UrlLinkHelp.GetPath(Lngs),
					"Index.aspx?ac=",
					AC,
					"&at=list&btid=",
					MyId
				});
				backLinkUrl = "";
				callTitle = lngPack.GetLangStr(Lngs, "forum_input_filter");
				backButton = "";
				buttonName = lngPack.GetLangStr(Lngs, "gobackbotton");
				break;
			case 4:
				linkUrl = string.Concat(new object[]
				{
					UrlLinkHelp.GetPath(Lngs),
					"Index.aspx?ac=",
					AC,
					"&at=list&btid=",
					MyId
				});
				backLinkUrl = "";
				callTitle = lngPack.GetLangStr(Lngs, "forum_input_ok");
				backButton = "";
				buttonName = lngPack.GetLangStr(Lngs, "gobackbotton");
				break;
			case 5:
				linkUrl = string.Concat(new object[]
				{
					UrlLinkHelp.GetPath(Lngs),
					"Index.aspx?ac=",
					AC,
					"&at=list&btid=",
					MyId
				});
				backLinkUrl = "";
				callTitle = lngPack.GetLangStr(Lngs, "forum_mem_username");
				backButton = "";
				buttonName = lngPack.GetLangStr(Lngs, "gobackbotton");
				break;
			case 6:
				linkUrl = string.Concat(new object[]
				{
					UrlLinkHelp.GetPath(Lngs),
					"Index.aspx?ac=",
					AC,
					"&at=list&btid=",
					MyId
				});
				backLinkUrl = "";
				callTitle = lngPack.GetLangStr(Lngs, "repeatinput");
				backButton = "";
				buttonName = lngPack.GetLangStr(Lngs, "gobackbotton");
				break;
			case 7:
				linkUrl = UrlOper.GetRefererUrl();
				backLinkUrl = "";
				callTitle = lngPack.GetLangStr(Lngs, "search_list_no");
				backButton = "";
				buttonName = lngPack.GetLangStr(Lngs, "gobackbotton");
				break;
			case 8:
				linkUrl = string.Concat(new object[]
				{
					UrlLinkHelp.GetPath(Lngs),
					"Index.aspx?ac=article&at=read&did=",
					MyViewId
				});
				backLinkUrl = UrlLinkHelp.GetPath(Lngs) + "Index.aspx?ac=" + AC + "&at=list&t=" + Rand.RndNum(10);
				callTitle = lngPack.GetLangStr(Lngs, "enqiry_into_ok");
				backButton = lngPack.GetLangStr(Lngs, "enquiry_into_listbotton");
				buttonName = lngPack.GetLangStr(Lngs, "enquiry_into_goback");
				backId = 1;
				break;
			case 9:
				linkUrl = UrlOper.GetRefererUrl();
				backLinkUrl = "";
				callTitle = lngPack.GetLangStr(Lngs, "enqiry_into_err");
				backButton = "";
				buttonName = lngPack.GetLangStr(Lngs, "gobackbotton");
				break;
			case 10:
				linkUrl = UrlLinkHelp.GetPath(Lngs) + "Index.aspx?ac=enquiry&at=list&t=" + Rand.RndNum(10);
				backLinkUrl = "";
				callTitle = lngPack.GetLangStr(Lngs, "enquiry_cleargoods");
				backButton = "";
				buttonName = lngPack.GetLangStr(Lngs, "enquiry_into_goback");
				break;
			case 11:
				linkUrl = UrlLinkHelp.GetPath(Lngs) + "Index.aspx?ac=enquiry&at=list&t=" + Rand.RndNum(10);
				backLinkUrl = "";
				callTitle = lngPack.GetLangStr(Lngs, "enquiry_delok");
				backButton = "";
				buttonName = lngPack.GetLangStr(Lngs, "enquiry_into_listbotton");
				break;
			case 12:
				linkUrl = "javascript:history.go(-1)";
				backLinkUrl = "";
				callTitle = lngPack.GetLangStr(Lngs, "enquiry_input_err");
				backButton = "";
				buttonName = lngPack.GetLangStr(Lngs, "gobackbotton");
				break;
			case 13:
				linkUrl = UrlLinkHelp.GetPath(Lngs) + "Index.aspx?ac=enquiry&at=list&t=" + Rand.RndNum(10);
				backLinkUrl = "";
				callTitle = lngPack.GetLangStr(Lngs, "enquiry_ok");
				backButton = "";
				buttonName = lngPack.GetLangStr(Lngs, "enquiry_into_listbotton");
				break;
			case 14:
				linkUrl = UrlOper.GetRefererUrl();
				backLinkUrl = "";
				callTitle = lngPack.GetLangStr(Lngs, "zhaoshangjoin");
				backButton = "";
				buttonName = lngPack.GetLangStr(Lngs, "gotoshangjoin");
				break;
			case 15:
				linkUrl = "javascript:history.go(-1)";
				backLinkUrl = "";
				callTitle = lngPack.GetLangStr(Lngs, "zhaoshangjoinno");
				backButton = "";
				buttonName = lngPack.GetLangStr(Lngs, "gobackbotton");
				break;
			case 16:
				linkUrl = UrlLinkHelp.GetHomeLink(Lngs);
				backLinkUrl = "";
				callTitle = lngPack.GetLangStr(Lngs, "vote_mess_ok");
				backButton = "";
				buttonName = lngPack.GetLangStr(Lngs, "gobackurlbotton");
				break;
			case 17:
				linkUrl = "javascript:history.go(-1)";
				backLinkUrl = "";
				callTitle = lngPack.GetLangStr(Lngs, "vote_mess_no");
				backButton = "";
				buttonName = lngPack.GetLangStr(Lngs, "gobackbotton");
				break;
			case 18:
				linkUrl = "javascript:history.go(-1)";
				backLinkUrl = "";
				callTitle = lngPack.GetLangStr(Lngs, "seescodeerr");
				backButton = "";
				buttonName = lngPack.GetLangStr(Lngs, "gobackbotton");
				break;
			case 19:
				linkUrl = UrlOper.GetRefererUrl();
				backLinkUrl = "";
				callTitle = lngPack.GetLangStr(Lngs, "mem_close");
				backButton = "";
				buttonName = lngPack.GetLangStr(Lngs, "gobackbotton");
				break;
			case 20:
				linkUrl = UrlLinkHelp.GetPath(Lngs) + "Index.aspx?ac=member&at=login";
				backLinkUrl = "";
				callTitle = lngPack.GetLangStr(Lngs, "member_memlock");
				backButton = "";
				buttonName = lngPack.GetLangStr(Lngs, "gobackbotton");
				break;
			case 21:
				linkUrl = UrlLinkHelp.GetPath(Lngs) + "Index.aspx?ac=member&at=login";
				backLinkUrl = "";
				callTitle = lngPack.GetLangStr(Lngs, "login_err");
				backButton = "";
				buttonName = lngPack.GetLangStr(Lngs, "gobackbotton");
				break;
			case 22:
				linkUrl = UrlLinkHelp.GetPath(Lngs) + "Index.aspx?ac=member&at=login";
				backLinkUrl = "";
				callTitle = lngPack.GetLangStr(Lngs, "member_lock");
				backButton = "";
				buttonName = lngPack.GetLangStr(Lngs, "gobackbotton");
				break;
			case 23:
				linkUrl = UrlLinkHelp.GetPath(Lngs) + "Index.aspx?ac=member&at=mailsend&k=" + bt_common.EncryptIE(DataSecurity.UrlEncodes(MyViewId.ToString()));
				backLinkUrl = UrlLinkHelp.GetPath(Lngs) + "Index.aspx?ac=member&at=login";
				callTitle = lngPack.GetLangStr(Lngs, "username_check");
				backButton = lngPack.GetLangStr(Lngs, "gobackurlbotton");
				buttonName = lngPack.GetLangStr(Lngs, "checkemail_send");
				backId = 1;
				break;
			case 24:
				linkUrl = UrlLinkHelp.GetPath(Lngs) + "Index.aspx?ac=member&at=login";
				backLinkUrl = "";
				callTitle = lngPack.GetLangStr(Lngs, "username_sendmail_err");
				backButton = "";
				buttonName = lngPack.GetLangStr(Lngs, "gobackbotton");
				break;
			case 25:
				linkUrl = UrlLinkHelp.GetPath(Lngs) + "Index.aspx?ac=member&at=login";
				backLinkUrl = "";
				callTitle = lngPack.GetLangStr(Lngs, "username_sendmail_ok");
				backButton = "";
				buttonName = lngPack.GetLangStr(Lngs, "gobackbotton");
				break;
			case 26:
				linkUrl = UrlLinkHelp.GetPath(Lngs) + "Index.aspx?ac=member&at=login";
				backLinkUrl = "";
				callTitle = lngPack.GetLangStr(Lngs, "username_check_ok");
				backButton = "";
				buttonName = lngPack.GetLangStr(Lngs, "gobackbotton");
				break;
			case 27:
				linkUrl = UrlLinkHelp.GetPath(Lngs) + "Index.aspx?ac=member&at=login";
				backLinkUrl = "";
				callTitle = lngPack.GetLangStr(Lngs, "username_check_no");
				backButton = "";
				buttonName = lngPack.GetLangStr(Lngs, "gobackbotton");
				break;
			case 28:
				linkUrl = CookieHelper.GetCookie("LoginRefererUrl");
				backLinkUrl = UrlLinkHelp.GetPath(Lngs) + "Index.aspx?ac=membermain&at=center";
				callTitle = lngPack.GetLangStr(Lngs, "login_ok");
				backButton = lngPack.GetLangStr(Lngs, "member_center_botton");
				buttonName = lngPack.GetLangStr(Lngs, "gobackurlbotton");
				backId = 1;
				break;
			case 29:
				linkUrl = UrlLinkHelp.GetPath(Lngs) + "Index.aspx?ac=membermain&at=center";
				backLinkUrl = "";
				callTitle = lngPack.GetLangStr(Lngs, "member_edit_ok");
				backButton = "";
				buttonName = lngPack.GetLangStr(Lngs, "gobackurlbotton");
				break;
			case 30:
				linkUrl = UrlOper.GetRefererUrl();
				backLinkUrl = "";
				callTitle = lngPack.GetLangStr(Lngs, "password_input_err");
				backButton = "";
				buttonName = lngPack.GetLangStr(Lngs, "gobackbotton");
				break;
			case 31:
				linkUrl = UrlLinkHelp.GetPath(Lngs) + "Index.aspx?ac=member&at=login";
				backLinkUrl = "";
				callTitle = lngPack.GetLangStr(Lngs, "password_ok");
				backButton = "";
				buttonName = lngPack.GetLangStr(Lngs, "gobackurlbotton");
				break;
			case 32:
				linkUrl = UrlLinkHelp.GetPath(Lngs) + "Index.aspx?ac=membermain&at=center";
				backLinkUrl = "";
				callTitle = lngPack.GetLangStr(Lngs, "email_edit_ok");
				backButton = "";
				buttonName = lngPack.GetLangStr(Lngs, "gobackurlbotton");
				break;
			case 33:
				linkUrl = UrlLinkHelp.GetPath(Lngs) + "Index.aspx?ac=enquirymain&at=list&al=1";
				backLinkUrl = "";
				callTitle = lngPack.GetLangStr(Lngs, "enquiry_edit_del");
				backButton = "";
				buttonName = lngPack.GetLangStr(Lngs, "gobackurlbotton");
				break;
			case 34:
				linkUrl = UrlLinkHelp.GetPath(Lngs) + "Index.aspx?ac=enquirymain&at=list&al=1";
				backLinkUrl = "";
				callTitle = lngPack.GetLangStr(Lngs, "enquiry_memberinfoedit_ok");
				backButton = "";
				buttonName = lngPack.GetLangStr(Lngs, "gobackurlbotton");
				break;
			case 35:
			{
				string refererUrl = UrlOper.GetRefererUrl();
				if (refererUrl != null)
				{
					linkUrl = refererUrl;
				}
				backLinkUrl = "";
				callTitle = lngPack.GetLangStr(Lngs, "memberpuverr");
				backButton = "";
				buttonName = lngPack.GetLangStr(Lngs, "gobackurlbotton");
				break;
			}
			case 36:
				linkUrl = UrlOper.GetRefererUrl();
				backLinkUrl = UrlLinkHelp.GetPath(Lngs) + "Index.aspx?ac=membermain&at=center";
				callTitle = lngPack.GetLangStr(Lngs, "login_ok");
				backButton = lngPack.GetLangStr(Lngs, "member_center_botton");
				buttonName = lngPack.GetLangStr(Lngs, "gobackurlbotton");
				backId = 1;
				break;
			case 37:
				linkUrl = UrlOper.GetRefererUrl();
				backLinkUrl = "";
				callTitle = lngPack.GetLangStr(Lngs, "reg_err");
				backButton = "";
				buttonName = lngPack.GetLangStr(Lngs, "gobackbotton");
				break;
			case 38:
				linkUrl = UrlLinkHelp.GetPath(Lngs) + "Index.aspx?ac=member&at=login";
				backLinkUrl = "";
				callTitle = lngPack.GetLangStr(Lngs, "password_lostok");
				backButton = "";
				buttonName = lngPack.GetLangStr(Lngs, "memberlogin");
				break;
			case 39:
				linkUrl = UrlOper.GetRefererUrl();
				backLinkUrl = "";
				callTitle = lngPack.GetLangStr(Lngs, "password_losterr");
				backButton = "";
				buttonName = lngPack.GetLangStr(Lngs, "gobackurlbotton");
				break;
			case 40:
				linkUrl = UrlOper.GetRefererUrl();
				backLinkUrl = "";
				callTitle = lngPack.GetLangStr(Lngs, "search_err");
				backButton = "";
				buttonName = lngPack.GetLangStr(Lngs, "gobackurlbotton");
				break;
			case 41:
				linkUrl = UrlOper.GetRefererUrl();
				backLinkUrl = "";
				callTitle = lngPack.GetLangStr(Lngs, "member_lock");
				backButton = "";
				buttonName = lngPack.GetLangStr(Lngs, "gobackurlbotton");
				break;
			case 42:
				linkUrl = string.Concat(new object[]
				{
					UrlLinkHelp.GetPath(Lngs),
					"Index.aspx?ac=",
					AC,
					"&at=list&fgid=",
					MyId
				});
				backLinkUrl = "";
				callTitle = lngPack.GetLangStr(Lngs, "repeatinput");
				backButton = "";
				buttonName = lngPack.GetLangStr(Lngs, "gobackbotton");
				break;
			case 43:
			{
				linkUrl = string.Concat(new object[]
				{
					UrlLinkHelp.GetPath(Lngs),
					"Index.aspx?ac=",
					AC,
					"&at=list&fgid=",
					MyId
				});
				backLinkUrl = "";
				GALVATRAFormGroup formGroup = new GALVATRAFormGroup();
				form_group model = formGroup.GetModel(MyId);
				if (model == null)
				{
					callTitle = lngPack.GetLangStr(Lngs, "forum_input_ok");
				}
				else
				{
					callTitle = model.successtext;
					backButton = "";
					buttonName = lngPack.GetLangStr(Lngs, "gobackbotton");
				}
				break;
			}
			}
			data.Add("linkURL", linkUrl);
			data.Add("backlinkURL", backLinkUrl);
			data.Add("CallTitle", callTitle);
			data.Add("backBotton", backButton);
			data.Add("bottonName", buttonName);
			data.Add("backid", backId);
		}

		public static string EncryptIE(string text)
		{
			SiteConfigInfo config = SiteConfigs.GetConfig();
			return bt_common.EncryptIE(text, config.Passwordkey);
		}

		public static string DecryptIE(string text)
		{
			SiteConfigInfo config = SiteConfigs.GetConfig();
			return bt_common.DecryptIE(text, config.Passwordkey);
		}

		public static string DecryptIE(string str, string key)
		{
			return DESEncrypt.Decrypt(str, DESEncrypt.MD5(key + UrlOper.GetServerString("HTTP_USER_AGENT")));
		}

		public static string EncryptIE(string str, string key)
		{
			return DESEncrypt.Encrypt(str, DESEncrypt.MD5(key + UrlOper.GetServerString("HTTP_USER_AGENT")));
		}
	}
}
