/*
 * Page wrapper holding Total, Current_num and Lists of T, bound case-insensitively.
 */
using System.Collections.Generic;

namespace BridaLio.Models
{
    public class ResList<T>
    {
        public int Total { get; set; }
        public int Current_num { get; set; }
        public List<T> Lists { get; set; }
    }
}
