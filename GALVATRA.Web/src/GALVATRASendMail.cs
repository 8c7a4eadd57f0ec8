/*
 * Sends UTF-8 HTML mail over SMTP. SendMail reads the server, login, site name and sender address
 * from the site settings and passes them to sendMail. Any exception is logged by its message and
 * turned into a false result.
 */
using System;
using System.Net;
using System.Net.Mail;
using System.Text;

namespace GALVATRA.Web
{
    /// <summary>
    /// 发送邮件(SMTP 服务器、用户与密码取自网站配置)
    /// </summary>
    public class GALVATRASendMail : GALVATRABase
    {
        /// <summary>
        /// 按网站配置发送邮件
        /// </summary>
        public bool SendMail(string to, string subject, string body)
        {
            try
            {
                sendMail(Cms.GetValName("smtp_server"), Cms.GetValName("smtp_username"), Cms.GetValName("smtp_password"),
                    Cms.GetValName("sitename"), Cms.GetValName("mail_send"), to, subject, body);
                return true;
            }
            catch (Exception ex)
            {
                SaveLog(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 发送邮件，server 可写作 "主机" 或 "主机:端口"
        /// </summary>
        public void sendMail(string server, string user, string password, string siteName, string fromMail, string to, string subject, string body)
        {
            // "host:587" gives port 587 and a plain "host" gives 25; a port that is not a number
            // makes int.Parse throw.
            string[] hostport = server.Split(':');
            using (SmtpClient client = new SmtpClient(hostport[0], hostport.Length > 1 ? int.Parse(hostport[1]) : 25))
            using (MailMessage message = new MailMessage(new MailAddress(fromMail, siteName, Encoding.UTF8), new MailAddress(to)))
            {
                // Credentials are set only when a user name is configured; otherwise the mail is
                // sent without logging in.
                if (!string.IsNullOrEmpty(user)) client.Credentials = new NetworkCredential(user, password);
                message.Subject = subject;
                message.SubjectEncoding = Encoding.UTF8;
                message.Body = body;
                message.BodyEncoding = Encoding.UTF8;
                message.IsBodyHtml = true;
                // Failures thrown here reach the caller; only SendMail catches them.
                client.Send(message);
            }
        }
    }
}
