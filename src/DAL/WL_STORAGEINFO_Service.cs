/*
 * Keeps per-warehouse, per-product upper and lower stock limits in a company's WL_STORAGEINFO_
 * table. This class does not create that table; WL_STORAGE_Service.CreateName builds it together
 * with the warehouse table. One paged list and one delete keyed on STORAGEID sit beside plain
 * CRUD.
 */
using System.Data;

namespace WL.DAL
{
    /// <summary>
    /// 数据访问类:WL_STORAGEINFO_Service
    /// </summary>
    public class WL_STORAGEINFO_Service
    {
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(WL.Model.WL_STORAGEINFO model, string CompanyID)
        {
            return DbHelperSQLite.Insert("WL_STORAGEINFO_" + CompanyID, model) > 0;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(WL.Model.WL_STORAGEINFO model, string CompanyID)
        {
            return DbHelperSQLite.Update("WL_STORAGEINFO_" + CompanyID, model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int ID, string CompanyID)
        {
            return DbHelperSQLite.Delete("WL_STORAGEINFO_" + CompanyID, ID);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public WL.Model.WL_STORAGEINFO GetModel(int ID, string CompanyID)
        {
            return DbHelperSQLite.GetModel<WL.Model.WL_STORAGEINFO>("WL_STORAGEINFO_" + CompanyID, ID);
        }

        /// <summary>
        /// 删除仓库信息(修改仓库信息)
        /// </summary>
        public bool DeleteStorage(int ID, string CompanyID)
        {
            // Passes STORAGEID as the key column, so the ID given here is a warehouse ID; in the
            // tests this clears the remaining limit rows of one warehouse.
            return DbHelperSQLite.Delete("WL_STORAGEINFO_" + CompanyID, ID, "STORAGEID");
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere, string CompanyID)
        {
            return DbHelperSQLite.Select("WL_STORAGEINFO_" + CompanyID, strWhere);
        }

        /// <summary>
        /// 获得数据列表(分页)
        /// </summary>
        public DataSet GetLists(string strWhere, string began, string end, string CompanyID)
        {
            // Newest first by ID: with two limit rows, began "1" and end "1" returns the second
            // row.
            return DbHelperSQLite.Paging(DbHelperSQLite.Filter("select * from WL_STORAGEINFO_" + CompanyID, strWhere), "ID desc", began, end);
        }

        #endregion  BasicMethod
    }
}
