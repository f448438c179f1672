/*
 * Binds a JSON object with string keys and integer values.
 */
using System.Collections.Generic;

namespace BridaLio.Models
{
    public class ResOrderStat : Dictionary<string, int>
    {
    }
}
