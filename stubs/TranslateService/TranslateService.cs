// Stand-in for the online translation service (Baidu / YouDao) behind RALDENO.Common.BaiduTranslate
// and YouDaoTranslate: a small local HTTP service on the address of the appSetting TranslateUrl
// (e.g. http://127.0.0.1:8090/translate). GET {TranslateUrl}?from=zh&to=en&q=<url-encoded UTF-8 text>
// answers with the English text as a plain UTF-8 body. It translates word by word from a small
// dictionary of common Chinese words of category and article titles (longest match first);
// characters it does not know pass through unchanged.
//   mono TranslateService.exe [TranslateUrl]
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;

namespace TranslateService
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            Uri address = new Uri(args.Length > 0 ? args[0] : "http://127.0.0.1:8090/translate");
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(address.Scheme + "://" + address.Authority + "/");
            listener.Start();
            Console.WriteLine("Translation stand-in listening on " + address);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    Answer(context);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                }
            }
        }

        private static void Answer(HttpListenerContext context)
        {
            HttpListenerResponse response = context.Response;
            // Only q is read: from and to are ignored, so every request is treated as Chinese to
            // English, whereas the real Baidu and YouDao services translate between the languages
            // those parameters name. No app key or signature is checked either, and any path on
            // the host is answered.
            byte[] body = Encoding.UTF8.GetBytes(Translator.Translate(QueryValue(context.Request.Url.Query, "q")));
            response.ContentType = "text/plain; charset=utf-8";
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
            response.OutputStream.Close();
        }

        // The value of name in the query string, decoded as UTF-8 ("+" is a space); empty when absent.
        private static string QueryValue(string query, string name)
        {
            foreach (string pair in query.TrimStart('?').Split('&'))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0 && pair.Substring(0, eq) == name)
                {
                    return Uri.UnescapeDataString(pair.Substring(eq + 1).Replace('+', ' '));
                }
            }
            return string.Empty;
        }
    }

    public static class Translator
    {
        private static readonly Dictionary<string, string> Words = new Dictionary<string, string>
        {
            { "首页", "home" }, { "网站", "website" }, { "地图", "map" }, { "新闻", "news" }, { "资讯", "information" },
            { "动态", "updates" }, { "公司", "company" }, { "企业", "enterprise" }, { "集团", "group" }, { "行业", "industry" },
            { "关于", "about" }, { "我们", "us" }, { "简介", "profile" }, { "介绍", "introduction" }, { "概况", "overview" },
            { "文化", "culture" }, { "荣誉", "honors" }, { "资质", "qualifications" }, { "发展", "development" }, { "历程", "history" },
            { "组织", "organization" }, { "架构", "structure" }, { "团队", "team" }, { "领导", "leadership" }, { "致辞", "speech" },
            { "产品", "products" }, { "中心", "center" }, { "展示", "showcase" }, { "系列", "series" }, { "分类", "categories" },
            { "服务", "service" }, { "支持", "support" }, { "技术", "technology" }, { "方案", "solution" }, { "解决方案", "solutions" },
            { "案例", "cases" }, { "成功", "successful" }, { "客户", "customers" }, { "合作", "cooperation" }, { "伙伴", "partners" },
            { "联系", "contact" }, { "方式", "details" }, { "地址", "address" }, { "电话", "telephone" }, { "邮箱", "email" },
            { "在线", "online" }, { "留言", "message" }, { "反馈", "feedback" }, { "咨询", "consulting" }, { "常见问题", "FAQ" },
            { "问题", "questions" }, { "帮助", "help" }, { "下载", "download" }, { "资料", "materials" }, { "文档", "documents" },
            { "文章", "articles" }, { "人才", "talent" }, { "招聘", "recruitment" }, { "加入", "join" }, { "职位", "positions" },
            { "通知", "notice" }, { "公告", "announcement" }, { "活动", "events" }, { "媒体", "media" }, { "报道", "reports" },
            { "图片", "pictures" }, { "视频", "videos" }, { "相册", "albums" }, { "最新", "latest" }, { "热门", "popular" },
            { "推荐", "recommended" }, { "市场", "market" }, { "销售", "sales" }, { "营销", "marketing" }, { "网络", "network" },
            { "系统", "system" }, { "软件", "software" }, { "设备", "equipment" }, { "工程", "engineering" }, { "项目", "projects" },
            { "质量", "quality" }, { "管理", "management" }, { "研发", "R&D" }, { "生产", "production" }, { "制造", "manufacturing" },
            { "品牌", "brand" }, { "价格", "price" }, { "优势", "advantages" }, { "特点", "features" }, { "应用", "applications" },
            { "领域", "fields" }, { "专业", "professional" }, { "国际", "international" }, { "中国", "China" }, { "全球", "global" },
            { "用户", "users" }, { "会员", "members" }, { "登录", "login" }, { "注册", "register" }, { "搜索", "search" },
            { "更多", "more" }, { "详细", "details" }, { "内容", "content" }, { "标题", "title" }, { "摘要", "summary" },
            { "关键词", "keywords" }, { "描述", "description" }, { "标签", "tags" }, { "作者", "author" }, { "来源", "source" },
            { "时间", "time" }, { "日期", "date" }, { "今天", "today" }, { "年", "year" }, { "月", "month" },
            { "新", "new" }, { "大", "big" }, { "小", "small" }, { "好", "good" }, { "高", "high" },
            { "和", "and" }, { "与", "and" }, { "及", "and" }, { "或", "or" }, { "在", "in" },
            { "是", "is" }, { "有", "has" }, { "为", "for" }, { "的", "of" }, { "上", "on" },
            { "发布", "release" }, { "会议", "meeting" }, { "展会", "exhibition" }, { "举行", "held" }, { "成立", "founded" },
            { "欢迎", "welcome" }, { "访问", "visit" }, { "测试", "test" }, { "示例", "example" }, { "栏目", "column" },
            { "单页", "single page" }, { "链接", "link" }, { "友情链接", "friendly links" }, { "版权", "copyright" }, { "所有", "all" },
            { "一", "one" }, { "二", "two" }, { "三", "three" }, { "四", "four" }, { "五", "five" },
        };

        private static readonly Dictionary<char, string> Marks = new Dictionary<char, string>
        {
            { '，', ", " }, { '。', ". " }, { '、', ", " }, { '：', ": " }, { '；', "; " }, { '！', "! " }, { '？', "? " },
            { '（', " (" }, { '）', ") " }, { '“', "\"" }, { '”', "\"" }, { '《', "\"" }, { '》', "\"" }, { '　', " " },
        };

        private static readonly int Longest = 4;

        /// <summary>Translates text word by word, longest dictionary word first; unknown characters stay as they are.</summary>
        public static string Translate(string text)
        {
            StringBuilder output = new StringBuilder();
            bool lastWasWord = false;
            int i = 0;
            while (i < text.Length)
            {
                string english = null;
                int length = Math.Min(Longest, text.Length - i);
                for (; length > 0; length--)
                {
                    if (Words.TryGetValue(text.Substring(i, length), out english))
                    {
                        break;
                    }
                }
                if (english != null)
                {
                    if (output.Length > 0 && !char.IsWhiteSpace(output[output.Length - 1]) && "(\"'/->".IndexOf(output[output.Length - 1]) < 0)
                    {
                        output.Append(' ');
                    }
                    output.Append(english);
                    lastWasWord = true;
                    i += length;
                    continue;
                }
                char c = text[i];
                string mark;
                if (Marks.TryGetValue(c, out mark))
                {
                    if (mark.StartsWith(" ") && output.Length > 0 && char.IsWhiteSpace(output[output.Length - 1]))
                    {
                        mark = mark.TrimStart();
                    }
                    output.Append(mark);
                    lastWasWord = false;
                }
                else
                {
                    if (lastWasWord && char.IsLetterOrDigit(c))
                    {
                        output.Append(' ');
                    }
                    output.Append(c);
                    lastWasWord = false;
                }
                i++;
            }
            string result = text.EndsWith(" ") ? output.ToString() : output.ToString().TrimEnd(' ');
            return result.Length > 0 ? char.ToUpper(result[0]) + result.Substring(1) : result;
        }
    }
}
