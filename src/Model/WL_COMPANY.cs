/*
 * Company row; the tests turn its new ID into text and use it as the suffix of the company's table
 * names.
 */
using System;

namespace WL.Model
{
    /// <summary>
    /// 公司
    /// </summary>
    [Serializable]
    public class WL_COMPANY
    {
        public decimal ID { get; set; }
        public string NAME { get; set; }
        public decimal CITYID { get; set; }
        public string ADDRESS { get; set; }
    }
}
