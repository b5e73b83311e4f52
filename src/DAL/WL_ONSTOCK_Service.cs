/*
 * Handles inbound records in the company's WL_ONSTOCK table. Every query starts from Rows, which
 * joins product and storage names and applies strWhere, then wraps it for listing, paging,
 * counting or per-product, per-storage totals. Each paging method and its Count partner share the
 * same inner SQL, so the total matches the pages.
 */
using System.Data;
using Microsoft.Data.Sqlite;

namespace WL.DAL
{
    /// <summary>
    /// 数据访问类:WL_ONSTOCK_Service
    /// </summary>
    public class WL_ONSTOCK_Service
    {
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(WL.Model.WL_ONSTOCK model, string CompanyID)
        {
            return DbHelperSQLite.Insert("WL_ONSTOCK_" + CompanyID, model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int ID, string CompanyID)
        {
            return DbHelperSQLite.Delete("WL_ONSTOCK_" + CompanyID, ID);
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string labelinfo, string CompanyID, string type)
        {
            // Deletes every row with that label and type.
            return DbHelperSQLite.ExecuteSql("delete from WL_ONSTOCK_" + CompanyID + " where LABELINFO=@label and TYPE=@type", new SqliteParameter("@label", labelinfo), new SqliteParameter("@type", type)) > 0;
        }

        /// <summary>
        /// 入库查询
        /// </summary>
        public DataSet GetList(string strWhere, string CompanyID)
        {
            return DbHelperSQLite.Query(Rows(strWhere, CompanyID));
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetListPaging(string strWhere, int began, int end, string CompanyID)
        {
            // Newest first by ID; began and end are 1-based and inclusive, so 1 and 20 return the
            // 20 latest records.
            return DbHelperSQLite.Paging(Rows(strWhere, CompanyID), "ID desc", began, end);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetListPagingCount(string strWhere, string CompanyID)
        {
            return DbHelperSQLite.Count(Rows(strWhere, CompanyID));
        }

        /// <summary>
        /// 统计入库信息
        /// </summary>
        public DataSet GetCount(string strWhere, string CompanyID)
        {
            // When nothing matches, NUM is 0 and AMOUNT is NULL, not 0.
            return DbHelperSQLite.Query("select count(*) NUM, sum(AMOUNT) AMOUNT from (" + Rows(strWhere, CompanyID) + ")");
        }

        /// <summary>
        /// 入库统计
        /// </summary>
        public DataSet GetSumPaging(string strWhere, int began, int end, string CompanyID)
        {
            // Groups by product and storage, then numbers the groups by those IDs, so each page
            // holds totals rather than records.
            return DbHelperSQLite.Paging(DbHelperSQLite.SumByStorage(Rows(strWhere, CompanyID)), "PRODUCTID, STORAGEID", began, end);
        }

        /// <summary>
        /// 入库统计
        /// </summary>
        public DataSet GetSumPagingCount(string strWhere, string CompanyID)
        {
            // Counts product-storage groups, not records.
            return DbHelperSQLite.Count(DbHelperSQLite.SumByStorage(Rows(strWhere, CompanyID)));
        }

        /// <summary>
        /// 带产品、仓库名称的入库明细，按 strWhere 过滤
        /// </summary>
        private string Rows(string strWhere, string CompanyID)
        {
            // strWhere is applied after the join, so it can use CODE, PRODUCTNAME and STORAGENAME
            // as well as table columns.
            return DbHelperSQLite.Filter(DbHelperSQLite.Join("WL_ONSTOCK", CompanyID, true), strWhere);
        }

        #endregion  BasicMethod
    }
}
