/*
 * Runs xUnit tests, one per business area, through the manager classes against the database built
 * by Db. Tests on per-company tables call Db.Company first, so those tables start empty and fixed
 * IDs such as 1, 2 or 3 refer to the rows the test itself adds. Most assertions compare Db.Col
 * output, a comma-joined column of the first result table, so both row order and row count matter.
 */
using System;
using WL.BLL;
using WL.Model;
using Xunit;

namespace WL.Tests
{
    /// <summary>
    /// 每个业务一个测试，经由管理类
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Relies on the two provinces and three cities inserted by Db.Create; no test here adds to
        /// those tables.
        /// </summary>
        [Fact]
        public void ProvincesAndCities()
        {
            var provinces = new WL_PROVINCE_Manager();
            var cities = new WL_CITY_Manager();
            Assert.Equal("北京,上海", Db.Col(provinces.GetAllList(), "NAME"));
            Assert.Equal("上海", provinces.GetModel(31).NAME);
            // PROVINCEID=31 matches 上海市 and 浦东, but not 北京市, whose province is 11.
            Assert.Equal("上海市,浦东", Db.Col(cities.GetList("PROVINCEID=31"), "NAME"));
            // The model fields are decimal, so the expected value carries the m suffix.
            Assert.Equal(11m, cities.GetModel(1101).PROVINCEID);
        }

        [Fact]
        public void Companies()
        {
            var companies = new WL_COMPANY_Manager();
            int a = companies.Add(new WL_COMPANY { NAME = "东方物流", CITYID = 1101, ADDRESS = "北京" });
            int b = companies.Add(new WL_COMPANY { NAME = "南方物流", CITYID = 3101 });
            int x = companies.Add(new WL_COMPANY { NAME = "西方物流", CITYID = 3102 });
            // Tests run one at a time, so no other company can be added between these Adds and
            // this call; selectInt must return x, the last ID added.
            Assert.Equal(x, companies.selectInt());
            WL_COMPANY model = companies.GetModel(a);
            Assert.Equal(1101m, model.CITYID);
            model.ADDRESS = "天津";
            Assert.True(companies.Update(model));
            Assert.Equal("天津", companies.GetModel(a).ADDRESS);
            // DeleteList takes the IDs as one comma-separated string, here b and x.
            Assert.True(companies.DeleteList(b + "," + x));
            // ID>=a now matches only a, because b and x were just removed and companies from
            // earlier tests were added before a.
            Assert.Equal("东方物流", Db.Col(companies.GetList("ID>=" + a), "NAME"));
            Assert.True(companies.Delete(a));
            // After Delete, GetModel returns null rather than throwing.
            Assert.Null(companies.GetModel(a));
        }

        [Fact]
        public void PermissionCatalogue()
        {
            var types = new WL_POWERTYPE_Manager();
            var powers = new WL_POWER_Manager();
            Assert.True(types.Add(new WL_POWERTYPE { NAME = "仓库" }));
            // Add returns only a bool, so the new category's ID is read back by name;
            // Convert.ToInt32 parses the joined column and therefore needs exactly one row named
            // 仓库.
            int type = Convert.ToInt32(Db.Col(types.GetList("NAME='仓库'"), "ID"));
            Assert.True(powers.Add(new WL_POWER { NAME = "入库", POWERTYPEID = type }));
            Assert.True(powers.Add(new WL_POWER { NAME = "出库", POWERTYPEID = type }));
            Assert.Equal("入库,出库", Db.Col(powers.GetList("POWERTYPEID=" + type), "NAME"));
            // The same lookup by name finds the ID of 出库, which GetModel then loads.
            WL_POWER power = powers.GetModel(Convert.ToInt32(Db.Col(powers.GetList("NAME='出库'"), "ID")));
            power.NAME = "发货";
            Assert.True(powers.Update(power));
            Assert.True(powers.Delete(power.ID));
            // After the renamed row is deleted, only 入库 remains under the category.
            Assert.Equal("入库", Db.Col(powers.GetList("POWERTYPEID=" + type), "NAME"));
            WL_POWERTYPE model = types.GetModel(type);
            model.NAME = "仓储";
            Assert.True(types.Update(model));
            Assert.Equal("仓储", types.GetModel(type).NAME);
            // The category is deleted while 入库 still refers to it, and Delete still returns true.
            Assert.True(types.Delete(type));
        }

