/*
 * Add, update, delete and lookup for permissions in the shared WL_POWER table, one DbHelperSQLite
 * call per method; each row links to a category through POWERTYPEID.
 */
using System.Data;

namespace WL.DAL
{
    /// <summary>
    /// 数据访问类:WL_POWER_Service
    /// </summary>
    public class WL_POWER_Service
    {
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(WL.Model.WL_POWER model)
        {
            // True only when Insert reports a value greater than zero.
            return DbHelperSQLite.Insert("WL_POWER", model) > 0;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(WL.Model.WL_POWER model)
        {
            return DbHelperSQLite.Update("WL_POWER", model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int ID)
        {
            return DbHelperSQLite.Delete("WL_POWER", ID);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public WL.Model.WL_POWER GetModel(int ID)
        {
            return DbHelperSQLite.GetModel<WL.Model.WL_POWER>("WL_POWER", ID);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // The tests list one category's permissions by passing "POWERTYPEID=" followed by the
            // category ID.
            return DbHelperSQLite.Select("WL_POWER", strWhere);
        }

        #endregion  BasicMethod
    }
}
