/*
 * Formats a double given in meters as micrometers; for example, 0.00025 becomes 250 with the
 * default G5 format, and other argument types fall back to ToString. GetFormat returns itself only
 * when asked for an ICustomFormatter, which is how string.Format reaches Format.
 */
#region using
using System;
using Agilent.Analytical.UIShared;
#endregion

namespace Agilent.Analytical.JaldeZa
{
    public class MeterToMicronFormatter : IFormatProvider, ICustomFormatter
    {
        public object GetFormat(Type formatType)
        {
            if (formatType != typeof(ICustomFormatter))
                return null;
            return this;
        }

        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            if (arg.GetType() == typeof(double))
            {
                double val = 1.0e6 * (double)arg;
                return val.ToString(format ?? "G5");
            }
            else
                return arg.ToString();
        }
    }
}