        [Fact]
        public void PpkList()
        {
            var ppk = new WL_PPK_Manager();
            Assert.True(ppk.Add(new WL_PPK { NAME = "PPK-1" }));
            Assert.True(ppk.Add(new WL_PPK { NAME = "PPK-2" }));
            Assert.Equal("PPK-1,PPK-2", Db.Col(ppk.GetAllList(), "NAME"));
            // WL_PPK is shared and starts empty, and no other test writes to it, so the two Adds
            // received IDs 1 and 2.
            WL_PPK model = ppk.GetModel(2);
            model.NAME = "PPK-3";
            Assert.True(ppk.Update(model));
            Assert.True(ppk.Delete(1));
            // Row 1 is deleted and row 2 renamed, which leaves only PPK-3.
            Assert.Equal("PPK-3", Db.Col(ppk.GetAllList(), "NAME"));
        }

        [Fact]
        public void PermissionEntriesAcrossCompanies()
        {
            // Two companies, each with its own freshly created WL_POWERINFO_ table.
            string a = Db.Company(), b = Db.Company();
            var entries = new WL_POWERINFO_Manager();
            Assert.True(entries.Add(new WL_POWERINFO { NAME = "张三", POWERID = 1 }, a));
            Assert.True(entries.Add(new WL_POWERINFO { NAME = "李四", POWERID = 2 }, b));
            Assert.True(entries.Add(new WL_POWERINFO { NAME = "王五", POWERID = 1 }, b));
            // The company-free GetList spans every company's table and exposes COMPANYID for
            // filtering: one row from a and two from b.
            var both = entries.GetList("COMPANYID in (" + a + "," + b + ")");
            Assert.Equal(a + "," + b + "," + b, Db.Col(both, "COMPANYID"));
            Assert.Equal("张三,李四,王五", Db.Col(both, "NAME"));
            Assert.Equal("王五", Db.Col(entries.GetList("COMPANYID=" + b + " and POWERID=1"), "NAME"));
            // GetAllList(b) reads only b's table.
            Assert.Equal("李四,王五", Db.Col(entries.GetAllList(b), "NAME"));
            // ID 1 in b is 李四, the first row in b's own table; a's 张三 also has ID 1, but in a
            // separate table.
            WL_POWERINFO model = entries.GetModel(1, b);
            model.POWERID = 3;
            Assert.True(entries.Update(model, b));
            // This is the first cached lookup of the row and comes after the update, so it sees
            // POWERID 3.
            Assert.Equal(3, entries.GetModelByCache(1, b).POWERID);
            Assert.True(entries.Delete(1, b));
            // Deleting ID 1 in b leaves 王五 there, and a's row with the same ID is untouched.
            Assert.Equal("王五", Db.Col(entries.GetList("COMPANYID=" + b), "NAME"));
        }

