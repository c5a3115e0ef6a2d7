/*
 * Turns a packed 32-bit status word into localized error text, with one line for each recognized
 * failure. The low 14 bits hold seven 2-bit fields: a system field, three pressure fields and
 * three heater fields. Each field is masked, shifted down to 0–3, cast to its failure-mode enum
 * and matched to a message. A word with no recognized field values gives an empty string.
 */
using System;
using System.Text;
using u18N = Agilent.Analytical.GC7890.u18N;

namespace Agilent.Analytical.GC7890.Driver
 {
 public static class MiniSampleStation_Errors
  {
   // From MSS_TcpIp_Error_Bits.h, in the MSSetupLib64 folder  
   #region Bitmasks for MSS_TcpIp_Error_Bits.h 
   const UInt32 EM_H1	= 0x00000003;
   /// <summary>
   /// Each mask covers two adjacent bits, so bits 14 and above are ignored.
   /// </summary>
   const UInt32 EM_H2	= 0x0000000C;
   const UInt32 EM_H3	= 0x00000030;
   const UInt32 EM_P1	= 0x000000C0;
   const UInt32 EM_P2	= 0x00000300;
   const UInt32 EM_P3	= 0x00000C00;
   const UInt32 EM_Sys	= 0x00003000;
   #endregion
   #region From MSS_TcpIp_Error_Bits.h
   // To be entered in this order into the bit fields of the TCP/IP response error variable:
   // TD_SYS_HEATER_SUBSYSTEM   TD_SYS_PRESSURE_SUBSYSTEM   TD_TCPIP_IO_SUBSYSTEM													
   // HEATER_TUBE               PRESSURE_VENT               STATUS_STRING_UNAVAILABLE											
   // HEATER_VIALBASE           PRESSURE_VIAL               NO_TRAYTYPE_ACQUIRED									    
   // HEATER_XLINE              UNUSED                      BARCODE_READER_NOT_INITIALIZED
   #endregion From MSS_TcpIp_Error_Bits.h

   public static string LocalizedError(UInt32 errNumber)
    {
     StringBuilder sb = new StringBuilder();

     // Each field is shifted down to 0-3. For example, 0x3000 gives a system value of 3.
     UInt32 sy = (errNumber & EM_Sys) >> 12;
     // For example, 0x0441 gives sy 0, p3 1, p2 0, p1 1, h3 0, h2 0 and h1 1.
     UInt32 p3 = (errNumber & EM_P3) >> 10;
     UInt32 p2 = (errNumber & EM_P2) >> 8;
     UInt32 p1 = (errNumber & EM_P1) >> 6;
     UInt32 h3 = (errNumber & EM_H3) >> 4;
     UInt32 h2 = (errNumber & EM_H2) >> 2;
     UInt32 h1 = (errNumber & EM_H1) >> 0;

     if (sy != 0)
      {
       switch((MSS_TD_SYS_FAILURE_MODE)sy)
        {
         case MSS_TD_SYS_FAILURE_MODE.TD_SYS_LOSE_COMMUNICATION: sb.AppendLine(u18N.MssError_TS_LostComm); break;
         case MSS_TD_SYS_FAILURE_MODE.TD_SYS_LEAK: sb.AppendLine(u18N.MssError_TS_Leak); break;
         case MSS_TD_SYS_FAILURE_MODE.TD_SYS_NOCONNECTION_2_GC: sb.AppendLine(u18N.MssError_TS_NoConnection); break;
         default: break;  
        }
      }

     // The test below 3 drops the value 3 for the pressure and heater fields. The system field
     // instead relies on its switch cases alone.
     if (p3 != 0) if (p3 < 3) switch ((MSS_TD_EPC_FAILURE_MODE)p3)
      {
       case MSS_TD_EPC_FAILURE_MODE.TD_EPC_SHUTDOWN: sb.AppendLine(u18N.MssError_TE_Carrier_SD); break;
       case MSS_TD_EPC_FAILURE_MODE.TD_EPC_NOT_FUNCTIONAL: sb.AppendLine(u18N.MssError_TE_Carrier_NF); break;
       default: break;
      }

     if (p2 != 0) if (p2 < 3) switch ((MSS_TD_EPC_FAILURE_MODE)p2)
      {
       case MSS_TD_EPC_FAILURE_MODE.TD_EPC_SHUTDOWN: break;
       case MSS_TD_EPC_FAILURE_MODE.TD_EPC_NOT_FUNCTIONAL: break;
       default: break;
      }

     if (p1 != 0) if (p1 < 3) switch ((MSS_TD_EPC_FAILURE_MODE)p1)
      {
       case MSS_TD_EPC_FAILURE_MODE.TD_EPC_SHUTDOWN: sb.AppendLine(u18N.MssError_TE_Samp_SD); break;
       case MSS_TD_EPC_FAILURE_MODE.TD_EPC_NOT_FUNCTIONAL: sb.AppendLine(u18N.MssError_TE_Samp_NF); break;
       default: break;
      }

     if (h3 != 0) if (h3 < 3) switch ((MSS_TD_HTR_FAILURE_MODE)h3)
      {
       case MSS_TD_HTR_FAILURE_MODE.TD_HTR_SHUTDOWN: sb.AppendLine(u18N.MssError_TH_Tube_SD); break;
       case MSS_TD_HTR_FAILURE_MODE.TD_HTR_SENSOR_OPEN: sb.AppendLine(u18N.MssError_TH_Tube_SO); break;
       default: break;
      }

     if (h2 != 0) if (h2 < 3) switch ((MSS_TD_HTR_FAILURE_MODE)h2)
      {
       case MSS_TD_HTR_FAILURE_MODE.TD_HTR_SHUTDOWN: sb.AppendLine(u18N.MssError_TH_VB_SD); break;
       case MSS_TD_HTR_FAILURE_MODE.TD_HTR_SENSOR_OPEN: sb.AppendLine(u18N.MssError_TH_VB_SO); break;
       default: break;
      }

     if (h1 != 0)
      if (h1 < 3)
       switch ((MSS_TD_HTR_FAILURE_MODE)h1)
        {
         case MSS_TD_HTR_FAILURE_MODE.TD_HTR_SHUTDOWN: sb.AppendLine(u18N.MssError_TH_XL_SD); break;
         case MSS_TD_HTR_FAILURE_MODE.TD_HTR_SENSOR_OPEN: sb.AppendLine(u18N.MssError_TH_XL_SO); break;
         default: break;
        }

     // Each message ends with a line break, in the order system, p3, p1, h3, h2, h1.
     return sb.ToString();
    }
  }
 }
