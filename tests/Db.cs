/*
 * Test helpers. A module initializer deletes WL.db and runs the WL.sql script plus province and
 * city rows before any test, while Company and Goods give each test its own company tables and
 * sample goods. Test parallelization is turned off for the whole assembly, so tests that share the
 * one database run in turn.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using WL.BLL;
using WL.DAL;
using WL.Model;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WL.Tests
{
    /// <summary>
    /// 测试库：由 WL.sql 新建，加上省份、城市；每个测试用自己的公司
    /// </summary>
    static class Db
    {
        /// <summary>
        /// A module initializer runs once when the test assembly loads, before any test code.
        /// </summary>
        [ModuleInitializer]
        internal static void Create()
        {
            // File.Delete throws no exception when the file is missing, so a first run also works.
            File.Delete("WL.db");
            DbHelperSQLite.ExecuteSql(File.ReadAllText("WL.sql"));
            DbHelperSQLite.ExecuteSql("insert into WL_PROVINCE values (11,'北京'),(31,'上海'); insert into WL_CITY values (1101,'北京市',11),(3101,'上海市',31),(3102,'浦东',31)");
        }

        /// <summary>
        /// 新增一个公司并用各管理类的创建方法建好它的表，返回公司ID
        /// </summary>
        public static string Company()
        {
            // The new company ID as text; every per-company table below uses it as its suffix.
            string c = new WL_COMPANY_Manager().Add(new WL_COMPANY { NAME = "公司", CITYID = 1101 }).ToString();
            new WL_STORAGE_Manager().CreateName(c);
            new WL_PRODUCT_Manager().CreateName(c);
            new WL_PACK_Manager().CreateName(c);
            new WL_POWERINFO_Manager().CreateName(c);
            new WL_SYSTEMLOG_Manager().CreateName(c);
            new WL_SUPPLIERLIST_Manager().CreateTable(c);
            new WL_ORDER_Manager().JoinStock(c);
            new WL_CreateTable_Manager().JoinStock(c);
            return c;
        }

        /// <summary>
        /// 公司 c 的两个产品(P1 苹果、P2 香蕉)和一个仓库(一号库)
        /// </summary>
        public static (int p1, int p2, int s) Goods(string c)
        {
            var products = new WL_PRODUCT_Manager();
            // Returns what the two product Adds and the warehouse Add give back; the tests use
            // these values as IDs.
            return (products.Add(new WL_PRODUCT { CODE = "P1", NAME = "苹果" }, c), products.Add(new WL_PRODUCT { CODE = "P2", NAME = "香蕉" }, c),
                new WL_STORAGE_Manager().Add(new WL_STORAGE { NAME = "一号库", ADDRESS = "东区" }, c));
        }

        /// <summary>
        /// 第一个表中列 column 的值，以逗号相连
        /// </summary>
        public static string Col(DataSet ds, string column)
        {
            // Uses the first table only, with rows in table order; a DBNull value joins as an
            // empty string, as in "张三,张三,张三,".
            return string.Join(",", ds.Tables[0].Rows.Cast<DataRow>().Select(r => r[column]));
        }
    }
}
