/*
 * Gives read access to the shared WL_CITY table, which has no company suffix: one city by ID, or a
 * list filtered by a where clause.
 */
using System.Data;

namespace WL.DAL
{
    /// <summary>
    /// 数据访问类:WL_CITY_Service
    /// </summary>
    public class WL_CITY_Service
    {
        #region  BasicMethod

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public WL.Model.WL_CITY GetModel(decimal ID)
        {
            // Returns null when no city has that ID.
            return DbHelperSQLite.GetModel<WL.Model.WL_CITY>("WL_CITY", ID);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return DbHelperSQLite.Select("WL_CITY", strWhere);
        }

        #endregion  BasicMethod
    }
}
