/*
 * Stock limit row for one product in one warehouse, giving the upper and lower bounds on its
 * quantity.
 */
using System;

namespace WL.Model
{
    /// <summary>
    /// 仓库上下限
    /// </summary>
    [Serializable]
    public class WL_STORAGEINFO
    {
        public int ID { get; set; }
        public int STORAGEID { get; set; }
        public int PRODUCTID { get; set; }
        public int UPPERLIMIT { get; set; }
        public int LOWERLIMIT { get; set; }
    }
}
