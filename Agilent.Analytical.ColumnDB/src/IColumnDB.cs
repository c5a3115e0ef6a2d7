namespace Agilent.Analytical.ColumnDB
{
    /// <summary>
    /// A column database record (catalog or inventory) that converts to and from a ColumnDescription.
    /// </summary>
    public interface IColumnDB
    {
        /// <summary>Retrieve the unique key for this record.</summary>
        string GetKeyValue();
        /// <summary>Collect data from this record into a new column description.</summary>
        ColumnDescription GetColumnInfo();
        /// <summary>Collect data from this record into the given column description.</summary>
        ColumnDescription GetColumnInfo(ColumnDescription info);
        /// <summary>Transfer data from the supplied column description to this record.</summary>
        void SetData(ColumnDescription info);
    }
}
