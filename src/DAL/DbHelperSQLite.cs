/*
 * Central SQLite access. Every call opens a new connection from the configured connection string,
 * runs one command and disposes the connection. The entity helpers build insert, update and create
 * SQL by reflection, so model property names must match column names. The query helpers nest the
 * caller's select as a subquery, which lets services stack Join, Filter, SumByStorage, Count and
 * Paging. Per-company tables are addressed by appending "_" and the company ID to a base name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Microsoft.Data.Sqlite;
using WL.Common;

namespace WL.DAL
{
    /// <summary>
    /// 数据访问基础类(SQLite)
    /// </summary>
    public static class DbHelperSQLite
    {
        /// <summary>
        /// Read once when the type is first used, so changing the setting later has no effect in
        /// this process.
        /// </summary>
        public static string connectionString = ConfigHelper.GetConfigString("ConnectionString");

        #region  公用方法

        /// <summary>
        /// 执行SQL语句，返回影响的记录数
        /// </summary>
        public static int ExecuteSql(string SQLString, params SqliteParameter[] cmdParms)
        {
            using (SqliteConnection connection = new SqliteConnection(connectionString))
            {
                // Command opens the connection, and the using block closes it once the row count
                // is back.
                return Command(connection, SQLString, cmdParms).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 执行一条计算查询结果语句，返回查询结果（object）
        /// </summary>
        public static object GetSingle(string SQLString, params SqliteParameter[] cmdParms)
        {
            using (SqliteConnection connection = new SqliteConnection(connectionString))
            {
                return Command(connection, SQLString, cmdParms).ExecuteScalar();
            }
        }

        /// <summary>
        /// 执行查询语句，返回DataSet
        /// </summary>
        public static DataSet Query(string SQLString, params SqliteParameter[] cmdParms)
        {
            using (SqliteConnection connection = new SqliteConnection(connectionString))
            using (SqliteDataReader reader = Command(connection, SQLString, cmdParms).ExecuteReader())
            {
                // Constraints are off, so any keys or not-null rules that Load copies from the
                // reader's schema are not enforced on joined or grouped rows that repeat or null
                // such columns. The reader is declared second, so it is disposed before the
                // connection.
                DataSet ds = new DataSet { EnforceConstraints = false };
                ds.Tables.Add().Load(reader);
                return ds;
            }
        }

        /// <summary>
        /// Opens the caller's connection and binds the parameters; the connection's lifetime stays
        /// with the caller's using block.
        /// </summary>
        private static SqliteCommand Command(SqliteConnection connection, string SQLString, SqliteParameter[] cmdParms)
        {
            connection.Open();
            SqliteCommand cmd = new SqliteCommand(SQLString, connection);
            cmd.Parameters.AddRange(cmdParms);
            return cmd;
        }

        #endregion

        #region  实体

        /// <summary>
        /// 增加一条数据，返回新的ID
        /// </summary>
        public static int Insert(string table, object model)
        {
            // ID is left out so autoincrement assigns it. For NAME and CITYID this builds "insert
            // into T(NAME,CITYID) values (@NAME,@CITYID)".
            var columns = model.GetType().GetProperties().Where(p => p.Name != "ID").Select(p => p.Name).ToList();
            // last_insert_rowid() runs on the same connection as the insert, so it returns this
            // row's new ID.
            return Convert.ToInt32(GetSingle("insert into " + table + "(" + string.Join(",", columns) + ") values (@" + string.Join(",@", columns) + ");select last_insert_rowid()", Parameters(model)));
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public static bool Update(string table, object model)
        {
            // Every non-ID property is written, and nulls are stored as NULL, so the caller must
            // fill the whole model. The row is matched on the model's ID, and the method returns
            // false when no row has it.
            var columns = model.GetType().GetProperties().Where(p => p.Name != "ID").Select(p => p.Name + "=@" + p.Name);
            return ExecuteSql("update " + table + " set " + string.Join(",", columns) + " where ID=@ID", Parameters(model)) > 0;
        }

        /// <summary>
        /// 删除column等于value的数据
        /// </summary>
        public static bool Delete(string table, object value, string column = "ID")
        {
            // The column name is placed in the SQL text, and only the value is bound.
            return ExecuteSql("delete from " + table + " where " + column + "=@value", new SqliteParameter("@value", value)) > 0;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public static T GetModel<T>(string table, object ID) where T : class, new()
        {
            DataTable dt = Query("select * from " + table + " where ID=@ID", new SqliteParameter("@ID", ID)).Tables[0];
            if (dt.Rows.Count == 0)
            {
                // Returns null when no row has that ID.
                return null;
            }
            T model = new T();
            // Columns that are NULL leave the property at its default. Every property needs a
            // column of the same name, or the indexer throws. ChangeType converts SQLite values,
            // for example a long 5 into an int property.
            foreach (var p in typeof(T).GetProperties().Where(p => dt.Rows[0][p.Name] != DBNull.Value))
            {
                p.SetValue(model, Convert.ChangeType(dt.Rows[0][p.Name], p.PropertyType, CultureInfo.InvariantCulture));
            }
            return model;
        }

        /// <summary>
        /// 按实体的属性创建表(create table if not exists)
        /// </summary>
        public static bool Create(string table, Type type)
        {
            // string maps to text, DateTime to datetime and every other type to integer. A model
            // with NAME string and AMOUNT int gives "(ID integer primary key autoincrement,NAME
            // text,AMOUNT integer)".
            var columns = type.GetProperties().Where(p => p.Name != "ID").Select(p => "," + p.Name + (p.PropertyType == typeof(string) ? " text" : p.PropertyType == typeof(DateTime) ? " datetime" : " integer"));
            ExecuteSql("create table if not exists " + table + "(ID integer primary key autoincrement" + string.Concat(columns) + ")");
            // Always true; an SQL error surfaces as an exception, not as false. An existing table
            // is left as it is.
            return true;
        }

        private static SqliteParameter[] Parameters(object model)
        {
            // Null property values are bound as DBNull, so they are stored as SQL NULL. @ID is
            // included, and Update relies on it in its where clause.
            return model.GetType().GetProperties().Select(p => new SqliteParameter("@" + p.Name, p.GetValue(model) ?? DBNull.Value)).ToArray();
        }

        #endregion

        #region  查询

        /// <summary>
        /// rows 按 strWhere 过滤后的语句
        /// </summary>
        public static string Filter(string rows, string strWhere)
        {
            // strWhere is inserted after where and refers to the columns of rows, aliased T. A
            // blank or null strWhere returns every row. For example, Filter("select * from X",
            // "AMOUNT>5") gives "select * from (select * from X) T where AMOUNT>5".
            return "select * from (" + rows + ") T" + (string.IsNullOrWhiteSpace(strWhere) ? "" : " where " + strWhere);
        }

        /// <summary>
        /// 表 table 按 strWhere 过滤后的数据
        /// </summary>
        public static DataSet Select(string table, string strWhere)
        {
            return Query(Filter("select * from " + table, strWhere));
        }

        /// <summary>
        /// 分页：rows 按 order 排序的第 began 到 end 行
        /// </summary>
        public static DataSet Paging(string rows, string order, object began, object end, params SqliteParameter[] cmdParms)
        {
            // began and end are 1-based, inclusive row numbers after ordering, so 11 and 20 give
            // the second page of ten. Convert.ToInt64 also accepts the string forms some services
            // pass. The caller's parameters are kept, with @began and @end appended.
            var all = cmdParms.Append(new SqliteParameter("@began", Convert.ToInt64(began))).Append(new SqliteParameter("@end", Convert.ToInt64(end)));
            return Query("select * from (select ROW_NUMBER() OVER (order by " + order + ") ROWNUM, * from (" + rows + ")) where ROWNUM between @began and @end order by ROWNUM", all.ToArray());
        }

        /// <summary>
        /// rows 的行数(列 NUM)
        /// </summary>
        public static DataSet Count(string rows, params SqliteParameter[] cmdParms)
        {
            // Returns a single row whose NUM column holds the count.
            return Query("select count(*) NUM from (" + rows + ")", cmdParms);
        }

        /// <summary>
        /// 表 table 带 CODE、PRODUCTNAME(及 STORAGENAME)的数据
        /// </summary>
        public static string Join(string table, string CompanyID, bool storage)
        {
            // The left joins keep rows whose product or storage is gone, with CODE and the names
            // null. For WL_ONSTOCK and company 1 with storage set, this reads WL_ONSTOCK_1 A
            // joined to WL_PRODUCT_1 P and WL_STORAGE_1 S.
            return "select A.*, P.CODE, P.NAME PRODUCTNAME" + (storage ? ", S.NAME STORAGENAME" : "") + " from " + table + "_" + CompanyID + " A left join WL_PRODUCT_" + CompanyID + " P on P.ID=A.PRODUCTID"
                + (storage ? " left join WL_STORAGE_" + CompanyID + " S on S.ID=A.STORAGEID" : "");
        }

        /// <summary>
        /// 按产品、仓库汇总 rows 的 AMOUNT
        /// </summary>
        public static string SumByStorage(string rows)
        {
            // rows must supply PRODUCTNAME and STORAGENAME, that is, a Join with storage set. The
            // names are not grouped on but follow from the IDs. Two rows for one product and
            // storage with 60 and 15 become one row with 75.
            return "select PRODUCTID, STORAGEID, PRODUCTNAME, STORAGENAME, sum(AMOUNT) AMOUNT from (" + rows + ") group by PRODUCTID, STORAGEID";
        }

        /// <summary>
        /// 所有公司的表 table_公司ID，第一列 COMPANYID
        /// </summary>
        public static DataSet Companies(string table, string strWhere)
        {
            var rows = new List<string>();
            var cmdParms = new List<SqliteParameter>();
            // The @table prefix is joined with each company ID and looked up in sqlite_master, so
            // WL_ORDER and company 3 match WL_ORDER_3. Only companies whose table exists are
            // included.
            foreach (DataRow row in Query("select ID from WL_COMPANY where exists (select 1 from sqlite_master where type='table' and name=@table || WL_COMPANY.ID)", new SqliteParameter("@table", table + "_")).Tables[0].Rows)
            {
                // rows and cmdParms grow together, so @c0 binds the first company's ID, @c1 the
                // second's, and so on. The union all needs every company table to have the same
                // columns in the same order.
                rows.Add("select @c" + rows.Count + " COMPANYID, * from " + table + "_" + row[0]);
                cmdParms.Add(new SqliteParameter("@c" + cmdParms.Count, row[0]));
            }
            // With no matching tables, "where 0" returns an empty table that still has the
            // COMPANYID column; strWhere is not applied in that case.
            return rows.Count == 0 ? Query("select 0 COMPANYID where 0") : Query(Filter(string.Join(" union all ", rows), strWhere), cmdParms.ToArray());
        }

        #endregion
    }
}
