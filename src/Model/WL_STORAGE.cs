/*
 * Warehouse row holding a name and an address, stored per company.
 */
using System;

namespace WL.Model
{
    /// <summary>
    /// 仓库
    /// </summary>
    [Serializable]
    public class WL_STORAGE
    {
        public int ID { get; set; }
        public string NAME { get; set; }
        public string ADDRESS { get; set; }
    }
}
