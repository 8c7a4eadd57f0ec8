/*
 * Keeps the album_images rows in a shared cache, ordered by pid and then amid, both ascending.
 * GetAll fills the cache when it is empty, GetModel and GetModelName search the cached list, and
 * every write clears the cache after changing the database so that the next read reloads.
 */
using System.Linq;
using System.Collections.Generic;
using System.Data.SqlClient;
using GALVATRA.Model;
using RALDENO.Common;
using GALVATRA.Caches;
using System.Data;
using MySoft.Data;

namespace GALVATRA.Web
{
    public class GALVATRAAlbum_Images : GALVATRABase
    {
        #region 缓存节点集
        private GALVATRACache cacheService = GALVATRACache.GetCacheService();
        /// <summary>
        /// 得到信息列表
        /// </summary>
        public SourceList<album_images> GetAll()
        {
            // This key string also appears in ClearCache, and the two must stay identical.
            string cacheKey = "/IXROTROV26/GALVATRAAlbumImages";
            object list = cacheService.RetrieveObject(cacheKey);
            if (list == null)
            {
                list = DbSession.Default.From<album_images>()
                                        .OrderBy(album_images._.pid.Asc & album_images._.amid.Asc)
                                        .ToList();
                cacheService.AddObject(cacheKey, list, 0);
            }
            return (SourceList<album_images>)list;
        }

        /// <summary>
        /// 清除静态缓存
        /// </summary>
        public void ClearCache()
        {
            string cacheKey = "/IXROTROV26/GALVATRAAlbumImages";
            cacheService.RemoveObject(cacheKey);
        }

        /// <summary>
        /// 得到一个实体类
        /// </summary>
        public album_images GetModel(int id)
        {
            // Searches the cached list, not the database, and returns null when no amid matches.
            return ((List<album_images>)GetAll()).Find(p => p.amid == id);
        }

        /// <summary>
        /// 得到相册的名称
        /// </summary>
        public string GetModelName(int id)
        {
            album_images model = GetModel(id);
            // Falls back to an empty string for unknown ids.
            return model != null ? model.title : string.Empty;
        }
        /// <summary>
        /// 删除一个数据
        /// </summary>
        public int Delete(int id)
        {

            int res = DbSession.Default.Delete<album_images>(album_images._.amid == id);
            ClearCache();
            return res;
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public int Delete(string ids)
        {
            // e.g. 1,2,3 removes three rows in one delete and then clears the cache.
            string[] id = StringArray.SplitString(ids, ",");
            int res = DbSession.Default.Delete<album_images>(album_images._.amid.In(id));
            ClearCache();
            return res;
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(album_images model)
        {
            int res = DbSession.Default.Save(model);
            ClearCache();
            return res;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(album_images model)
        {

            // Calling Attach before Save is what separates an update from Add.
            model.Attach();
            int res = DbSession.Default.Save(model);
            ClearCache();
            return res;
        }


        #endregion
    }
}
