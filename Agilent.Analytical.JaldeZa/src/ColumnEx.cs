using System.Linq;
using System.Text;
using Agilent.Analytical.ColumnDB;
using Agilent.Analytical.UIShared;

namespace Agilent.Analytical.JaldeZa
{
	/// <summary>
	/// This class is the same as a column, but implementing a composite format like that allowed
	/// by Agilent for use by the fit system.
	/// </summary>
    public class ColumnEx : Column
    {
		/// <summary>
		/// Create a default instance.
		/// </summary>
        public ColumnEx()
        {}

        /// <summary>
        /// Initializes a new instance of the <see cref="Column" /> class.
        /// </summary>
        /// <param name="dbType">A column type from the database.</param>
        public ColumnEx(GCColumnType dbType)
            : base(dbType)
        {}

		/// <summary>
		/// Initializes a new instance of the <see cref="Column"/> class.
		/// </summary>
		/// <param name="dbItem">A column in the database.</param>
        public ColumnEx(GCColumn dbItem)
            : base(dbItem)
        { }

		/// <summary>
		/// Create a copy of the specified column.
		/// </summary>
		/// <param name="column">The column to be copied.</param>
        public ColumnEx(Column column)
            : base(column)
        {
            // Copying a plain Column produces a non-composite ColumnEx.
            AuxSegments = null;
        }

		/// <summary>
		/// Create a specified column.
		/// </summary>
        /// <param name="column">context for the fields</param>
        /// <param name="segments">Non-nominal segments in the column.</param>
        public ColumnEx(Column column, ColumnSegmentDescription[] segments)
			: base(column)
		{
			// The array is kept as given, so later changes to its elements show through this
			// column.
			AuxSegments = segments;
		}

		/// <summary>
		/// Create a string containing
		/// the user-friendly sections of the oven from which this
		/// column is poking out.
		/// </summary>
        /// <returns>Column properties as a string.</returns>
        override public string ToString()
		{
			return ToString(ColumnEditor.HeatingZones);
		}

		/// <summary>
		/// Create a string containing the user-friendly sections of the oven from which this
        /// column is poking out.
		/// </summary>
        /// <param name="zoneNames">The names of the heating zones.</param>
        /// <returns>Composite column properties as a string.</returns>
        public string ToString(string[] zoneNames)
        {
            return base.ToString() + DescribeSegments(zoneNames);
        }

        /// <summary>
        /// Returns just the composite segment detail part of the ToString
        /// </summary>
		/// <returns>The composite column segments as a string.</returns>
        public string DescribeSegments()
        {
            return DescribeSegments(ColumnEditor.HeatingZones);
        }

		/// <summary>
		/// Returns just the composite column segment details part of the ToString
		/// </summary>
		/// <param name="zoneNames">The names of the heating zones.</param>
		/// <returns></returns>
        public string DescribeSegments(string[] zoneNames)
        {
            var sb = new StringBuilder();
            if (GuardLength > 0.0)
                sb.AppendLine(string.Format( "  Incl Guard Segment of {0}", Units.RawToFormat( GuardLength, UnitsTypes.Length, true)));

            // CheckForComposite can also clear AuxSegments when every segment has zero length, so
            // the loop below runs only on a non-null array.
            if (CheckForComposite() == false)
                return sb.ToString();

            // A HeaterID outside zoneNames prints "???". A negative HeaterID is not guarded here.
            string heater = (base.HeaterID >= zoneNames.Length ? "???" : zoneNames[base.HeaterID]);
            sb.AppendLine("Main Segment Heated By " + heater).AppendLine("Additional Segments:");

            for (int i = 0; i < AuxSegments.Length; ++i)
            {
                // Segments of zero length are left out, but the segment index still names each one
                // through EId.
                if (AuxSegments[i].NominalLength <= 0)
                    continue;

                // The format's argument order differs from its placeholder order: {4} is the
                // heater zone name. Film thickness uses the ColumnDiameter unit type.
                sb.AppendLine(string.Format( "  {0} Heated By {4}: {1} x {2} x {3}",
                    (ColumnSegmentDescription.EId)i,
                    Units.RawToFormat(AuxSegments[i].NominalLength, UnitsTypes.Length, true),
                    Units.RawToFormat( AuxSegments[i].NominalDiameter, UnitsTypes.ColumnDiameter, true),
                    Units.RawToFormat( AuxSegments[i].FilmThickness, UnitsTypes.ColumnDiameter, true),
                    (AuxSegments[i].HeaterId >= zoneNames.Length ? "???" : zoneNames[AuxSegments[i].HeaterId])));
            }

            return sb.ToString();
        }

        /// <summary>
        /// This method provides a Column intended to be used as a placeholder when the column is not known.
        /// </summary>
        /// <returns>A column initialized to a length of 20m, diameter of 320um and film thickness of 1.0um.</returns>
        public static new ColumnEx MakeDefaultColumn()
        {
            return new ColumnEx(Column.MakeDefaultColumn());
        }

        /// <summary>
        /// non-null if the column is composite (like columns to be used with the fit subsystem).
        /// </summary>
        public ColumnSegmentDescription[] AuxSegments { get; internal set; }

        /// <summary>
		/// The value is set true if the column is composite, setting it false
		/// eliminates any auxiliary segment data.
        /// </summary>
		public bool IsComposite
        {
            get
            {
                return this.AuxSegments != null;
            }
            set
            {
                if (value == IsComposite)
                    return;

                // Enabling the composite form creates three segments, one per EId slot. Disabling
                // it discards all segment data.
                if (value) // IsComposite == false, enable it
                    AuxSegments = Utility.NewArray<ColumnSegmentDescription>(3);
                else // IsComposite == true, disable it
                    AuxSegments = null;
            }
        }

        /// <summary>
        /// Checks the aux segment for any that aren't present, in which case it re-mark
        /// this as a non-composite column segment.
        /// </summary>
        /// <returns>true if this column segment has auxiliary segments that are of non-zero length.</returns>
        public bool CheckForComposite()
        {
            if (IsComposite)
            {
                foreach (var seg in AuxSegments)
                    if (seg.NominalLength > 0.0)
                        return true;

                // Side effect: a composite column whose segments all have zero length is turned
                // back into a plain column.
                IsComposite = false; // none of the sections have non-zero length
            }

            return false;
        }
    }
}
