/*
 * Creates and serves the per-company WL_INPACK, WL_ONSTOCK and WL_OUTSTOCK tables. WL_INPACK rows
 * map to and from WL_CreateTable, and its listing adds product names through Join. In every method
 * the string argument, whether named TableName or CompanyID, is the company ID placed after an
 * underscore.
 */
using System.Data;
using Microsoft.Data.Sqlite;
using WL.Model;

namespace WL.DAL
{
    /// <summary>
    /// 数据访问类:WL_CreateTable_Service
    /// </summary>
    public class WL_CreateTable_Service
    {
        /// <summary>
        /// 创建表
        /// </summary>
        public bool JoinStock(string TableName)
        {
            // Create always returns true or throws, so all three tables are attempted in order. If
            // one create fails, the tables created before it remain.
            return DbHelperSQLite.Create("WL_INPACK_" + TableName, typeof(WL_CreateTable))
                && DbHelperSQLite.Create("WL_ONSTOCK_" + TableName, typeof(WL_ONSTOCK))
                && DbHelperSQLite.Create("WL_OUTSTOCK_" + TableName, typeof(WL_OUTSTOCK));
        }

        /// <summary>
        /// 删除入库包裹
        /// </summary>
        public bool DeleteInPack(string TableName, int ID)
        {
            return DbHelperSQLite.Delete("WL_INPACK_" + TableName, ID);
        }

        /// <summary>
        /// 删除出库
        /// </summary>
        public bool DeleteOutStock(string TableName, int ID)
        {
            return DbHelperSQLite.Delete("WL_OUTSTOCK_" + TableName, ID);
        }

        /// <summary>
        /// 删除串货
        /// </summary>
        public bool DeleteChuanhuo(string TableName, int ID)
        {
            // Only the row with that ID and TYPE 串货 is removed. A row of any other type stays, and
            // the method returns false.
            return DbHelperSQLite.ExecuteSql("delete from WL_OUTSTOCK_" + TableName + " where ID=@ID and TYPE=@type", new SqliteParameter("@ID", ID), new SqliteParameter("@type", "串货")) > 0;
        }

        /// <summary>
        /// 入库包裹查询
        /// </summary>
        public DataSet GetListInPack(string CompanyID, string strWhere)
        {
            // With storage false, only CODE and PRODUCTNAME are added, so strWhere can use those
            // and the WL_INPACK columns but not STORAGENAME.
            return DbHelperSQLite.Query(DbHelperSQLite.Filter(DbHelperSQLite.Join("WL_INPACK", CompanyID, false), strWhere));
        }

        /// <summary>
        /// 插入数据到数据表
        /// </summary>
        public int AddInPack(WL_CreateTable model, string CompanyID)
        {
            return DbHelperSQLite.Insert("WL_INPACK_" + CompanyID, model);
        }

        /// <summary>
        /// 删除入库包裹信息
        /// </summary>
        public bool DeleteInPack_LabelInfo(string CompanyID, string ID, string type)
        {
            // Removes every row matching both label and type, not just one; the parameter named ID
            // carries the LABELINFO value.
            return DbHelperSQLite.ExecuteSql("delete from WL_INPACK_" + CompanyID + " where LABELINFO=@label and TYPE=@type", new SqliteParameter("@label", ID), new SqliteParameter("@type", type)) > 0;
        }

        /// <summary>
        /// 更新入库包裹信息
        /// </summary>
        public bool UpdateInPack(WL_CreateTable model, string CompanyID)
        {
            // Writes every property of the model, matched on its ID.
            return DbHelperSQLite.Update("WL_INPACK_" + CompanyID, model);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public WL_CreateTable GetModel(int ID, string CompanyID)
        {
            return DbHelperSQLite.GetModel<WL_CreateTable>("WL_INPACK_" + CompanyID, ID);
        }

        /// <summary>
        /// 检索
        /// </summary>
        public DataSet GetList(string strWhere, string CompanyID)
        {
            return DbHelperSQLite.Select("WL_INPACK_" + CompanyID, strWhere);
        }

        /// <summary>
        /// 检索的行数
        /// </summary>
        public DataSet GetListCount(string strWhere, string CompanyID)
        {
            // Counts the rows GetList would return for the same filter, as one row with column
            // NUM.
            return DbHelperSQLite.Count(DbHelperSQLite.Filter("select * from WL_INPACK_" + CompanyID, strWhere));
        }
    }
}
