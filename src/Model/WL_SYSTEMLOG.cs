/*
 * Log entry holding a user name and content text.
 */
using System;

namespace WL.Model
{
    /// <summary>
    /// 系统日志
    /// </summary>
    [Serializable]
    public class WL_SYSTEMLOG
    {
        public int ID { get; set; }
        public string USERNAME { get; set; }
        public string CONTENT { get; set; }
        /// <summary>
        /// Defaults to the object's construction time.
        /// </summary>
        public DateTime CREATETIME { get; set; } = DateTime.Now;
    }
}
