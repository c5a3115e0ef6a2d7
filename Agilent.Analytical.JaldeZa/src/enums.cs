/*
 * Declares the help topic identifiers and IProductDB, the contract for reading a key value and for
 * copying data into or out of a ProductDef subtype.
 */
namespace Agilent.Analytical.JaldeZa
{
	public enum HelpTopics
	{
		CatalogDB,
		CalibrateColumn,
		InventoryDB,
		NewColumn,
		EditColumn,
		ColumnSelection,
		LinerSelection,
		SyringeSelection,
		ColumnInventory,
		LinerInventory,
		SyringeInventory,
		DefineNewGCColumn,
		EditGCColumn,
		Undefined
	};
    public interface IProductDB<T> where T : ProductDef
    {
        string GetKeyValue();
        T GetData();
        T GetData( T def );
        void SetData( T def );
    };
}
