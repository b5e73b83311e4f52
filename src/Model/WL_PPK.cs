/*
 * Row of the shared WL_PPK table: an ID and a NAME.
 */
using System;

namespace WL.Model
{
    /// <summary>
    /// PPK
    /// </summary>
    [Serializable]
    public class WL_PPK
    {
        public int ID { get; set; }
        public string NAME { get; set; }
    }
}
