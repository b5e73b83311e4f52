/*
 * Product row holding a code and a name, stored per company.
 */
using System;

namespace WL.Model
{
    /// <summary>
    /// 产品
    /// </summary>
    [Serializable]
    public class WL_PRODUCT
    {
        public int ID { get; set; }
        public string CODE { get; set; }
        public string NAME { get; set; }
    }
}
