/*
 * Line linking a supplier name to a product ID, with an amount.
 */
using System;

namespace WL.Model
{
    /// <summary>
    /// 供应商
    /// </summary>
    [Serializable]
    public class WL_SUPPLIERLIST
    {
        public int ID { get; set; }
        public string SUPPLIER { get; set; }
        public int PRODUCTID { get; set; }
        public int AMOUNT { get; set; }
    }
}
