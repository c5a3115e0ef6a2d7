/*
 * Defines a persisted GC column type: an XPO object holding length, guard, diameter, film,
 * temperature limits and form factor, which owns its GCColumn inventory items. It converts to and
 * from ColumnDef through IProductDB; its Length includes the guard, but ColumnDef's Length does
 * not. The CopyData, IsDifferent, UseDifferences and ShowDifferences overrides each handle these
 * fields and then defer to GCItemType for the shared ones. A source that is not a GCColumnType
 * counts as different, and its fields are not copied.
 */
using System.Text;
using DevExpress.Xpo;
using DevExpress.XtraGrid.Views.Base;
using Agilent.Analytical.UIShared;
using Agilent.Analytical.ColumnDB;

namespace Agilent.Analytical.JaldeZa
{
    /// <summary>
    /// OwnTable keeps this subclass's fields in a separate table joined to the base table, and
    /// DeferredDeletion(false) removes rows on delete instead of marking them.
    /// </summary>
    [MapInheritance(MapInheritanceType.OwnTable), DeferredDeletion(false)]
    public class GCColumnType : GCItemType, IProductDB<ColumnDef>
    {
        #region Public Constructor

        public GCColumnType( ) { }
        public GCColumnType( Session session ) : base( session ) { }

        public override void AfterConstruction( ) { base.AfterConstruction( ); }
        #endregion

        #region Fields

        /// <summary>
        /// Aggregated means the GCColumn items are owned by this type and are deleted with it; the
        /// association name pairs this end with the matching member on GCColumn.
        /// </summary>
        [Aggregated, Association("Inventory", typeof(GCColumn))]
        [MemberDesignTimeVisibility(true), LocalizedDisplayName("LU_Inventory")]
        public XPCollection<GCColumn> Inventory
        {
            get
            {
                // Every read sets DisplayableProperties on the collection XPO returns, so callers
                // always get GCColumn.DisplayItems as the column list.
                XPCollection<GCColumn> set = GetCollection<GCColumn>("Inventory");
                set.DisplayableProperties = GCColumn.DisplayItems;

                return set;
            }
        }

        #region StartOfGradientFlow
        private double m_length;
        [MemberDesignTimeVisibility(true),
        LocalizedDisplayName("LULength")]
        public double Length
        {
            get { return m_length; }
            // SetPropertyValue assigns the field and raises the change notification XPO uses to
            // track unsaved edits.
            set { SetPropertyValue( "Length", ref m_length, value ); }
        }
        #endregion

        /// <summary>
        /// Guard is counted inside Length: GetData subtracts it and SetData adds it back.
        /// </summary>
        private double m_guard;
        [MemberDesignTimeVisibility(false)]
        public double Guard
        {
            get { return m_guard; }
            set { SetPropertyValue( "Guard", ref m_guard, value ); }
        }

        #region EndOfGradientFlow

        private double m_diameter;
        [LocalizedDisplayName("LUDiam")]
        public double Diameter
        {
            get { return m_diameter; }
            set
            {
                SetPropertyValue( "Actual_Diameter", ref m_diameter, value );
            }
        }

        private double m_filmThickness;
        [LocalizedDisplayName("LUFilm")]
        public double FilmThickness
        {
            get { return m_filmThickness; }
            set
            {
                SetPropertyValue( "FilmThickness", ref m_filmThickness, value );
            }
        }

        private double m_temperatureMin;
        [LocalizedDisplayName("LUMinTemp"), MemberDesignTimeVisibility(true)]
        public double TemperatureMin
        {
            get { return m_temperatureMin; }
            set
            {
                SetPropertyValue( "TemperatureMin", ref m_temperatureMin, value );
            }
        }

        private double m_temperatureMax;
        [MemberDesignTimeVisibility(true), LocalizedDisplayName("Maximum_Temperature")]
        public double TemperatureMax
        {
            get { return m_temperatureMax; }
            set
            {
                SetPropertyValue( "TemperatureMax", ref m_temperatureMax, value );
            }
        }

        private double m_temperatureProgramMax;
        [MemberDesignTimeVisibility(true), LocalizedDisplayName("LUProgMaxTemp")]
        public double TemperatureProgramMax
        {
            get { return m_temperatureProgramMax; }
            set
            {
                SetPropertyValue( "TemperatureProgramMax", ref m_temperatureProgramMax, value );
            }
        }

