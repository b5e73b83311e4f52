/*
 * City row with a decimal ID and the decimal ID of its province.
 */
using System;

namespace WL.Model
{
    /// <summary>
    /// 城市
    /// </summary>
    [Serializable]
    public class WL_CITY
    {
        public decimal ID { get; set; }
        public string NAME { get; set; }
        public decimal PROVINCEID { get; set; }
    }
}
