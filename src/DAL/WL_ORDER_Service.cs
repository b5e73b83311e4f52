/*
 * Handles per-company orders in the WL_ORDER table: creation, reflection-based CRUD, and queries
 * that filter, page, group by label or add outbound totals. JoinStock must run before the other
 * methods, and GetOrderAndOutStock also reads the company's WL_OUTSTOCK table.
 */
using System.Data;
using Microsoft.Data.Sqlite;

namespace WL.DAL
{
    /// <summary>
    /// 数据访问类:WL_ORDER_Service
    /// </summary>
    public class WL_ORDER_Service
    {
        #region  BasicMethod

        /// <summary>
        /// 添加联合主键
        /// </summary>
        public bool JoinStock(string CompanyID)
        {
            // Builds the table from WL_ORDER's properties with an autoincrement ID; an existing
            // table is left as it is.
            return DbHelperSQLite.Create("WL_ORDER_" + CompanyID, typeof(WL.Model.WL_ORDER));
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(WL.Model.WL_ORDER model, string CompanyID)
        {
            return DbHelperSQLite.Insert("WL_ORDER_" + CompanyID, model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(WL.Model.WL_ORDER model, string CompanyID)
        {
            return DbHelperSQLite.Update("WL_ORDER_" + CompanyID, model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int ID, string CompanyID)
        {
            return DbHelperSQLite.Delete("WL_ORDER_" + CompanyID, ID);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public WL.Model.WL_ORDER GetModel(int ID, string CompanyID)
        {
            return DbHelperSQLite.GetModel<WL.Model.WL_ORDER>("WL_ORDER_" + CompanyID, ID);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere, string CompanyID)
        {
            return DbHelperSQLite.Select("WL_ORDER_" + CompanyID, strWhere);
        }

        /// <summary>
        /// 获得订单及其出库数量(OUTAMOUNT)
        /// </summary>
        public DataSet GetOrderAndOutStock(string strWhere, string CompanyID)
        {
            // The subquery sums only TYPE 出库 rows per order, and ifnull gives 0 when there are
            // none. Rows of 25 出库 and 4 退货 give OUTAMOUNT 25. Filter wraps this select, so
            // strWhere can test OUTAMOUNT.
            string rows = "select O.*, ifnull((select sum(S.AMOUNT) from WL_OUTSTOCK_" + CompanyID + " S where S.ORDERID=O.ID and S.TYPE=@type),0) OUTAMOUNT from WL_ORDER_" + CompanyID + " O";
            return DbHelperSQLite.Query(DbHelperSQLite.Filter(rows, strWhere), new SqliteParameter("@type", "出库"));
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetListType(string strWhere, string CompanyID)
        {
            // Only ID and LABELINFO pass into the filter, so strWhere can use only those two
            // columns.
            return DbHelperSQLite.Query(DbHelperSQLite.Filter("select ID, LABELINFO from WL_ORDER_" + CompanyID, strWhere));
        }

        /// <summary>
        /// 获得订单信息
        /// </summary>
        public DataSet GetListPaging(string strWhere, string began, string end, string CompanyID)
        {
            // began and end arrive as strings, which Paging converts; the newest ID comes first.
            return DbHelperSQLite.Paging(DbHelperSQLite.Filter("select * from WL_ORDER_" + CompanyID, strWhere), "ID desc", began, end);
        }

        /// <summary>
        /// 获得订单信息（根据标签显示）
        /// </summary>
        public DataSet GetListShow(string strWhere, string CompanyID)
        {
            // Filtering happens before grouping, so strWhere sees order columns. Two L1 orders of
            // 25 and 10 give NUM 2 and AMOUNT 35.
            return DbHelperSQLite.Query("select LABELINFO, count(*) NUM, sum(AMOUNT) AMOUNT from (" + DbHelperSQLite.Filter("select * from WL_ORDER_" + CompanyID, strWhere) + ") group by LABELINFO");
        }

        #endregion  BasicMethod
    }
}
