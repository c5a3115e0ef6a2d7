/*
 * Formats DateTime arguments as local time in a fixed month/day/year, 24-hour pattern whenever
 * String.Format uses this provider; other arguments fall back to their own ToString.
 */
using System;

namespace Agilent.Analytical.JaldeZa
{
   public class LocalTimeFormatter : IFormatProvider, ICustomFormatter
   {
      public object GetFormat(Type formatType)
      {
         // Returning itself only for ICustomFormatter makes String.Format route each argument
         // through Format.
         if (formatType != typeof(ICustomFormatter))
         {
            return null;
         }

         return this;
      }

      public string Format(string format, object arg, IFormatProvider formatProvider)
      {
         // The format string is ignored.
         if (arg.GetType() == typeof(DateTime))
         {
            DateTime date = (DateTime)arg;
            return date.ToLocalTime().ToString("MM/dd/yy H:mm:ss");
         }

         return arg.ToString();
      }
   }
}
