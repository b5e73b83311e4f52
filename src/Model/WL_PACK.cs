/*
 * Shipping parcel line; rows that share a PACKID form one parcel, and each row names a label,
 * product and amount.
 */
using System;

namespace WL.Model
{
    /// <summary>
    /// 发货包裹
    /// </summary>
    [Serializable]
    public class WL_PACK
    {
        public int ID { get; set; }
        public string PACKID { get; set; }
        public string LABELINFO { get; set; }
        public int PRODUCTID { get; set; }
        public int AMOUNT { get; set; }
    }
}
