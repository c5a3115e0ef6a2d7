/*
 * Scales a double by a power of ten before formatting when the format starts with S. For example,
 * "S6:F2" on 0.00025 gives 250.00, and "S3" on 1.5 gives 1500 with the default G5. Non-double
 * arguments or an empty format use ToString, and other formats pass straight to double.ToString.
 */
#region using...
using System;
using Agilent.Analytical.UIShared;
#endregion

namespace Agilent.Analytical.JaldeZa
{
    public class ScalingFormatter : IFormatProvider, ICustomFormatter
    {
        public object GetFormat(Type formatType)
        {
            if (formatType != typeof(ICustomFormatter))
                return null;
            return this;
        }

        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            if (arg.GetType() != typeof(double) || string.IsNullOrEmpty(format))
                return arg.ToString();
            var val = (double)arg;
            if (format[0] == 'S')
            {
                var parts = format.Substring(1).Split(new char[] { ':' });
                // If no colons, Specify Power of 10 for scaling!
                if (parts.Length >= 0)
                {
                    var spec = parts.Length > 1 ? parts[1] : "G5";
                    double digits;
                    // An exponent that does not parse, such as in "Sx", leaves the value unscaled
                    // but still applies the spec.
                    if (double.TryParse(parts[0], out digits))
                        val *= Math.Pow(10.0,digits);
                    return val.ToString(spec);
                }
            }
            return val.ToString(format);
        }
    }
}
