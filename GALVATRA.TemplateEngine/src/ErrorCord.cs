/*
 * The message pages of the front end, by the number bt_common.CreateMessage takes: the page casts
 * a member to int. The numbers are the ones the WAP page passes as literals for the same messages.
 */
namespace GALVATRA.TemplateEngine
{
    public enum ErrorCord
    {
        /// <summary>请先登录会员</summary>
        Nologin = 1,
        /// <summary>验证码错误</summary>
        Codeerr = 2,
        /// <summary>留言内容含有禁用词语</summary>
        Filter = 3,
        /// <summary>留言提交成功</summary>
        MessageOk = 4,
        /// <summary>留言昵称含有禁用词语</summary>
        Filter1 = 5,
        /// <summary>请不要重复提交</summary>
        MessageTime = 6,
        /// <summary>没有找到相关内容</summary>
        SearchRecord = 7,
        /// <summary>加盟申请已发送</summary>
        Sendsuo = 14,
        /// <summary>加盟申请发送失败</summary>
        Senderr = 15,
        /// <summary>会员功能未开放</summary>
        FunctionNotOpen = 19,
        /// <summary>没有浏览权限</summary>
        Noprovi = 35,
        /// <summary>搜索关键词为空</summary>
        TagNoData = 40,
    }
}
