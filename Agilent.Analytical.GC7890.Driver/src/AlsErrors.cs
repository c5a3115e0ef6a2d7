using System.Text;
using Agilent.Analytical.GC7890;
using u18N = Agilent.Analytical.GC7890.u18N;
using System.Windows.Forms;

namespace Agilent.Analytical.GC7890.Driver
{
    /// <summary>
    /// A static class for handling errors within the instrument driver
    /// </summary>
    public static class AlsErrors
    {
        
        /// <summary>
        /// Maps integer error value to a localized string. If localization not found, returns
        /// the string AlsError_Unknown.  
        /// </summary>
        /// <param name="errCode"></param>
        /// <returns></returns>
        /// <remarks>This procedure will return "AlsError_Unknown" if the tag can't
        /// be found in the resources</remarks>
        public static string LocalizedErrorNumber(AlsError errCode)
        {
            // The enum value is cast to its underlying int, so any AlsError member, named or not,
            // takes the same path as a raw number.
            return LocalizedErrorNumber((int) errCode);
        }

        /// <summary>
        /// Maps integer error value to a localized string. If localization not found, returns
        /// the string AlsError_Unknown.  
        /// </summary>
        /// <param name="errNumber"></param>
        /// <returns></returns>
        /// <remarks>This procedure will return "AlsError_Unknown" if the tag can't
        /// be found in the resources</remarks>
        public static string LocalizedErrorNumber(int errNumber)
        {
            // The number always precedes the message, so an unknown code still shows which number
            // it was, e.g. 999 becomes "999: " followed by AlsError_Unknown.
            return errNumber.ToString() + @": " + LocalizedError(errNumber);
        }

        /// <summary>
        /// Maps integer error value to a localized string. If localization not found, returns
        /// the string AlsError_Unknown.  
        /// </summary>
        /// <param name="errCode"></param>
        /// <returns></returns>
        /// <remarks>This procedure will return "AlsError_Unknown" if the tag can't
        /// be found in the resources</remarks>
        public static string LocalizedError(AlsError errCode)
        {
            return LocalizedError((int) errCode);
        }

        /// <summary>
        /// Maps integer error value to a localized string. If localization not found, returns
        /// the string AlsError_Unknown.  
        /// </summary>
        /// <param name="errNumber"></param>
        /// <returns></returns>
        /// <remarks>This procedure will return "AlsError_Unknown" if the tag can't
        /// be found in the resources</remarks>
        public static string LocalizedError(int errNumber)
        {
            // Groups of related error numbers share a single message
            switch (errNumber)
            {
                // Codes listed here never reach the resource lookup below; adding a case for a
                // number that already has its own AlsError<number> resource hides that resource.
                case 132:
                    return u18N.AlsError_Barcode;
                case 133:
                case 134:
                case 135:
                case 136:
                case 137:
                    return u18N.AlsError_Command;
                case 138:
                case 139:
                case 140:
                case 141:
                case 142:
                case 143:
                    return u18N.AlsError_Setpoint;
                case 152:
                case 153:
                    return u18N.AlsError_SerialPort;
                case 180:
                case 181:
                case 182:
                case 183:
                case 184:
                case 185:
                case 186:
                case 187:
                case 188:
                case 189:
                case 190:
                case 191:
                case 192:
                case 193:
                case 194:
                case 195:
                case 196:
                case 197:
                case 198:
                case 199:
                    return u18N.AlsError_BCR;
                case 200:
                case 201:
                case 202:
                case 203:
                case 204:
                case 205:
                case 206:
                    // The resource name does not match the codes it serves: 200 through 206 all
                    // show AlsError111, and no lookup of "AlsError200" happens.
                    return u18N.AlsError111;
                case 220:
                case 221:
                case 222:
                case 223:
                case 224:
                case 225:
                case 226:
                case 227:
                    return u18N.AlsError112;
                case 240:
                case 241:
                case 242:
                case 243:
                case 244:
                case 245:
                case 246:
                case 247:
                    return u18N.AlsError113;
                case 280:
                    return u18N.AlsError280;
                case 281:
                    return u18N.AlsError281;
                case 282:
                    return u18N.AlsError282;
                case 283:
                    return u18N.AlsError283;
                // Each message here covers codes spread across several hundreds, e.g. 310, 314,
                // 330, 360 and 370 all give AlsError310.
                case 310:
                case 314:
                case 330:
                case 360:
                case 370:
                    return u18N.AlsError310;
                case 311:
                case 315:
                case 331:
                case 361:
                case 371:
                    return u18N.AlsError311;
                case 312:
                case 316:
                case 332:
                case 362:
                case 372:
                    return u18N.AlsError312;
                case 313:
                case 317:
                case 333:
                case 334:
                case 335:
                case 363:
                    return u18N.AlsError313;
                case 346:
                case 355:
                    return u18N.AlsError346;
                case 347:
                case 356:
                    return u18N.AlsError347;
                case 900:
                case 901:
                case 902:
                case 903:
                case 904:
                case 905:
                case 906:
                    return u18N.AlsError121;
                case 920:
                case 921:
                case 922:
                case 923:
                case 924:
                case 925:
                case 926:
                case 927:
                    return u18N.AlsError122;
                case 940:
                case 941:
                case 942:
                case 943:
                case 944:
                case 945:
                case 946:
                case 947:
                    return u18N.AlsError123;
                case 980:
                    return u18N.AlsError980;
                case 981:
                    return u18N.AlsError981;
                case 982:
                    return u18N.AlsError982;
                case 983:
                    return u18N.AlsError983;
            }

            // Codes without a case fall through to a lookup by the name "AlsError" plus the
            // number, e.g. 157 looks up "AlsError157" in the current UI culture.
            string returnValue;
            string value = u18N.ResourceManager.GetString("AlsError" + errNumber);
            // A missing resource returns null and an empty one counts as missing, so either gives
            // AlsError_Unknown rather than an empty message.
            returnValue = string.IsNullOrEmpty(value) ? u18N.AlsError_Unknown : value;
            return returnValue;
        }
    }
}
