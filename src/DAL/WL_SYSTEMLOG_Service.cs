/*
 * Writes log rows to a company's WL_SYSTEMLOG_ table and reports them grouped by a column the
 * caller chooses, with a row count NUM per group. The report comes either as a page or as a count
 * of the groups.
 */
using System.Data;

namespace WL.DAL
{
    /// <summary>
    /// 数据访问类:WL_SYSTEMLOG_Service
    /// </summary>
    public class WL_SYSTEMLOG_Service
    {
        /// <summary>
        /// 添加表
        /// </summary>
        public bool CreateName(string CompanyID)
        {
            return DbHelperSQLite.Create("WL_SYSTEMLOG_" + CompanyID, typeof(WL.Model.WL_SYSTEMLOG));
        }

        /// <summary>
        /// 添加系统日志
        /// </summary>
        public bool Add(WL.Model.WL_SYSTEMLOG model, string CompanyID)
        {
            return DbHelperSQLite.Insert("WL_SYSTEMLOG_" + CompanyID, model) > 0;
        }

        /// <summary>
        /// 获得信息（带有分页）
        /// </summary>
        public DataSet GetListPaging(string strWhere, string began, string end, string CompanyID, string grope)
        {
            // grope serves as both the grouping column and the paging sort key.
            return DbHelperSQLite.Paging(Groups(strWhere, CompanyID, grope), grope, began, end);
        }

        /// <summary>
        /// 获得统计数均值(带有分页)
        /// </summary>
        public DataSet GetListPagingCount(string strWhere, string CompanyID, string grope)
        {
            // Counts the grouped rows, so the result is the number of distinct grope values:
            // excluding CONTENT 入库 from three entries leaves 2.
            return DbHelperSQLite.Count(Groups(strWhere, CompanyID, grope));
        }

        /// <summary>
        /// 按 grope 列分组的日志行数(NUM)
        /// </summary>
        private static string Groups(string strWhere, string CompanyID, string grope)
        {
            // grope goes into the SQL text as is, once in the select list and once after group by,
            // so it must name a column of the log table.
            return "select " + grope + ", count(*) NUM from (" + DbHelperSQLite.Filter("select * from WL_SYSTEMLOG_" + CompanyID, strWhere) + ") group by " + grope;
        }
    }
}