        /// <summary>
        /// Stored as an int index through FormFactorConverter, so text not found in
        /// DBAccess.ColumnFormats is saved as 0 and reads back as ColumnFormats[0].
        /// </summary>
        private string m_formFactor;
        [LocalizedDisplayName("LUFormFactor")]
        [ValueConverter( typeof( FormFactorConverter ) )]
        public string FormFactor
        {
            get { return m_formFactor; }
            set
            {
                SetPropertyValue( "FormFactor", ref m_formFactor, value );
            }
        }

        /// <summary>
        /// Computed on each read from the stored diameter and film thickness; no value is persisted
        /// for it.
        /// </summary>
        [NonPersistent]
        [LocalizedDisplayName("LUPhaseRatio")]
        public double PhaseRatio
        {
            get { return FlowEngine.ApproximatePhase_Ratio( m_diameter, m_filmThickness ); }
        }
        #endregion

        #endregion

        #region Methods

        /// <summary>
        /// Runs the base formatting first, then sets the Diameter and FilmThickness columns to
        /// DBAccess.M2umFmt; the view must contain columns with those names.
        /// </summary>
        public override void SetTypeColumnFormats( ColumnView view )
        {
            base.SetTypeColumnFormats( view );

            view.Columns["Diameter"].DisplayFormat.Format = DBAccess.M2umFmt;
            view.Columns["FilmThickness"].DisplayFormat.Format = DBAccess.M2umFmt;
        }

        #region InterFace implementation
        public override GCItemType CopyData( GCItemType source )
        {
            // Fields are copied only from a GCColumnType source; any other source goes straight to
            // the base copy.
            GCColumnType typedSource = source as GCColumnType;
            if( typedSource != null )
            {
                Diameter = typedSource.Diameter;

                FilmThickness = typedSource.FilmThickness;
                FormFactor = typedSource.FormFactor;
                Guard = typedSource.Guard;
                Length = typedSource.Length;
                TemperatureMax = typedSource.TemperatureMax;
                TemperatureMin = typedSource.TemperatureMin;
                TemperatureProgramMax = typedSource.TemperatureProgramMax;
            }
            return base.CopyData( typedSource );
        }

