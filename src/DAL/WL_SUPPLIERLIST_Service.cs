/*
 * Keeps supplier-to-product lines per company in WL_SUPPLIERLIST_ tables, which CreateTable must
 * build before use. Besides CRUD, it lists distinct supplier names and pages the raw rows newest
 * first. It also pages or counts rows joined through DbHelperSQLite.Join, from which the tests
 * read PRODUCTNAME and CODE. The two GetListShowPaging overloads filter the same joined query: one
 * pages it, the other counts it.
 */
using System.Data;

namespace WL.DAL
{
    /// <summary>
    /// 数据访问类:WL_SUPPLIERLIST_Service
    /// </summary>
    public class WL_SUPPLIERLIST_Service
    {
        #region  BasicMethod

        /// <summary>
        /// 创建表
        /// </summary>
        public bool CreateTable(string Companyid)
        {
            return DbHelperSQLite.Create("WL_SUPPLIERLIST_" + Companyid, typeof(WL.Model.WL_SUPPLIERLIST));
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(WL.Model.WL_SUPPLIERLIST model, string Companyid)
        {
            return DbHelperSQLite.Insert("WL_SUPPLIERLIST_" + Companyid, model) > 0;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(WL.Model.WL_SUPPLIERLIST model, string Companyid)
        {
            return DbHelperSQLite.Update("WL_SUPPLIERLIST_" + Companyid, model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int ID, string Companyid)
        {
            return DbHelperSQLite.Delete("WL_SUPPLIERLIST_" + Companyid, ID);
        }

        /// <summary>
        /// 获得表单信息
        /// </summary>
        public DataSet GetList(string strWhere, string Companyid)
        {
            return DbHelperSQLite.Select("WL_SUPPLIERLIST_" + Companyid, strWhere);
        }

        /// <summary>
        /// 获得供应商
        /// </summary>
        public DataSet GetListSupplier(string strWhere, string Companyid)
        {
            // strWhere applies inside the subquery before distinct, so names come only from
            // matching rows; three rows with suppliers 甲厂, 甲厂 and 乙厂 give two names.
            return DbHelperSQLite.Query("select distinct SUPPLIER from (" + DbHelperSQLite.Filter("select * from WL_SUPPLIERLIST_" + Companyid, strWhere) + ")");
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetListPaging(string strWhere, string began, string end, string Companyid)
        {
            // ID descending: with rows 1 to 3, began "1" and end "2" give rows 3 and 2.
            return DbHelperSQLite.Paging(DbHelperSQLite.Filter("select * from WL_SUPPLIERLIST_" + Companyid, strWhere), "ID desc", began, end);
        }

        /// <summary>
        /// 混装产品分页查询条件
        /// </summary>
        public DataSet GetListShowPaging(string strWhere, string began, string end, string Companyid)
        {
            // Joins before filtering, so strWhere can refer to the joined columns as well as
            // supplier columns.
            return DbHelperSQLite.Paging(DbHelperSQLite.Filter(DbHelperSQLite.Join("WL_SUPPLIERLIST", Companyid, false), strWhere), "ID desc", began, end);
        }

        /// <summary>
        /// 混装产品分页查询条件
        /// </summary>
        public DataSet GetListShowPaging(string strWhere, string Companyid)
        {
            // Returns the count of the same filtered join the paged overload uses, not its rows;
            // the tests read it from NUM.
            return DbHelperSQLite.Count(DbHelperSQLite.Filter(DbHelperSQLite.Join("WL_SUPPLIERLIST", Companyid, false), strWhere));
        }

        #endregion  BasicMethod
    }
}
