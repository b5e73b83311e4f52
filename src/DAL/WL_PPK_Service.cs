/*
 * Add, update, delete and lookup for WL_PPK rows, in one table shared by all companies; every
 * method passes the fixed table name to DbHelperSQLite.
 */
using System.Data;

namespace WL.DAL
{
    /// <summary>
    /// 数据访问类:WL_PPK_Service
    /// </summary>
    public class WL_PPK_Service
    {
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(WL.Model.WL_PPK model)
        {
            // Reports true only when the insert result exceeds zero.
            return DbHelperSQLite.Insert("WL_PPK", model) > 0;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(WL.Model.WL_PPK model)
        {
            return DbHelperSQLite.Update("WL_PPK", model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int ID)
        {
            return DbHelperSQLite.Delete("WL_PPK", ID);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public WL.Model.WL_PPK GetModel(int ID)
        {
            return DbHelperSQLite.GetModel<WL.Model.WL_PPK>("WL_PPK", ID);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // Callers read the matching rows from the first table of the returned DataSet.
            return DbHelperSQLite.Select("WL_PPK", strWhere);
        }

        #endregion  BasicMethod
    }
}