        public override bool IsDifferent( GCItemType source )
        {
            GCColumnType typedSource = source as GCColumnType;
            // Stops at the first difference found: a wrong source type, a base difference, an
            // exact FormFactor mismatch, or any double that fails QPInfo.ApproximatelyEqual.
            return (null == typedSource)
                 || base.IsDifferent( source )
                 || FormFactor != typedSource.FormFactor
                 || !QPInfo.ApproximatelyEqual( Diameter, typedSource.Diameter )
                 || !QPInfo.ApproximatelyEqual( FilmThickness, typedSource.FilmThickness )
                 || !QPInfo.ApproximatelyEqual( Guard, typedSource.Guard )
                 || !QPInfo.ApproximatelyEqual( Length, typedSource.Length )
                 || !QPInfo.ApproximatelyEqual( TemperatureMax, typedSource.TemperatureMax )
                 || !QPInfo.ApproximatelyEqual( TemperatureMin, typedSource.TemperatureMin )
                 || !QPInfo.ApproximatelyEqual( TemperatureProgramMax, typedSource.TemperatureProgramMax );
        }
        public override void UseDifferences( GCItemType source )
        {
            // Copies every field whenever the types match, not only the ones ShowDifferences would
            // report.
            GCColumnType typedSource = source as GCColumnType;
            if( typedSource != null )
            {
                Diameter = typedSource.Diameter;
                FilmThickness = typedSource.FilmThickness;
                FormFactor = typedSource.FormFactor;
                Guard = typedSource.Guard;
                Length = typedSource.Length;
                TemperatureMax = typedSource.TemperatureMax;
                TemperatureMin = typedSource.TemperatureMin;
                TemperatureProgramMax = typedSource.TemperatureProgramMax;
            }
            base.UseDifferences( typedSource );
        }
        public override string ShowDifferences( GCItemType source )
        {
            GCColumnType typedSource = source as GCColumnType;
            // Returns an empty string, not the base text, when the source is another type.
            if( null == typedSource ) return string.Empty;
            StringBuilder strOut = new StringBuilder( base.ShowDifferences( source ) );
            // Each differing field adds one line via fmtChange, with this object's value first and
            // the source's value second.
            if( !QPInfo.ApproximatelyEqual( Length, typedSource.Length ) )
            {
                strOut.AppendFormat(fmtChange, Lookup18N.LULength, Length,
                                        typedSource.Length).AppendLine();
            }
            if( !QPInfo.ApproximatelyEqual( Guard, typedSource.Guard ) )
            {
                strOut.AppendFormat( fmtChange, "Guard Length, m", Guard,
                                        typedSource.Guard ).AppendLine();
            }
            if(!QPInfo.ApproximatelyEqual(Diameter, typedSource.Diameter))
            {
                // Diameter and film thickness go through ShortLengthUnits.FormatDisplay, so they
                // appear in display units rather than as raw doubles.
                strOut.AppendFormat(fmtChange, Lookup18N.LUDiam, Units.ShortLengthUnits.FormatDisplay( Diameter, false ), 
                                  Units.ShortLengthUnits.FormatDisplay( typedSource.Diameter, false ) ).AppendLine();
            }
            if(!QPInfo.ApproximatelyEqual(FilmThickness, typedSource.FilmThickness))
            {
                strOut.AppendFormat(fmtChange, Lookup18N.LUFilm, Units.ShortLengthUnits.FormatDisplay( FilmThickness, false ), 
                    Units.ShortLengthUnits.FormatDisplay( typedSource.FilmThickness, false ) ).AppendLine();
            }
            if(FormFactor != typedSource.FormFactor)
            {
                strOut.AppendFormat(fmtChange, Lookup18N.LUFormFactor, FormFactor, 
                    typedSource.FormFactor ).AppendLine();
            }
            if(!QPInfo.ApproximatelyEqual(TemperatureMax, typedSource.TemperatureMax))
            {
                strOut.AppendFormat(fmtChange, Lookup18N.LUTemperature, TemperatureMax, 
                    typedSource.TemperatureMax ).AppendLine();
            }
            if(!QPInfo.ApproximatelyEqual(TemperatureProgramMax, typedSource.TemperatureProgramMax))
            {
                strOut.AppendFormat(fmtChange, Lookup18N.LUProgMaxTemp, TemperatureProgramMax, 
                    typedSource.TemperatureProgramMax ).AppendLine();
            }
            if(!QPInfo.ApproximatelyEqual(TemperatureMin, typedSource.TemperatureMin ))
            {
                strOut.AppendFormat(fmtChange, Lookup18N.LUMinTemp, TemperatureMin, 
                    typedSource.TemperatureMin ).AppendLine();
            }
            // Removes every "-|" and then turns each remaining "|" into a space, so "a|b-|c"
            // becomes "a bc".
            return strOut.ToString().Replace("-|",string.Empty).Replace("|"," ");
        }

        public ColumnDef GetData()
        {
            // Fills a new ColumnDef; use the other overload to fill an existing one.
            return GetData( new ColumnDef() );
        }

        public ColumnDef GetData( ColumnDef def )
        {
            // The base fields are filled first, and the assignments below then add the
            // column-specific ones.
            base.GetData( def );
            def.Diameter = Diameter;
            // ColumnDef's Length excludes the guard: a Length of 30 with a Guard of 5 gives
            // def.Length 25 and def.Guard 5.
            def.Length = Length - Guard;
            def.Guard = Guard;
            def.Film = FilmThickness;
            def.MinTemp = TemperatureMin;
            def.MaxTemp = TemperatureMax;
            def.ProgTemp = TemperatureProgramMax;
            // Description becomes Phase and FormFactor becomes CageSize; SetData maps them back
            // the same way.
            def.Phase = Description;
            def.CageSize = FormFactor;

            return def;
        }

        public void SetData( ColumnDef def )
        {
            base.SetData( def );
            Diameter = def.Diameter;
            // Reverses GetData: def.Length 25 plus def.Guard 5 stores a Length of 30, so a round
            // trip keeps the original value.
            Length = def.Length + def.Guard;
            Guard = def.Guard;
            FilmThickness = def.Film;
            TemperatureMin = def.MinTemp;
            TemperatureMax = def.MaxTemp;
            TemperatureProgramMax = def.ProgTemp;
            Description = def.Phase;
            FormFactor = def.CageSize;
        }
        #endregion // interface methods

        #endregion

    }
}