        [Fact]
        public void Warehouses()
        {
            string c = Db.Company();
            var storages = new WL_STORAGE_Manager();
            // Add returns the new warehouse IDs, which are used below.
            int s1 = storages.Add(new WL_STORAGE { NAME = "一号库", ADDRESS = "东区" }, c);
            int s2 = storages.Add(new WL_STORAGE { NAME = "二号库", ADDRESS = "西区" }, c);
            WL_STORAGE model = storages.GetModel(s2, c);
            model.ADDRESS = "南区";
            Assert.True(storages.Update(model, c));
            Assert.Equal("东区,南区", Db.Col(storages.GetAllList(c), "ADDRESS"));
            // Newest first, so the page with began and end both "1" holds only 二号库.
            Assert.Equal("二号库", Db.Col(storages.GetListPaging("", "1", "1", c), "NAME"));
            // The drop-down query selects only ID and NAME, so the result has two columns.
            Assert.Equal(2, storages.GetListType("", c).Tables[0].Columns.Count);
            // GetListS spans all companies, and the COMPANYID condition narrows it to this test's
            // company.
            Assert.Equal("一号库,二号库", Db.Col(storages.GetListS("COMPANYID=" + c), "NAME"));
            new WL_ONSTOCK_Manager().Add(new WL_ONSTOCK { LABELINFO = "L1", TYPE = "入库", PRODUCTID = 1, STORAGEID = s1, AMOUNT = 7 }, c);
            // GetListStorage reads inbound rows of every company; the row with AMOUNT 7 added just
            // above is the only one for c.
            Assert.Equal("7", Db.Col(storages.GetListStorage("COMPANYID=" + c), "AMOUNT"));
            Assert.True(storages.Delete(s1, c));
            // After s1 is deleted, the company's warehouse list holds only 二号库.
            Assert.Equal("二号库", Db.Col(storages.GetList("", c), "NAME"));
        }
        [Fact]
        public void StockLimits()
        {
            string c = Db.Company();
            var (p1, p2, s) = Db.Goods(c);
            var limits = new WL_STORAGEINFO_Manager();
            Assert.True(limits.Add(new WL_STORAGEINFO { STORAGEID = s, PRODUCTID = p1, UPPERLIMIT = 100, LOWERLIMIT = 10 }, c));
            Assert.True(limits.Add(new WL_STORAGEINFO { STORAGEID = s, PRODUCTID = p2, UPPERLIMIT = 50, LOWERLIMIT = 5 }, c));
            // The company's limit table started empty, so ID 2 is the second limit row, the one
            // for p2.
            WL_STORAGEINFO model = limits.GetModel(2, c);
            model.UPPERLIMIT = 60;
            Assert.True(limits.Update(model, c));
            // p1's UPPERLIMIT stays 100 and p2's becomes 60.
            Assert.Equal("100,60", Db.Col(limits.GetAllList(c), "UPPERLIMIT"));
            // Newest limit row first: the page of size one holds p2's LOWERLIMIT, 5.
            Assert.Equal("5", Db.Col(limits.GetLists("", "1", "1", c), "LOWERLIMIT"));
            new WL_ONSTOCK_Manager().Add(new WL_ONSTOCK { LABELINFO = "L1", TYPE = "入库", PRODUCTID = p1, STORAGEID = s, AMOUNT = 30 }, c);
            // One inbound row of 30 and one outbound row of 8, both for p1 in warehouse s.
            new WL_OUTSTOCK_Manager().AddOUTSTOCK(new WL_OUTSTOCK { LABELINFO = "L1", TYPE = "出库", BATCH = "B1", PRODUCTID = p1, STORAGEID = s, AMOUNT = 8 }, c);
            var storages = new WL_STORAGE_Manager();
            // Each limit row receives the inbound total for its warehouse and product: p1 has 30,
            // and p2 has none, so 0.
            var on = storages.GetListOnCount("", c);
            Assert.Equal("苹果,香蕉", Db.Col(on, "PRODUCTNAME"));
            Assert.Equal("一号库,一号库", Db.Col(on, "STORAGENAME"));
            Assert.Equal("30,0", Db.Col(on, "AMOUNT"));
            // Only 出库 rows count: 8 for p1 and 0 for p2.
            Assert.Equal("8,0", Db.Col(storages.GetListOutCount("", c), "AMOUNT"));
            Assert.True(limits.Delete(1, c));
            // DeleteStorage by warehouse s removes the p2 row still left, so the list ends empty.
            Assert.True(limits.DeleteStorage(s, c));
            Assert.Equal(0, limits.GetList("", c).Tables[0].Rows.Count);
        }

