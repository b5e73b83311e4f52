/*
 * Outbound stock row; ORDERID links it to an order, BATCH groups rows, and the row names a
 * product, warehouse and amount.
 */
using System;

namespace WL.Model
{
    /// <summary>
    /// 出库
    /// </summary>
    [Serializable]
    public class WL_OUTSTOCK
    {
        public int ID { get; set; }
        public int ORDERID { get; set; }
        public string LABELINFO { get; set; }
        public string TYPE { get; set; }
        public string BATCH { get; set; }
        public int PRODUCTID { get; set; }
        public int STORAGEID { get; set; }
        public int AMOUNT { get; set; }
        /// <summary>
        /// Defaults to the object's construction time.
        /// </summary>
        public DateTime CREATETIME { get; set; } = DateTime.Now;
    }
}
