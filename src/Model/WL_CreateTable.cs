/*
 * Inbound parcel row with a label, type, product and amount.
 */
using System;

namespace WL.Model
{
    /// <summary>
    /// 入库包裹
    /// </summary>
    [Serializable]
    public class WL_CreateTable
    {
        public int ID { get; set; }
        public string LABELINFO { get; set; }
        public string TYPE { get; set; }
        public int PRODUCTID { get; set; }
        public int AMOUNT { get; set; }
        /// <summary>
        /// Defaults to the moment the object is constructed.
        /// </summary>
        public DateTime CREATETIME { get; set; } = DateTime.Now;
    }
}
