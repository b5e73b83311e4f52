using System.IO;
using WL.BLL;
using WL.DAL;
using WL.Model;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WL.Tests
{
    /// <summary>
    /// 测试库：由 WL.sql 新建；每个测试用自己的公司
    /// </summary>
    static class Db
    {
        static Db()
        {
            File.Delete("WL.db");
            DbHelperSQLite.ExecuteSql(File.ReadAllText("WL.sql"));
        }

        /// <summary>
        /// 新增一个公司并用各管理类的创建方法建好它的表，返回公司ID
        /// </summary>
        public static string Company()
        {
            string c = new WL_COMPANY_Manager().Add(new WL_COMPANY { NAME = "公司", CITYID = 1, ADDRESS = "地址" }).ToString();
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
    }
}
