/*
 * Stores products per company in tables named WL_PRODUCT_ plus the company ID; CreateName builds a
 * company's table and must run before any other call for that company. Besides plain CRUD, the
 * class builds SQL text for a paged list, a row count, an ID/NAME drop-down list and the products
 * that occur in the company's WL_OUTSTOCK_ table. Each of these runs through DbHelperSQLite.Filter
 * with strWhere. GetLists alone reaches every company's table, through Companies.
 */
using System.Data;

namespace WL.DAL
{
    /// <summary>
    /// 数据访问类:WL_PRODUCT_Service
    /// </summary>
    public class WL_PRODUCT_Service
    {
        #region  BasicMethod

        /// <summary>
        /// 添加联合主键
        /// </summary>
        public bool CreateName(string CompanyID)
        {
            return DbHelperSQLite.Create("WL_PRODUCT_" + CompanyID, typeof(WL.Model.WL_PRODUCT));
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(WL.Model.WL_PRODUCT model, string CompanyID)
        {
            // Unlike the bool Add methods elsewhere, this returns the helper's insert result
            // unchanged; the tests use what the product manager's Add returns as the new product's
            // ID.
            return DbHelperSQLite.Insert("WL_PRODUCT_" + CompanyID, model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(WL.Model.WL_PRODUCT model, string CompanyID)
        {
            return DbHelperSQLite.Update("WL_PRODUCT_" + CompanyID, model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int ID, string CompanyID)
        {
            return DbHelperSQLite.Delete("WL_PRODUCT_" + CompanyID, ID);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public WL.Model.WL_PRODUCT GetModel(int ID, string CompanyID)
        {
            return DbHelperSQLite.GetModel<WL.Model.WL_PRODUCT>("WL_PRODUCT_" + CompanyID, ID);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere, string CompanyID)
        {
            return DbHelperSQLite.Select("WL_PRODUCT_" + CompanyID, strWhere);
        }

        /// <summary>
        /// 获得数据列表(商品管理界面)
        /// </summary>
        public DataSet GetListPaging(string strWhere, string began, string end, string CompanyID)
        {
            // Sorts by ID descending, so the newest product comes first: after P1 and then P2 are
            // added, the page with began "1" and end "1" holds P2.
            return DbHelperSQLite.Paging(DbHelperSQLite.Filter("select * from WL_PRODUCT_" + CompanyID, strWhere), "ID desc", began, end);
        }

        /// <summary>
        /// 下拉框
        /// </summary>
        public DataSet GetListType(string strWhere, string CompanyID)
        {
            return DbHelperSQLite.Query(DbHelperSQLite.Filter("select ID, NAME from WL_PRODUCT_" + CompanyID, strWhere));
        }

        /// <summary>
        /// 获得数据列表(所有公司)
        /// </summary>
        public DataSet GetLists(string strWhere)
        {
            return DbHelperSQLite.Companies("WL_PRODUCT", strWhere);
        }

        /// <summary>
        /// 获得数据列表(商品管理界面)
        /// </summary>
        public DataSet GetListCount(string strWhere, string CompanyID)
        {
            // Count receives the filtered query text; the tests read the total from a NUM column,
            // for example 2 for two products.
            return DbHelperSQLite.Count(DbHelperSQLite.Filter("select * from WL_PRODUCT_" + CompanyID, strWhere));
        }

        /// <summary>
        ///出库产品编码
        /// </summary>
        public DataSet GetListProduct(string strWhere, string CompanyID)
        {
            // Keeps only products whose ID appears as PRODUCTID in the same company's WL_OUTSTOCK_
            // table, so that table must exist. strWhere goes to Filter together with this
            // statement, which already holds a where clause.
            return DbHelperSQLite.Query(DbHelperSQLite.Filter("select * from WL_PRODUCT_" + CompanyID + " where ID in (select PRODUCTID from WL_OUTSTOCK_" + CompanyID + ")", strWhere));
        }

        #endregion  BasicMethod
    }
}
