using System;
using Agilent.Analytical.JaldeZa;
using Agilent.Analytical.WS7890.Client;

namespace Agilent.Analytical.GC7890.GCModel
{
    /// <summary>
    /// The model of a GC that the driver reads: built over a contextual method (configuration and
    /// method) or over a configuration alone.
    /// </summary>
    public partial class GasChromatograph : IDisposable
    {
        /// <summary>Results of comparing a method with the instrument's configuration.</summary>
        public enum EInconsistency
        {
            Consistent, Inconsistent, Passed, HasValidMethod, EI_NoDiff, EI_Diff_OptionsOnly, EI_Diff_Configuration
        }

        private readonly GCColumnList m_columns;

        public GasChromatograph(GCContextualMethod method)
        {
            m_columns = new GCColumnList(this);
            Build(method);
        }

        public GasChromatograph(GC_Configuration configuration)
        {
            m_columns = new GCColumnList(this);
            Build(configuration);
        }

        /// <summary>The contextual method the model was made from (null when made from a configuration).</summary>
        public GCContextualMethod Method { get; private set; }

        /// <summary>The contextual method the model reads (one is made around a configuration alone).</summary>
        public GCContextualMethod ContextualMethod { get; private set; }

        public GC_Configuration Configuration { get; private set; }

        public GCColumnList GCColumns
        {
            get { return m_columns; }
        }

        /// <summary>True when the firmware revision text (e.g. "A.01.13") is at least major.minor.</summary>
        public static bool IsFwAtLeastRev(string revision, int major, int minor)
        {
            if (string.IsNullOrEmpty(revision))
                return false;
            string[] parts = revision.Split('.');
            int first = -1;
            for (int i = 0; i < parts.Length; i++)
            {
                int n;
                if (int.TryParse(parts[i], out n))
                {
                    if (first < 0)
                    {
                        first = n;
                        if (i + 1 < parts.Length && int.TryParse(parts[i + 1], out n))
                            return first > major || (first == major && n >= minor);
                        return first > major;
                    }
                }
            }
            return false;
        }
    }

    /// <summary>The columns of a GC.</summary>
    public class GCColumnList
    {
        private readonly GasChromatograph m_gc;

        public GCColumnList(GasChromatograph gc)
        {
            m_gc = gc;
        }

        /// <summary>A column for the given column information: its heater and connections.</summary>
        public ColumnEx MakeColumn(GC_ColumnInfo info)
        {
            ColumnEx column = new ColumnEx();
            column.HeaterID = info.HeaterID;
            column.OutletConnection = (int)info.OutletConnection;
            return column;
        }
    }
}
