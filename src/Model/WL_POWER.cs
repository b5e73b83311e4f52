/*
 * Permission row; POWERTYPEID holds the ID of a WL_POWERTYPE row.
 */
using System;

namespace WL.Model
{
    /// <summary>
    /// 权限
    /// </summary>
    [Serializable]
    public class WL_POWER
    {
        public int ID { get; set; }
        public string NAME { get; set; }
        public int POWERTYPEID { get; set; }
    }
}
