/*
 * Permission category, with an ID and a NAME.
 */
using System;

namespace WL.Model
{
    /// <summary>
    /// 权限类别
    /// </summary>
    [Serializable]
    public class WL_POWERTYPE
    {
        public int ID { get; set; }
        public string NAME { get; set; }
    }
}
