// Stand-in for the web server's URL-rewrite module that serves the rewritten addresses
// GALVATRA.Web.UrlLinkHelp makes when the setting is_rewrite is 1 (article_list_5.html,
// article_read_9.html, forum_list_7.html, member_reg.html, Index.html, ...). Registered as an
// HttpModule; at the start of each request it tries the rules of the <rewriter> section of
// Web.config in order:
//   <rewriter>
//     <rule lookFor="~/article_list_(\d+)\.html" sendTo="~/Index.aspx?ac=article&amp;at=list&amp;tid=$1" />
//   </rewriter>
// lookFor is a regular expression matched (ignoring case) against the whole application-relative
// path; the first rule that matches rewrites the request to sendTo, with $1, $2... taken from the
// match and the request's own query string added after sendTo's. Other requests pass unchanged.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml;

namespace UrlRewriter
{
    public class RewriteModule : IHttpModule
    {
        public void Init(HttpApplication application)
        {
            application.BeginRequest += OnBeginRequest;
        }

        private static void OnBeginRequest(object sender, EventArgs e)
        {
            HttpContext context = ((HttpApplication)sender).Context;
            List<RewriteRule> rules = ConfigurationManager.GetSection("rewriter") as List<RewriteRule>;
            if (rules == null)
                return;
            string path = context.Request.AppRelativeCurrentExecutionFilePath;
            foreach (RewriteRule rule in rules)
            {
                Match match = rule.LookFor.Match(path);
                if (!match.Success)
                    continue;
                string target = match.Result(rule.SendTo);
                string query = context.Request.Url.Query.TrimStart('?');
                if (query.Length > 0)
                    target += (target.IndexOf('?') < 0 ? "?" : "&") + query;
                context.RewritePath(target);
                return;
            }
        }

        public void Dispose()
        {
        }
    }

    internal class RewriteRule
    {
        public Regex LookFor;
        public string SendTo;
    }

    /// <summary>
    /// Reads the <rewriter> section into its list of rules.
    /// </summary>
    public class RewriterSectionHandler : IConfigurationSectionHandler
    {
        public object Create(object parent, object configContext, XmlNode section)
        {
            List<RewriteRule> rules = new List<RewriteRule>();
            foreach (XmlNode node in section.SelectNodes("rule"))
            {
                rules.Add(new RewriteRule
                {
                    LookFor = new Regex("^" + node.Attributes["lookFor"].Value + "$", RegexOptions.IgnoreCase),
                    SendTo = node.Attributes["sendTo"].Value
                });
            }
            return rules;
        }
    }
}
