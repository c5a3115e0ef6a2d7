/*
 * Maps a form factor string to and from its int index in DBAccess.ColumnFormats, so XPO stores the
 * index while the object holds the text.
 */
using System;
using DevExpress.Xpo.Metadata;

namespace Agilent.Analytical.JaldeZa
{
    public class FormFactorConverter : ValueConverter
    {
        public override object ConvertFromStorageType( object value )
        {
            return Conversion( (int)value );
        }

        public override object ConvertToStorageType( object value )
        {
            return Conversion( value as string );
        }

        public override Type StorageType
        {
            get { return typeof( int ); }
        }

        public static string Conversion( int data )
        {
            // Out-of-range indexes, such as -1 or ColumnFormats.Length, fall back to entry 0.
            if( data < 0 || data >= DBAccess.ColumnFormats.Length ) data = 0;
            return DBAccess.ColumnFormats[data];
        }

        public static int Conversion( string data )
        {
            for( int Ndx = 0; Ndx < DBAccess.ColumnFormats.Length; Ndx++ )
			{
                if( data == DBAccess.ColumnFormats[Ndx] )
				{
                    return Ndx;
				}
			}
            // Text with no matching entry is stored as 0, so it reads back as entry 0.
            return 0;
        }
    }
}
