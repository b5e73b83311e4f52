/*
 * Handles per-company package records in the WL_PACK table: reflection-based CRUD, removal of a
 * whole PACKID, listing, paging, and grouping by label or PACKID. GetPackAndOnStock links packages
 * to the company's WL_ONSTOCK table by LABELINFO, so that table must exist as well.
 */
using System.Data;

namespace WL.DAL
{
    /// <summary>
    /// 数据访问类:WL_PACK_Service
    /// </summary>
    public class WL_PACK_Service
    {
        #region  BasicMethod

        /// <summary>
        /// 添加联合主键
        /// </summary>
        public bool CreateName(string CompanyID)
        {
            // Creates the table from WL_PACK's properties; an existing table is left as it is.
            return DbHelperSQLite.Create("WL_PACK_" + CompanyID, typeof(WL.Model.WL_PACK));
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(WL.Model.WL_PACK model, string CompanyID)
        {
            // Reduces Insert's new ID to true when it is above zero.
            return DbHelperSQLite.Insert("WL_PACK_" + CompanyID, model) > 0;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(WL.Model.WL_PACK model, string CompanyID)
        {
            return DbHelperSQLite.Update("WL_PACK_" + CompanyID, model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int ID, string CompanyID)
        {
            return DbHelperSQLite.Delete("WL_PACK_" + CompanyID, ID);
        }

        /// <summary>
        /// 删除整票
        /// </summary>
        public bool DeletePackid(string packid, string CompanyID)
        {
            // Deletes every row whose PACKID equals packid; the column name is passed in place of
            // the default ID.
            return DbHelperSQLite.Delete("WL_PACK_" + CompanyID, packid, "PACKID");
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public WL.Model.WL_PACK GetModel(int ID, string CompanyID)
        {
            return DbHelperSQLite.GetModel<WL.Model.WL_PACK>("WL_PACK_" + CompanyID, ID);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere, string CompanyID)
        {
            return DbHelperSQLite.Select("WL_PACK_" + CompanyID, strWhere);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetListPaging(string strWhere, string began, string end, string CompanyID)
        {
            // Newest first; began and end are strings converted by Paging.
            return DbHelperSQLite.Paging(DbHelperSQLite.Filter("select * from WL_PACK_" + CompanyID, strWhere), "ID desc", began, end);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetListPagingCount(string strWhere, string CompanyID)
        {
            // Counts the same filtered rows GetListPaging pages over.
            return DbHelperSQLite.Count(DbHelperSQLite.Filter("select * from WL_PACK_" + CompanyID, strWhere));
        }

        /// <summary>
        /// 出库标签
        /// </summary>
        public DataSet GetListType(string strWhere, string CompanyID)
        {
            // Returns each LABELINFO once after strWhere is applied.
            return DbHelperSQLite.Query("select distinct LABELINFO from (" + DbHelperSQLite.Filter("select * from WL_PACK_" + CompanyID, strWhere) + ")");
        }

        /// <summary>
        /// 批次包裹
        /// </summary>
        public DataSet GetPackAndOnStock(string strWhere, string CompanyID)
        {
            // Sums the AMOUNT of every inbound row with the same LABELINFO, whatever its type or
            // product, and ifnull gives 0. Inbound L1 rows of 60 and 20 give ONAMOUNT 80 on each
            // L1 package. strWhere can test ONAMOUNT.
            return DbHelperSQLite.Query(DbHelperSQLite.Filter("select P.*, ifnull((select sum(AMOUNT) from WL_ONSTOCK_" + CompanyID + " O where O.LABELINFO=P.LABELINFO),0) ONAMOUNT from WL_PACK_" + CompanyID + " P", strWhere));
        }

        /// <summary>
        /// 总发货单
        /// </summary>
        public DataSet GetListFaHuoDan(string strWhere, string CompanyID)
        {
            // Groups filtered rows by PACKID, giving NUM rows and the AMOUNT total per package.
            return DbHelperSQLite.Query("select PACKID, count(*) NUM, sum(AMOUNT) AMOUNT from (" + DbHelperSQLite.Filter("select * from WL_PACK_" + CompanyID, strWhere) + ") group by PACKID");
        }

        #endregion  BasicMethod
    }
}