        [Fact]
        public void Products()
        {
            // A second company gets a product so the all-company list can be checked.
            string c = Db.Company(), other = Db.Company();
            var products = new WL_PRODUCT_Manager();
            var (p1, p2, s) = Db.Goods(c);
            WL_PRODUCT model = products.GetModel(p2, c);
            model.NAME = "橙子";
            Assert.True(products.Update(model, c));
            Assert.Equal("苹果,橙子", Db.Col(products.GetAllList(c), "NAME"));
            // Newest first: the page from 1 to 1 holds P2.
            Assert.Equal("P2", Db.Col(products.GetListPaging("", "1", "1", c), "CODE"));
            // The count comes back in a NUM column, here 2 products.
            Assert.Equal("2", Db.Col(products.GetListCount("", c), "NUM"));
            Assert.Equal("苹果,橙子", Db.Col(products.GetListType("", c), "NAME"));
            products.Add(new WL_PRODUCT { CODE = "X1", NAME = "梨" }, other);
            // GetLists spans companies; the assertion expects c's two rows before other's one.
            Assert.Equal(c + "," + c + "," + other, Db.Col(products.GetLists("COMPANYID in (" + c + "," + other + ")"), "COMPANYID"));
            // An outbound row for p2 makes it the only product that GetListProduct lists.
            new WL_OUTSTOCK_Manager().AddOUTSTOCK(new WL_OUTSTOCK { TYPE = "出库", PRODUCTID = p2, STORAGEID = s, AMOUNT = 1 }, c);
            Assert.Equal("P2", Db.Col(products.GetListProduct("", c), "CODE"));
            Assert.True(products.Delete(p1, c));
            // After p1 is deleted, the count falls to 1.
            Assert.Equal("1", Db.Col(products.GetListCount("", c), "NUM"));
        }

        [Fact]
        public void Suppliers()
        {
            string c = Db.Company();
            var (p1, p2, s) = Db.Goods(c);
            var suppliers = new WL_SUPPLIERLIST_Manager();
            Assert.True(suppliers.Add(new WL_SUPPLIERLIST { SUPPLIER = "甲厂", PRODUCTID = p1, AMOUNT = 2 }, c));
            Assert.True(suppliers.Add(new WL_SUPPLIERLIST { SUPPLIER = "甲厂", PRODUCTID = p2, AMOUNT = 3 }, c));
            Assert.True(suppliers.Add(new WL_SUPPLIERLIST { SUPPLIER = "乙厂", PRODUCTID = p1, AMOUNT = 4 }, c));
            // Three rows with two suppliers: distinct gives 甲厂 and 乙厂.
            Assert.Equal("甲厂,乙厂", Db.Col(suppliers.GetListSupplier("", c), "SUPPLIER"));
            // Newest first, rows 3 and 2 carry AMOUNT 4 and 3.
            Assert.Equal("4,3", Db.Col(suppliers.GetListPaging("", "1", "2", c), "AMOUNT"));
            var show = suppliers.GetListShowPaging("SUPPLIER='甲厂'", "1", "10", c);
            // The joined list for 甲厂 also runs newest first: p2 (香蕉, P2), then p1 (苹果, P1).
            Assert.Equal("香蕉,苹果", Db.Col(show, "PRODUCTNAME"));
            Assert.Equal("P2,P1", Db.Col(show, "CODE"));
            // The count overload gives 2 rows for 甲厂.
            Assert.Equal("2", Db.Col(suppliers.GetListShowPaging("SUPPLIER='甲厂'", c), "NUM"));
            // Update gets a newly built model with ID 3 rather than a loaded one, and replaces 乙厂
            // with 丙厂 in row 3.
            Assert.True(suppliers.Update(new WL_SUPPLIERLIST { ID = 3, SUPPLIER = "丙厂", PRODUCTID = p2, AMOUNT = 5 }, c));
            Assert.True(suppliers.Delete(1, c));
            // With row 1 gone, rows 2 (甲厂) and 3 (丙厂) remain.
            Assert.Equal("甲厂,丙厂", Db.Col(suppliers.GetList("", c), "SUPPLIER"));
        }

