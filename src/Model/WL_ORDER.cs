/*
 * Order row with a label, customer, product and amount.
 */
using System;

namespace WL.Model
{
    /// <summary>
    /// 订单
    /// </summary>
    [Serializable]
    public class WL_ORDER
    {
        public int ID { get; set; }
        public string LABELINFO { get; set; }
        public string CUSTOMER { get; set; }
        public int PRODUCTID { get; set; }
        public int AMOUNT { get; set; }
        /// <summary>
        /// Defaults to the object's construction time.
        /// </summary>
        public DateTime CREATETIME { get; set; } = DateTime.Now;
    }
}
