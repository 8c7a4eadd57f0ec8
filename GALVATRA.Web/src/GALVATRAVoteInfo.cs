/*
 * Reads and writes the poll item rows of vote_info straight through the database session, with no
 * caching, so every lookup queries the table. Single items are keyed by viid, while GetCName looks
 * up by the poll type id vtid. Updates differ from inserts only in attaching the model first.
 */
using System.Data;
using RALDENO.Common;
using GALVATRA.Model;
using MySoft.Data;
namespace GALVATRA.Web
{
   public class GALVATRAVoteInfo:GALVATRABase
   {
		
        #region  属性
		
        #endregion


		#region 取得单条记录信息
        /// <summary>
        /// 得到model
        /// </summary>
        /// <param name="id">对象编号</param>
        /// <returns>vote_info object</returns>
		public vote_info GetModel(int id)
		{
            return DbSession.Default.From<vote_info>().Where(vote_info.@_.viid==id).ToSingle( );   
		}
        #endregion



        /// <summary>
        /// 根据对象编号返回对象名称
        /// </summary>
        /// <param name="vtid"></param>
        /// <returns></returns>
        public string GetCName(int vtid)
        {
            // Matches on vtid, not viid, and returns the votename of the row ToSingle yields; when
            // nothing matches, the result is an empty string.
            vote_info model = DbSession.Default.From<vote_info>().Where(vote_info.@_.vtid==vtid).ToSingle( );

            if (model == null) return string.Empty;
            return model.votename;
           
        }



        public int Delete(int id)
        {
            int eft = DbSession.Default.Delete<vote_info>(vote_info.@_.viid==id);
            return eft;
        }


        public int Delete(string ids)
        {
            // ids is a comma-separated list such as "3,7"; every listed viid is deleted in one
            // statement and the affected row count is returned.
            string[] vs = StringArray.SplitString(ids, ",");
            int eft = DbSession.Default.Delete<vote_info>(vote_info.@_.viid.In(vs));

            return eft;
        }

        #region 添加、更新


        /// <summary>
        /// 添加一条栏目数据
        /// </summary>
        public int Add(vote_info model)
        {
            int eft = DbSession.Default.Save<vote_info>(model);
            return eft;
        }

        /// <summary>
        ///  更新一条记录
        /// </summary>
		public int  Update(vote_info model)
		{
            model.Attach();
            int eft = DbSession.Default.Save<vote_info>(model);
            return eft;

		}
        #endregion

       /// <summary>
       /// 得到指定投票问题的名称
       /// </summary>
       /// <param name="num">问题序号</param>
       /// <returns></returns>
        public string GetVoteInfoType(int num)
       {
           // Builds a text key from the number; num 2 looks up votemain_text_votetype_2.
           return GALVATRACommon.GetText("votemain_text_votetype_" + num);
       }

        public SourceList<vote_info> GetList(WhereClip clip)
        {

            return DbSession.Default.From<vote_info>().Where(clip).ToList( );
        }



   }
}
