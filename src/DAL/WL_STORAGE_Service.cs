/*
 * Handles warehouse data per company. CreateName builds both the WL_STORAGE_ and WL_STORAGEINFO_
 * tables for a company, and the remaining methods read and write the warehouse table.
 * GetListOnCount and GetListOutCount share StockCount, which takes the joined limit rows from
 * DbHelperSQLite.Join and adds an AMOUNT summed from the company's inbound or outbound table for
 * the same warehouse and product. GetListS and GetListStorage span every company through
 * Companies.
 */
using System.Data;
using Microsoft.Data.Sqlite;

namespace WL.DAL
{
    /// <summary>
    /// 数据访问类:WL_STORAGE_Service
    /// </summary>
    public class WL_STORAGE_Service
    {
        #region  BasicMethod

        /// <summary>
        /// 添加联合主键
        /// </summary>
        public bool CreateName(string CompanyID)
        {
            // && stops early: if the warehouse table is not created, the limit table is never
            // attempted and the result is false.
            return DbHelperSQLite.Create("WL_STORAGE_" + CompanyID, typeof(WL.Model.WL_STORAGE))
                && DbHelperSQLite.Create("WL_STORAGEINFO_" + CompanyID, typeof(WL.Model.WL_STORAGEINFO));
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(WL.Model.WL_STORAGE model, string CompanyID)
        {
            // Returns the helper's insert result unchanged; the tests use what the manager returns
            // as the warehouse ID.
            return DbHelperSQLite.Insert("WL_STORAGE_" + CompanyID, model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(WL.Model.WL_STORAGE model, string CompanyID)
        {
            return DbHelperSQLite.Update("WL_STORAGE_" + CompanyID, model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int ID, string CompanyID)
        {
            return DbHelperSQLite.Delete("WL_STORAGE_" + CompanyID, ID);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public WL.Model.WL_STORAGE GetModel(int ID, string CompanyID)
        {
            return DbHelperSQLite.GetModel<WL.Model.WL_STORAGE>("WL_STORAGE_" + CompanyID, ID);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere, string CompanyID)
        {
            return DbHelperSQLite.Select("WL_STORAGE_" + CompanyID, strWhere);
        }

        /// <summary>
        /// 获得入库库存统计-带有上下限
        /// </summary>
        public DataSet GetListOnCount(string strWhere, string CompanyID)
        {
            // The condition is empty, so every inbound row for the same warehouse and product
            // counts toward AMOUNT.
            return DbHelperSQLite.Query(DbHelperSQLite.Filter(StockCount("WL_ONSTOCK_", "", CompanyID), strWhere));
        }

        /// <summary>
        /// 获得出库统计-带有上下限
        /// </summary>
        public DataSet GetListOutCount(string strWhere, string CompanyID)
        {
            // Only outbound rows whose TYPE equals @type, bound to "出库", count toward AMOUNT; rows
            // with any other TYPE are left out of the sum.
            return DbHelperSQLite.Query(DbHelperSQLite.Filter(StockCount("WL_OUTSTOCK_", " and S.TYPE=@type", CompanyID), strWhere), new SqliteParameter("@type", "出库"));
        }

        /// <summary>
        /// 仓库上下限的每行，AMOUNT 为 stock 表同仓库同产品的数量合计
        /// </summary>
        private string StockCount(string stock, string condition, string CompanyID)
        {
            // The correlated sum matches on both STORAGEID and PRODUCTID, with condition appended
            // inside its where clause, and ifnull turns a missing sum into 0, so limit rows with
            // no stock still appear. The tests read PRODUCTNAME and STORAGENAME from J. Example:
            // 30 in and 8 out of product 1 give AMOUNT 30 inbound and 8 outbound, and product 2
            // gives 0.
            return "select J.*, ifnull((select sum(S.AMOUNT) from " + stock + CompanyID + " S where S.STORAGEID=J.STORAGEID and S.PRODUCTID=J.PRODUCTID" + condition + "),0) AMOUNT from ("
                + DbHelperSQLite.Join("WL_STORAGEINFO", CompanyID, true) + ") J";
        }

        /// <summary>
        /// 仓库管理(带有分页)
        /// </summary>
        public DataSet GetListPaging(string strWhere, string began, string end, string CompanyID)
        {
            // Newest warehouse first, since the order is ID descending.
            return DbHelperSQLite.Paging(DbHelperSQLite.Filter("select * from WL_STORAGE_" + CompanyID, strWhere), "ID desc", began, end);
        }

        /// <summary>
        /// 下拉框
        /// </summary>
        public DataSet GetListType(string strWhere, string CompanyID)
        {
            // Selects only ID and NAME, which gives a two-column result.
            return DbHelperSQLite.Query(DbHelperSQLite.Filter("select ID, NAME from WL_STORAGE_" + CompanyID, strWhere));
        }

        /// <summary>
        /// 只读仓库信息
        /// </summary>
        public DataSet GetListS(string strWhere)
        {
            // Spans all companies; callers narrow the result with a COMPANYID condition.
            return DbHelperSQLite.Companies("WL_STORAGE", strWhere);
        }

        /// <summary>
        /// 入库查询
        /// </summary>
        public DataSet GetListStorage(string strWhere)
        {
            // Reads WL_ONSTOCK rows from every company's table, not warehouse rows.
            return DbHelperSQLite.Companies("WL_ONSTOCK", strWhere);
        }

        #endregion  BasicMethod
    }
}