        [Fact]
        public void InboundParcels()
        {
            string c = Db.Company();
            var (p1, p2, s) = Db.Goods(c);
            var parcels = new WL_CreateTable_Manager();
            // AddInPack returns the new parcel ID.
            int a = parcels.AddInPack(new WL_CreateTable { LABELINFO = "L1", TYPE = "整箱", PRODUCTID = p1, AMOUNT = 6 }, c);
            int b = parcels.AddInPack(new WL_CreateTable { LABELINFO = "L2", TYPE = "散装", PRODUCTID = p2, AMOUNT = 4 }, c);
            WL_CreateTable model = parcels.GetModel(b, c);
            Assert.Equal("L2", model.LABELINFO);
            model.AMOUNT = 9;
            Assert.True(parcels.UpdateInPack(model, c));
            // b's AMOUNT changed from 4 to 9, and a keeps 6.
            Assert.Equal("6,9", Db.Col(parcels.GetList("", c), "AMOUNT"));
            Assert.Equal("2", Db.Col(parcels.GetListCount("", c), "NUM"));
            // GetListInPack takes the company first and the condition second, the reverse of
            // GetList.
            Assert.Equal("苹果,香蕉", Db.Col(parcels.GetListInPack(c, ""), "PRODUCTNAME"));
            // Label L1 exists only with type 整箱, so deleting L1 with 散装 matches nothing and
            // returns false.
            Assert.False(parcels.DeleteInPack_LabelInfo(c, "L1", "散装"));
            Assert.True(parcels.DeleteInPack_LabelInfo(c, "L1", "整箱"));
            Assert.True(parcels.DeleteInPack(c, b));
            // Both parcels are gone, so the count is 0.
            Assert.Equal("0", Db.Col(parcels.GetListCount("", c), "NUM"));
        }

        [Fact]
        public void InboundStock()
        {
            string c = Db.Company();
            var (p1, p2, s) = Db.Goods(c);
            var stock = new WL_ONSTOCK_Manager();
            int a = stock.Add(new WL_ONSTOCK { LABELINFO = "L1", TYPE = "入库", PRODUCTID = p1, STORAGEID = s, AMOUNT = 30 }, c);
            stock.Add(new WL_ONSTOCK { LABELINFO = "L2", TYPE = "入库", PRODUCTID = p2, STORAGEID = s, AMOUNT = 20 }, c);
            // A third row reuses label L1 and p1, but with type 调拨.
            stock.Add(new WL_ONSTOCK { LABELINFO = "L1", TYPE = "调拨", PRODUCTID = p1, STORAGEID = s, AMOUNT = 5 }, c);
            Assert.Equal("苹果,香蕉,苹果", Db.Col(stock.GetList("", c), "PRODUCTNAME"));
            // This GetListPaging takes int bounds; newest first, rows 3 and 2 give AMOUNT 5 and
            // 20.
            Assert.Equal("5,20", Db.Col(stock.GetListPaging("", 1, 2, c), "AMOUNT"));
            Assert.Equal("3", Db.Col(stock.GetListPagingCount("", c), "NUM"));
            var count = stock.GetCount("", c);
            Assert.Equal("3", Db.Col(count, "NUM"));
            // GetCount returns both the row count, 3, and the total, 30+20+5=55.
            Assert.Equal("55", Db.Col(count, "AMOUNT"));
            var sum = stock.GetSumPaging("", 1, 10, c);
            Assert.Equal("苹果,香蕉", Db.Col(sum, "PRODUCTNAME"));
            Assert.Equal("一号库,一号库", Db.Col(sum, "STORAGENAME"));
            // Summed per product and warehouse: p1 gives 30+5=35 and p2 gives 20, so two rows.
            Assert.Equal("35,20", Db.Col(sum, "AMOUNT"));
            Assert.Equal("2", Db.Col(stock.GetSumPagingCount("", c), "NUM"));
            // DeleteList by label L1 and type 调拨 removes only row 3, and Delete(a) then removes
            // row 1.
            Assert.True(stock.DeleteList("L1", c, "调拨"));
            Assert.True(stock.Delete(a, c));
            // Only L2 remains.
            Assert.Equal("L2", Db.Col(stock.GetList("", c), "LABELINFO"));
        }

