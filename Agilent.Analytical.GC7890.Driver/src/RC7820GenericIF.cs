/*
 * Uses RCGenericIF unchanged except that it reports the column-comp item as unsupported.
 */
using System;
using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890.Driver
{
    public class RC7820GenericIF : RCGenericIF
    {
        protected override bool isColumnCompItemSupported()
        {
            // Returns false unconditionally.
            return false;
        }
    }
}
