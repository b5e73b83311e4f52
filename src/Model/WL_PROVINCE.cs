/*
 * Province row with a decimal ID and a name.
 */
using System;

namespace WL.Model
{
    /// <summary>
    /// 省份
    /// </summary>
    [Serializable]
    public class WL_PROVINCE
    {
        public decimal ID { get; set; }
        public string NAME { get; set; }
    }
}