        [Fact]
        public void Orders()
        {
            string c = Db.Company();
            var (p1, p2, s) = Db.Goods(c);
            var orders = new WL_ORDER_Manager();
            int a = orders.Add(new WL_ORDER { LABELINFO = "L1", CUSTOMER = "张三", PRODUCTID = p1, AMOUNT = 10 }, c);
            int b = orders.Add(new WL_ORDER { LABELINFO = "L1", CUSTOMER = "李四", PRODUCTID = p2, AMOUNT = 4 }, c);
            var shipments = new WL_OUTSTOCK_Manager();
            // Two outbound rows of 6 and 3 are booked against order a.
            shipments.AddOUTSTOCK(new WL_OUTSTOCK { ORDERID = a, TYPE = "出库", PRODUCTID = p1, STORAGEID = s, AMOUNT = 6 }, c);
            shipments.AddOUTSTOCK(new WL_OUTSTOCK { ORDERID = a, TYPE = "出库", PRODUCTID = p1, STORAGEID = s, AMOUNT = 3 }, c);
            // OUTAMOUNT sums outbound amounts per order: 6+3=9 for a, and 0 for b, which has none.
            Assert.Equal("9,0", Db.Col(orders.GetOrderAndOutStock("", c), "OUTAMOUNT"));
            // Both orders share label L1.
            Assert.Equal("L1,L1", Db.Col(orders.GetListType("", c), "LABELINFO"));
            // Newest first: the page from 1 to 1 is order b, customer 李四.
            Assert.Equal("李四", Db.Col(orders.GetListPaging("", "1", "1", c), "CUSTOMER"));
            var show = orders.GetListShow("", c);
            Assert.Equal("2", Db.Col(show, "NUM"));
            // GetListShow reports 2 orders and a total amount of 10+4=14.
            Assert.Equal("14", Db.Col(show, "AMOUNT"));
            WL_ORDER model = orders.GetModel(b, c);
            model.CUSTOMER = "王五";
            Assert.True(orders.Update(model, c));
            Assert.True(orders.Delete(a, c));
            // With a deleted, only b remains, now with customer 王五.
            Assert.Equal("王五", Db.Col(orders.GetAllList(c), "CUSTOMER"));
        }
        [Fact]
        public void Outbound()
        {
            string c = Db.Company();
            var (p1, p2, s) = Db.Goods(c);
            int order = new WL_ORDER_Manager().Add(new WL_ORDER { LABELINFO = "L1", CUSTOMER = "张三", PRODUCTID = p1, AMOUNT = 10 }, c);
            var outbound = new WL_OUTSTOCK_Manager();
            // Batch B1 gets two rows (8 of p1, 5 of p2), B2 one 退货 row of 2, and B3 one 串货 row of
            // 3 without an order.
            outbound.AddOUTSTOCK(new WL_OUTSTOCK { ORDERID = order, LABELINFO = "L1", TYPE = "出库", BATCH = "B1", PRODUCTID = p1, STORAGEID = s, AMOUNT = 8 }, c);
            outbound.AddOUTSTOCK(new WL_OUTSTOCK { ORDERID = order, LABELINFO = "L1", TYPE = "出库", BATCH = "B1", PRODUCTID = p2, STORAGEID = s, AMOUNT = 5 }, c);
            int back = outbound.AddOUTSTOCK(new WL_OUTSTOCK { ORDERID = order, LABELINFO = "L1", TYPE = "退货", BATCH = "B2", PRODUCTID = p1, STORAGEID = s, AMOUNT = 2 }, c);
            outbound.AddOUTSTOCK(new WL_OUTSTOCK { LABELINFO = "L2", TYPE = "串货", BATCH = "B3", PRODUCTID = p2, STORAGEID = s, AMOUNT = 3 }, c);
            // Four rows are stored, but the expected list has three, one per batch.
            Assert.Equal("B1,B2,B3", Db.Col(outbound.GetList("", c), "BATCH"));
            var batches = outbound.GetListInfo("", c);
            // Per batch: B1 has 2 rows totalling 8+5=13, B2 one row of 2, and B3 one row of 3.
            Assert.Equal("2,1,1", Db.Col(batches, "NUM"));
            Assert.Equal("13,2,3", Db.Col(batches, "AMOUNT"));
            Assert.Equal("P1,P2", Db.Col(outbound.GetListCounts("", c), "CODE"));
            // The expected 8 and 5 are the two 出库 rows of batch B1.
            Assert.Equal("8,5", Db.Col(outbound.GetListInfos("", c), "AMOUNT"));
            // All four rows, each with its product name.
            Assert.Equal("苹果,香蕉,苹果,香蕉", Db.Col(outbound.GetListInfoShow("", c), "PRODUCTNAME"));
            // CUSTOMER comes from the linked order; the 串货 row has no ORDERID, so its customer is
            // empty, which leaves a trailing comma.
            Assert.Equal("张三,张三,张三,", Db.Col(outbound.chukumingxi("", c), "CUSTOMER"));
            // Per product only 出库 amounts are summed: p1 gives 8 and p2 gives 5, without the 退货 2
            // or the 串货 3.
            Assert.Equal("8,5", Db.Col(outbound.GetSumPaging("", 1, 10, c), "AMOUNT"));
            Assert.Equal("2", Db.Col(outbound.GetSumPagingCount("", c), "NUM"));
            // Newest first among four rows, the page from 2 to 2 is row 3, the 退货 row.
            Assert.Equal("退货", Db.Col(outbound.GetListPaging("", 2, 2, c), "TYPE"));
            Assert.Equal("4", Db.Col(outbound.GetListPagingCount("", c), "NUM"));
            // AddSql runs raw SQL; it must return 1, since one row has batch B3.
            Assert.Equal(1, outbound.AddSql("update WL_OUTSTOCK_" + c + " set BATCH='B4' where BATCH='B3'"));
            // DeleteOutStock belongs to the inbound parcel manager, but it is called here with the
            // ID of the 退货 outbound row.
            Assert.True(new WL_CreateTable_Manager().DeleteOutStock(c, back));
            Assert.True(outbound.Delete(1, c));
            // Rows 1 (8) and 3 (2) are gone, which leaves the p2 rows of 5 and 3.
            Assert.Equal("5,3", Db.Col(outbound.GetListInfoShow("", c), "AMOUNT"));
        }

