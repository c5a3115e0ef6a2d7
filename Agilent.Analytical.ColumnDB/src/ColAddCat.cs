namespace Agilent.Analytical.ColumnDB
{
    /// <summary>
    /// Names used when columns are added to the catalog.
    /// </summary>
    public static class ColAddCat
    {
        /// <summary>
        /// Heating zone names; a segment's HeaterId is an index into this list.
        /// </summary>
        public static string[] HeatingZones = new string[] { "Oven", "External", "Valve Box", "Aux 1", "Aux 2", "Aux 3", "LTM" };
    }
}
