/*
 * Rebuilds the database from the WL.sql script on each run, adds one company and uses the value
 * returned by its Add as the suffix c for that company's tables. With c in hand it runs the setup
 * calls, then seeds one storage, two products with limits, two inbound rows, one order, an
 * outbound row and a return row against that order, and a log entry. Finally it prints four result
 * sets. The order matters: c must exist before any per-company call, and the setup calls on c come
 * before the first per-company Add.
 */
using System;
using System.Data;
using System.IO;
using WL.BLL;
using WL.DAL;
using WL.Model;

// 每次运行都从由 WL.sql 新建的 WL.db 开始
File.Delete("WL.db");
// File.Delete does nothing when WL.db is absent, so a first run also works. The script is located
// through AppContext.BaseDirectory, so it is found whatever the working directory is.
DbHelperSQLite.ExecuteSql(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "WL.sql")));

// 公司及其表
string c = new WL_COMPANY_Manager().Add(new WL_COMPANY { NAME = "东方物流", CITYID = 1101, ADDRESS = "北京" }).ToString();
var storages = new WL_STORAGE_Manager();
var products = new WL_PRODUCT_Manager();
var orders = new WL_ORDER_Manager();
var outbound = new WL_OUTSTOCK_Manager();
storages.CreateName(c);
products.CreateName(c);
new WL_PACK_Manager().CreateName(c);
new WL_POWERINFO_Manager().CreateName(c);
new WL_SYSTEMLOG_Manager().CreateName(c);
new WL_SUPPLIERLIST_Manager().CreateTable(c);
orders.JoinStock(c);
new WL_CreateTable_Manager().JoinStock(c);

// 仓库、两个产品的上下限、入库、订单、出库与退货、日志
int s = storages.Add(new WL_STORAGE { NAME = "一号库", ADDRESS = "东区" }, c);
int apple = products.Add(new WL_PRODUCT { CODE = "P1", NAME = "苹果" }, c);
int pear = products.Add(new WL_PRODUCT { CODE = "P2", NAME = "梨" }, c);
var limits = new WL_STORAGEINFO_Manager();
limits.Add(new WL_STORAGEINFO { STORAGEID = s, PRODUCTID = apple, UPPERLIMIT = 100, LOWERLIMIT = 10 }, c);
limits.Add(new WL_STORAGEINFO { STORAGEID = s, PRODUCTID = pear, UPPERLIMIT = 50, LOWERLIMIT = 5 }, c);
var inbound = new WL_ONSTOCK_Manager();
inbound.Add(new WL_ONSTOCK { LABELINFO = "L1", TYPE = "入库", PRODUCTID = apple, STORAGEID = s, AMOUNT = 60 }, c);
inbound.Add(new WL_ONSTOCK { LABELINFO = "L2", TYPE = "入库", PRODUCTID = pear, STORAGEID = s, AMOUNT = 20 }, c);
int order = orders.Add(new WL_ORDER { LABELINFO = "L1", CUSTOMER = "张三", PRODUCTID = apple, AMOUNT = 25 }, c);
outbound.AddOUTSTOCK(new WL_OUTSTOCK { ORDERID = order, LABELINFO = "L1", TYPE = "出库", BATCH = "B1", PRODUCTID = apple, STORAGEID = s, AMOUNT = 25 }, c);
outbound.AddOUTSTOCK(new WL_OUTSTOCK { ORDERID = order, LABELINFO = "L1", TYPE = "退货", BATCH = "B1", PRODUCTID = apple, STORAGEID = s, AMOUNT = 4 }, c);
new WL_SYSTEMLOG_Manager().Add(new WL_SYSTEMLOG { USERNAME = "张三", CONTENT = "订单出库" }, c);

// Passing "" as the filter adds no where clause in the shown services. Reading a column the result
// lacks makes the DataRow indexer throw.
foreach (DataRow row in storages.GetListOnCount("", c).Tables[0].Rows)
{
    Console.WriteLine($"入库 {row["STORAGENAME"]} {row["PRODUCTNAME"]}: {row["AMOUNT"]} (下限 {row["LOWERLIMIT"]}, 上限 {row["UPPERLIMIT"]})");
}
foreach (DataRow row in storages.GetListOutCount("", c).Tables[0].Rows)
{
    Console.WriteLine($"出库 {row["STORAGENAME"]} {row["PRODUCTNAME"]}: {row["AMOUNT"]} (下限 {row["LOWERLIMIT"]}, 上限 {row["UPPERLIMIT"]})");
}
foreach (DataRow row in orders.GetOrderAndOutStock("", c).Tables[0].Rows)
{
    Console.WriteLine($"订单 {row["ID"]} {row["CUSTOMER"]}: 订购 {row["AMOUNT"]}, 已出库 {row["OUTAMOUNT"]}");
}
foreach (DataRow row in outbound.tuihuoGet("", c).Tables[0].Rows)
{
    Console.WriteLine($"退货 {row["BATCH"]} {row["PRODUCTNAME"]}: {row["AMOUNT"]}");
}