        [Fact]
        public void ShippingParcels()
        {
            string c = Db.Company();
            var (p1, p2, s) = Db.Goods(c);
            // An inbound row of 30 for p1 under label L1 feeds the ONAMOUNT check.
            new WL_ONSTOCK_Manager().Add(new WL_ONSTOCK { LABELINFO = "L1", TYPE = "入库", PRODUCTID = p1, STORAGEID = s, AMOUNT = 30 }, c);
            var packs = new WL_PACK_Manager();
            Assert.True(packs.Add(new WL_PACK { PACKID = "K1", LABELINFO = "L1", PRODUCTID = p1, AMOUNT = 3 }, c));
            Assert.True(packs.Add(new WL_PACK { PACKID = "K1", LABELINFO = "L2", PRODUCTID = p2, AMOUNT = 4 }, c));
            Assert.True(packs.Add(new WL_PACK { PACKID = "K2", LABELINFO = "L1", PRODUCTID = p1, AMOUNT = 5 }, c));
            Assert.Equal("30,0,30", Db.Col(packs.GetPackAndOnStock("", c), "ONAMOUNT"));
            var list = packs.GetListFaHuoDan("", c);
            Assert.Equal("K1,K2", Db.Col(list, "PACKID"));
            Assert.Equal("2,1", Db.Col(list, "NUM"));
            // K1 groups two lines, 3+4=7; K2 has one line of 5.
            Assert.Equal("7,5", Db.Col(list, "AMOUNT"));
            // Three lines but two distinct labels.
            Assert.Equal("L1,L2", Db.Col(packs.GetListType("", c), "LABELINFO"));
            // Newest first, the page from 2 to 3 holds rows 2 and 1, with amounts 4 and 3.
            Assert.Equal("4,3", Db.Col(packs.GetListPaging("", "2", "3", c), "AMOUNT"));
            Assert.Equal("3", Db.Col(packs.GetListPagingCount("", c), "NUM"));
            WL_PACK model = packs.GetModel(3, c);
            model.AMOUNT = 6;
            Assert.True(packs.Update(model, c));
            Assert.True(packs.DeletePackid("K1", c));
            Assert.Equal("6", Db.Col(packs.GetAllList(c), "AMOUNT"));
            Assert.True(packs.Delete(3, c));
        }

