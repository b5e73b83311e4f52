/*
 * Reads and writes the shared WL_COMPANY table; Program.cs uses a new company's ID as the suffix
 * for that company's tables. Single-row operations go through DbHelperSQLite's reflection helpers,
 * while DeleteList builds its own parameterized in-list.
 */
using System;
using System.Data;
using System.Linq;
using Microsoft.Data.Sqlite;

namespace WL.DAL
{
    /// <summary>
    /// 数据访问类:WL_COMPANY_Service
    /// </summary>
    public class WL_COMPANY_Service
    {
        #region  BasicMethod

        /// <summary>
        /// 检测是否最新ID
        /// </summary>
        public long selectInt()
        {
            // ifnull turns the max of an empty table into 0, so the result is 0 before any company
            // exists and the highest ID otherwise.
            return Convert.ToInt64(DbHelperSQLite.GetSingle("select ifnull(max(ID),0) from WL_COMPANY"));
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(WL.Model.WL_COMPANY model)
        {
            // Returns the new row's ID from last_insert_rowid.
            return DbHelperSQLite.Insert("WL_COMPANY", model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(WL.Model.WL_COMPANY model)
        {
            return DbHelperSQLite.Update("WL_COMPANY", model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(decimal ID)
        {
            return DbHelperSQLite.Delete("WL_COMPANY", ID);
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string IDlist)
        {
            // Splits on commas and trims each piece, binding @ID0, @ID1 and so on. "3, 5" becomes
            // "in (@ID0,@ID1)" with "3" and "5", which ID's integer affinity compares as 3 and 5.
            // An empty piece binds "" and matches no ID. The method returns true if any row was
            // deleted.
            var cmdParms = IDlist.Split(',').Select((ID, i) => new SqliteParameter("@ID" + i, ID.Trim())).ToArray();
            return DbHelperSQLite.ExecuteSql("delete from WL_COMPANY where ID in (" + string.Join(",", cmdParms.Select(p => p.ParameterName)) + ")", cmdParms) > 0;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public WL.Model.WL_COMPANY GetModel(decimal ID)
        {
            return DbHelperSQLite.GetModel<WL.Model.WL_COMPANY>("WL_COMPANY", ID);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return DbHelperSQLite.Select("WL_COMPANY", strWhere);
        }

        #endregion  BasicMethod
    }
}
