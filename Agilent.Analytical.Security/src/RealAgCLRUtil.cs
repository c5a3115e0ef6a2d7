/*
 * Loads, on first use, the helper assembly that matches the process's pointer size, and caches it
 * in a static field for the license key wrapper's reflection calls.
 */
namespace Agilent.Analytical.Security
{
    using System;
    using System.Reflection;
    using System.Xml.Serialization;

    // AgCLRUtil
    internal class RealAgCLRUtil
    {
        private static Assembly _real;

        internal static Assembly RealUtil
        {
            get
            {
                if (_real == null)
                {
                    // IntPtr.Size is 4 in a 32-bit process and 8 in a 64-bit one, which selects
                    // between the two assembly names.
                    if (IntPtr.Size == 4)
                    {
                        _real = Assembly.Load("AgCLRUtil, Version=1.0.3.0, Culture=neutral, PublicKeyToken=cf62cf7f99a64d85");
                    }
                    if (IntPtr.Size == 8)
                    {
                        _real = Assembly.Load("AgCLRUtil64, Version=1.0.3.0, Culture=neutral, PublicKeyToken=cf62cf7f99a64d85");
                    }
                }
                return _real;
            }
        }
    }
}