        [Fact]
        public void SystemLog()
        {
            string c = Db.Company();
            var log = new WL_SYSTEMLOG_Manager();
            Assert.True(log.Add(new WL_SYSTEMLOG { USERNAME = "张三", CONTENT = "登录" }, c));
            Assert.True(log.Add(new WL_SYSTEMLOG { USERNAME = "李四", CONTENT = "入库" }, c));
            Assert.True(log.Add(new WL_SYSTEMLOG { USERNAME = "张三", CONTENT = "出库" }, c));
            var users = log.GetListPaging("", "1", "10", c, "USERNAME");
            // Grouped by USERNAME: 张三 has 2 rows and 李四 has 1.
            Assert.Equal("张三,李四", Db.Col(users, "USERNAME"));
            Assert.Equal("2,1", Db.Col(users, "NUM"));
            // CONTENT is both the grouping column and the page order, and each of the three
            // entries forms its own group; the page from 2 to 2 is 出库.
            Assert.Equal("出库", Db.Col(log.GetListPaging("", "2", "2", c, "CONTENT"), "CONTENT"));
            // The count is of groups: without 入库, the groups 登录 and 出库 remain, so 2.
            Assert.Equal("2", Db.Col(log.GetListPagingCount("CONTENT<>'入库'", c, "CONTENT"), "NUM"));
        }

        [Fact]
        public void CachedLookups()
        {
            string c = Db.Company();
            var companies = new WL_COMPANY_Manager();
            // The manager takes company IDs as decimal, so the string ID is parsed.
            WL_COMPANY company = companies.GetModelByCache(decimal.Parse(c));
            companies.Update(new WL_COMPANY { ID = company.ID, NAME = "改名", CITYID = 1101 });
            // After the update, the cached call returns the very same object, so the cache does
            // not reload the row.
            Assert.Same(company, companies.GetModelByCache(decimal.Parse(c)));
            // GetModel reads the table again and sees the new name.
            Assert.Equal("改名", companies.GetModel(decimal.Parse(c)).NAME);
            var products = new WL_PRODUCT_Manager();
            int p = products.Add(new WL_PRODUCT { CODE = "P1", NAME = "苹果" }, c);
            Assert.Equal("苹果", products.GetModelByCache(p, c).NAME);
            products.Update(new WL_PRODUCT { ID = p, CODE = "P1", NAME = "梨" }, c);
            // The product cache still gives 苹果 after the update to 梨, because the first cached
            // lookup stored the object.
            Assert.Equal("苹果", products.GetModelByCache(p, c).NAME);
        }
    }
}
