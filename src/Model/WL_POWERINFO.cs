/*
 * Per-company permission entry with a name and a permission ID.
 */
using System;

namespace WL.Model
{
    /// <summary>
    /// 权限信息
    /// </summary>
    [Serializable]
    public class WL_POWERINFO
    {
        public int ID { get; set; }
        public string NAME { get; set; }
        public int POWERID { get; set; }
    }
}
