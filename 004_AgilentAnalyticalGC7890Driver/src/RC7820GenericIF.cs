using System;
using Agilent.JaldeZa;
using Agilent.Analytical.Common.ColumnSupport;
using Agilent.Analytical.Common.DB.ColumnSupport;
using Agilent.Analytical.Common.DB.GCParams;
using Agilent.Analytical.Common.UIShared.BasicForm;
using Agilent.Analytical.GC7890.Columns;
using Agilent.Analytical.GC7890.GCParams;
using Agilent.Analytical.GC7890.ModuleBase;
using Agilent.Analytical.Scripting;
using Agilent.CommonUI.DataStorage;
using Agilent.GCMSD.AcqScreen.Agct;
using Agilent.HSMS.Common.Logging.UserGeneratedErrors;
using Agilent.JaldeZa.PaddedDataSets;
using Agilent.Analytical.Common.UIShared.PlugInFramework;
using Agilent.Analytical.GC7890.ColumnCompIF;
using Agilent.Analytical.GC7890.Diagnostics.ErrorLogger;
using Agilent.Analytical.GC7890.LTM;
using Agilent.Analytical.GC7890.MethodTable;
using Agilent.Analytical.GC7890.SampleLogging;
using Agilent.Analytical.WS7890.Client;
using Rc = Agilent.Analytical.GC7890.Driver.DrvConstants.RapidControl;
using Console=Agilent.Analytical.GC7890.Diagnostics.Console;

namespace Agilent.Analytical.GC7890.Driver
{
    /// <summary>
    /// Behaves as RCGenericIF, except that isColumnCompItemSupported always reports false. Any base
    /// logic guarded by that check is skipped for this type.
    /// </summary>
    public class RC7820GenericIF : RCGenericIF
    {
        protected override bool isColumnCompItemSupported()
        {
            return false;
        }
    }
}
