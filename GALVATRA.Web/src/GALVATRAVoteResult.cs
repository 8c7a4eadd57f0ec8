/*
 * Reads and writes the poll result rows of vote_result keyed by vrid, going to the database on
 * every call since nothing here is cached. Update attaches the model before saving, which is all
 * that separates it from Add.
 */
using System.Data;
using RALDENO.Common;
using GALVATRA.Model;
using MySoft.Data;
namespace GALVATRA.Web
{
   public class GALVATRAVoteResult:GALVATRABase
   {
		
        #region  属性
		
        #endregion


		#region 取得单条记录信息
        /// <summary>
        /// 得到model
        /// </summary>
        /// <param name="id">对象编号</param>
        /// <returns>vote_result object</returns>
		public vote_result GetModel(int id)
		{
            return DbSession.Default.From<vote_result>().Where(vote_result.@_.vrid==id).ToSingle( );   
		}
        #endregion



        public int Delete(int id)
        {
            int eft = DbSession.Default.Delete<vote_result>(vote_result.@_.vrid==id);
            return eft;
        }


        public int Delete(string ids)
        {
            // Splits a comma-separated id list such as "4,9" and deletes every matching vrid in
            // one statement, returning the affected count.
            string[] vs = StringArray.SplitString(ids, ",");
            int eft = DbSession.Default.Delete<vote_result>(vote_result.@_.vrid.In(vs));

            return eft;
        }

        #region 添加、更新


        /// <summary>
        /// 添加一条栏目数据
        /// </summary>
        public int Add(vote_result model)
        {
            int eft = DbSession.Default.Save<vote_result>(model);
            return eft;
        }

        /// <summary>
        ///  更新一条记录
        /// </summary>
		public int  Update(vote_result model)
		{
            model.Attach();
            int eft = DbSession.Default.Save<vote_result>(model);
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
           // Uses the same text key pattern as the poll item class; num 1 reads
           // votemain_text_votetype_1.
           return GALVATRACommon.GetText("votemain_text_votetype_" + num);
       }

        public SourceList<vote_result> GetList(WhereClip clip)
        {

            // Filters by the caller's WhereClip and always queries the database.
            return DbSession.Default.From<vote_result>().Where(clip).ToList( );
        }



   }
}
