/*
 * Exercises the business-layer managers against SQLite. Each test first obtains a company id
 * string and passes it to every manager call, so rows are added and read under that company.
 * Products and a storage are then added where needed, and each assertion compares a result column
 * with an expected string.
 */
using Microsoft.Data.Sqlite;
using WL.BLL;
using WL.Model;
using Xunit;

namespace WL.Tests
{
    /// <summary>
    /// 各业务所依赖的规则：strWhere、分页、出库类型、缺少的数据
    /// </summary>
    public class RuleTests
    {
        [Fact]
        public void StrWhereFiltersJoinedColumnsBeforeGrouping()
        {
            string c = Db.Company();
            var (p1, p2, s) = Db.Goods(c);
            var stock = new WL_ONSTOCK_Manager();
            stock.Add(new WL_ONSTOCK { LABELINFO = "L1", TYPE = "入库", PRODUCTID = p1, STORAGEID = s, AMOUNT = 30 }, c);
            stock.Add(new WL_ONSTOCK { LABELINFO = "L2", TYPE = "入库", PRODUCTID = p2, STORAGEID = s, AMOUNT = 20 }, c);
            stock.Add(new WL_ONSTOCK { LABELINFO = "L3", TYPE = "入库", PRODUCTID = p1, STORAGEID = s, AMOUNT = 5 }, c);
            Assert.Equal("3", Db.Col(stock.GetCount("", c), "NUM"));
            // The filter names a product column, not a stock column; 35 is 30 + 5 from the two p1
            // rows.
            Assert.Equal("35", Db.Col(stock.GetSumPaging("PRODUCTNAME='苹果'", 1, 10, c), "AMOUNT"));
            // The AMOUNT>10 condition drops the 5 row before summing, leaving 30 rather than 35.
            Assert.Equal("30", Db.Col(stock.GetSumPaging("PRODUCTNAME='苹果' and AMOUNT>10", 1, 10, c), "AMOUNT"));
            // Only the 30 row passes both conditions, so one group is counted.
            Assert.Equal("1", Db.Col(stock.GetSumPagingCount("STORAGENAME='一号库' and AMOUNT>25", c), "NUM"));
        }

        [Fact]
        public void PagingIsOneBasedInclusiveNewestFirst()
        {
            string c = Db.Company();
            var stock = new WL_ONSTOCK_Manager();
            for (int amount = 1; amount <= 4; amount++)
            {
                stock.Add(new WL_ONSTOCK { LABELINFO = "L", TYPE = "入库", AMOUNT = amount }, c);
            }
            // Amounts 1 to 4 are added in order, so the newest row, 4, comes first at position 1.
            Assert.Equal("4", Db.Col(stock.GetListPaging("", 1, 1, c), "AMOUNT"));
            // Positions 2 to 3 inclusive hold 3 and 2.
            Assert.Equal("3,2", Db.Col(stock.GetListPaging("", 2, 3, c), "AMOUNT"));
            // A start past the four rows yields no rows at all.
            Assert.Equal("", Db.Col(stock.GetListPaging("", 5, 9, c), "AMOUNT"));
            // The paged count must match the unpaged row count for the same filter.
            Assert.Equal(stock.GetList("AMOUNT>1", c).Tables[0].Rows.Count.ToString(), Db.Col(stock.GetListPagingCount("AMOUNT>1", c), "NUM"));
        }

        [Fact]
        public void OnlyShippedRowsCountAsShipped()
        {
            string c = Db.Company();
            var (p1, p2, s) = Db.Goods(c);
            new WL_STORAGEINFO_Manager().Add(new WL_STORAGEINFO { STORAGEID = s, PRODUCTID = p1, UPPERLIMIT = 100 }, c);
            int order = new WL_ORDER_Manager().Add(new WL_ORDER { LABELINFO = "L1", CUSTOMER = "张三", PRODUCTID = p1, AMOUNT = 10 }, c);
            var outbound = new WL_OUTSTOCK_Manager();
            int shipped = outbound.AddOUTSTOCK(new WL_OUTSTOCK { ORDERID = order, TYPE = "出库", PRODUCTID = p1, STORAGEID = s, AMOUNT = 8 }, c);
            outbound.AddOUTSTOCK(new WL_OUTSTOCK { ORDERID = order, TYPE = "退货", PRODUCTID = p1, STORAGEID = s, AMOUNT = 2 }, c);
            int cross = outbound.AddOUTSTOCK(new WL_OUTSTOCK { ORDERID = order, TYPE = "串货", PRODUCTID = p1, STORAGEID = s, AMOUNT = 3 }, c);
            // Only the 出库 row of 8 counts; the 退货 2 and 串货 3 rows are excluded.
            Assert.Equal("8", Db.Col(outbound.GetListCount("", c), "AMOUNT"));
            Assert.Equal("8", Db.Col(new WL_ORDER_Manager().GetOrderAndOutStock("", c), "OUTAMOUNT"));
            Assert.Equal("8", Db.Col(new WL_STORAGE_Manager().GetListOutCount("", c), "AMOUNT"));
            Assert.Equal("2", Db.Col(outbound.tuihuoGet("", c), "AMOUNT"));
            Assert.Equal("2", Db.Col(outbound.GetReturnPaging("", 1, 10, c), "AMOUNT"));
            var parcels = new WL_CreateTable_Manager();
            // Deletion is refused for the shipped row and accepted for the 串货 row.
            Assert.False(parcels.DeleteChuanhuo(c, shipped));
            Assert.True(parcels.DeleteChuanhuo(c, cross));
            // After the 串货 row is deleted, only the shipped and returned rows are listed.
            Assert.Equal("出库,退货", Db.Col(outbound.GetListInfoShow("", c), "TYPE"));
        }

        [Fact]
        public void MissingRowsGiveNullMissingTablesThrow()
        {
            string c = Db.Company();
            // This company is added directly, without the setup used for c.
            string bare = new WL_COMPANY_Manager().Add(new WL_COMPANY { NAME = "无表" }).ToString();
            Assert.Null(new WL_PROVINCE_Manager().GetModel(99));
            Assert.Null(new WL_ORDER_Manager().GetModel(99, c));
            Assert.Null(new WL_ORDER_Manager().GetModelByCache(99, c));
            // A missing row under c gives null, but a query under the bare company throws instead.
            Assert.Throws<SqliteException>(() => new WL_ORDER_Manager().GetModelByCache(1, bare));
        }
    }
}
