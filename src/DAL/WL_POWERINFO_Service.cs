/*
 * Reads and writes per-company permission entry tables, each named WL_POWERINFO_ followed by the
 * company ID, by passing the table name and the model to DbHelperSQLite. CreateName must run for a
 * company before Add, Update, Delete, GetModel or the one-company GetList can reach that company's
 * table. The one-argument GetList works differently: it spans all companies through
 * DbHelperSQLite.Companies under the base name.
 */
using System.Data;

namespace WL.DAL
{
    /// <summary>
    /// 数据访问类:WL_POWERINFO_Service
    /// </summary>
    public class WL_POWERINFO_Service
    {
        #region  BasicMethod

        /// <summary>
        /// 添加联合主键
        /// </summary>
        public bool CreateName(string CompanyID)
        {
            // Hands the WL_POWERINFO model type to the helper for the new table; the tests call
            // this once for each new company.
            return DbHelperSQLite.Create("WL_POWERINFO_" + CompanyID, typeof(WL.Model.WL_POWERINFO));
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(WL.Model.WL_POWERINFO model, string CompanyID)
        {
            // Success means Insert returned a value greater than zero; zero or less is reported as
            // false.
            return DbHelperSQLite.Insert("WL_POWERINFO_" + CompanyID, model) > 0;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(WL.Model.WL_POWERINFO model, string CompanyID)
        {
            return DbHelperSQLite.Update("WL_POWERINFO_" + CompanyID, model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int ID, string CompanyID)
        {
            return DbHelperSQLite.Delete("WL_POWERINFO_" + CompanyID, ID);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public WL.Model.WL_POWERINFO GetModel(int ID, string CompanyID)
        {
            return DbHelperSQLite.GetModel<WL.Model.WL_POWERINFO>("WL_POWERINFO_" + CompanyID, ID);
        }

        /// <summary>
        /// 获得数据列表(所有公司)
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // The base name here has no company suffix, and the tests narrow the result with
            // conditions on a COMPANYID column, such as "COMPANYID in (a,b)".
            return DbHelperSQLite.Companies("WL_POWERINFO", strWhere);
        }

        /// <summary>
        /// 获得数据列表(一个公司)
        /// </summary>
        public DataSet GetList(string strWhere, string CompanyID)
        {
            return DbHelperSQLite.Select("WL_POWERINFO_" + CompanyID, strWhere);
        }

        #endregion  BasicMethod
    }
}
