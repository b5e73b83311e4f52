/*
 * Handles per-company outbound records in the WL_OUTSTOCK table, where TYPE separates kinds such
 * as 出库 and 退货 within one table. Almost every query starts from Rows, the record joined with
 * product and storage names. When typed is set, Rows adds "A.TYPE=@type", and each such caller
 * passes Type's parameter. Batch lists, totals, counts and pages then wrap that SQL.
 */
using System.Data;
using Microsoft.Data.Sqlite;

namespace WL.DAL
{
    /// <summary>
    /// 数据访问类:WL_OUTSTOCK_Service
    /// </summary>
    public class WL_OUTSTOCK_Service
    {
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int AddOUTSTOCK(WL.Model.WL_OUTSTOCK model, string CompanyID)
        {
            return DbHelperSQLite.Insert("WL_OUTSTOCK_" + CompanyID, model);
        }

        /// <summary>
        /// 增加数据仓库分布
        /// </summary>
        public int AddSql(string sql)
        {
            // Executes the given SQL and returns the affected row count; no company table is
            // involved.
            return DbHelperSQLite.ExecuteSql(sql);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int ID, string CompanyID)
        {
            return DbHelperSQLite.Delete("WL_OUTSTOCK_" + CompanyID, ID);
        }

        /// <summary>
        /// 查询批次
        /// </summary>
        public DataSet GetList(string strWhere, string CompanyID)
        {
            // Lists distinct batches across all types after strWhere is applied.
            return DbHelperSQLite.Query("select distinct BATCH from (" + Rows(strWhere, CompanyID) + ")");
        }

        /// <summary>
        /// 查询批次数量
        /// </summary>
        public DataSet GetListInfo(string strWhere, string CompanyID)
        {
            // TYPE is not filtered, so a batch with 25 出库 and 4 退货 reports NUM 2 and AMOUNT 29.
            return DbHelperSQLite.Query("select BATCH, count(*) NUM, sum(AMOUNT) AMOUNT from (" + Rows(strWhere, CompanyID) + ") group by BATCH");
        }

        /// <summary>
        /// 出库统计
        /// </summary>
        public DataSet GetListCount(string strWhere, string CompanyID)
        {
            // Counts only 出库 rows; strWhere applies after the type condition.
            return DbHelperSQLite.Query("select count(*) NUM, sum(AMOUNT) AMOUNT from (" + Rows(strWhere, CompanyID, true) + ")", Type("出库"));
        }

        /// <summary>
        /// 出库统计
        /// </summary>
        public DataSet GetListCounts(string strWhere, string CompanyID)
        {
            // Gives one total per product over 出库 rows; CODE and PRODUCTNAME follow from
            // PRODUCTID.
            return DbHelperSQLite.Query("select PRODUCTID, CODE, PRODUCTNAME, sum(AMOUNT) AMOUNT from (" + Rows(strWhere, CompanyID, true) + ") group by PRODUCTID", Type("出库"));
        }

        /// <summary>
        /// 出库查询
        /// </summary>
        public DataSet GetListInfoShow(string strWhere, string CompanyID)
        {
            return DbHelperSQLite.Query(Rows(strWhere, CompanyID));
        }

        /// <summary>
        /// 退货查询
        /// </summary>
        public DataSet tuihuoGet(string strWhere, string CompanyID)
        {
            // Returns only 退货 rows, with their names.
            return DbHelperSQLite.Query(Rows(strWhere, CompanyID, true), Type("退货"));
        }

        /// <summary>
        /// 信息页面用的出库查询
        /// </summary>
        public DataSet chukumingxi(string strWhere, string CompanyID)
        {
            // The order join adds CUSTOMER, and the left join keeps outbound rows whose order is
            // missing, with CUSTOMER null. strWhere can test CUSTOMER.
            string rows = "select D.*, O.CUSTOMER from (" + DbHelperSQLite.Join("WL_OUTSTOCK", CompanyID, true) + ") D left join WL_ORDER_" + CompanyID + " O on O.ID=D.ORDERID";
            return DbHelperSQLite.Query(DbHelperSQLite.Filter(rows, strWhere));
        }

        /// <summary>
        /// 出库统计
        /// </summary>
        public DataSet GetSumPaging(string strWhere, int began, int end, string CompanyID)
        {
            // Pages the per-product, per-storage 出库 totals; Paging appends @began and @end after
            // the @type parameter.
            return DbHelperSQLite.Paging(DbHelperSQLite.SumByStorage(Rows(strWhere, CompanyID, true)), "PRODUCTID, STORAGEID", began, end, Type("出库"));
        }

        /// <summary>
        /// 退货统计
        /// </summary>
        public DataSet GetReturnPaging(string strWhere, int began, int end, string CompanyID)
        {
            // Same as GetSumPaging but over 退货 rows.
            return DbHelperSQLite.Paging(DbHelperSQLite.SumByStorage(Rows(strWhere, CompanyID, true)), "PRODUCTID, STORAGEID", began, end, Type("退货"));
        }

        /// <summary>
        /// 出库统计
        /// </summary>
        public DataSet GetSumPagingCount(string strWhere, string CompanyID)
        {
            // Counts the product-storage groups that have 出库 rows, which matches GetSumPaging's
            // total.
            return DbHelperSQLite.Count(DbHelperSQLite.SumByStorage(Rows(strWhere, CompanyID, true)), Type("出库"));
        }

        /// <summary>
        /// 出库详细查询
        /// </summary>
        public DataSet GetListPaging(string strWhere, int began, int end, string CompanyID)
        {
            // Covers every type, newest first.
            return DbHelperSQLite.Paging(Rows(strWhere, CompanyID), "ID desc", began, end);
        }

        /// <summary>
        /// 出库详细查询统计
        /// </summary>
        public DataSet GetListPagingCount(string strWhere, string CompanyID)
        {
            return DbHelperSQLite.Count(Rows(strWhere, CompanyID));
        }

        /// <summary>
        /// 带产品、仓库名称的出库明细(typed: 只取 TYPE=@type 的行)，按 strWhere 过滤
        /// </summary>
        private static string Rows(string strWhere, string CompanyID, bool typed = false)
        {
            // The type condition goes inside the joined select, so it applies before strWhere.
            // Rows("AMOUNT>5", "1", true) gives "select * from (… WL_OUTSTOCK_1 A … where
            // A.TYPE=@type) T where AMOUNT>5".
            return DbHelperSQLite.Filter(DbHelperSQLite.Join("WL_OUTSTOCK", CompanyID, true) + (typed ? " where A.TYPE=@type" : ""), strWhere);
        }

        private static SqliteParameter Type(string type)
        {
            return new SqliteParameter("@type", type);
        }

        #endregion  BasicMethod
    }
}
