using System;
using System.Windows.Forms;

namespace Agilent.Analytical.GC7890.Driver
{
    /// <summary>
    /// Represents a column of cells that contains time pickers.
    /// </summary>
    public class DataGridViewTimePickerColumn : DataGridViewColumn
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the DataGridViewTimePickerColumn class.
        /// </summary>
        public DataGridViewTimePickerColumn() :
            base(new DataGridViewTimePickerCell())
        {
        }

        /// <summary>
        /// Initializes a new instance of the DataGridViewTimePickerColumn class.
        /// </summary>
        public DataGridViewTimePickerColumn(String format) :
            base(new DataGridViewTimePickerCell(format))
        {
        }
        /// <summary>
        /// Only the template changes. Cells already created from it keep their own values.
        /// </summary>
        public void SetValue( string value)
        {
            base.CellTemplate.Value = value;
        }
        #endregion

        #region Properties
        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {
                // Null is allowed through and clears the template. Anything else that fails the
                // type check throws before the base template is replaced.
                if (value != null &&
                    !value.GetType().IsAssignableFrom(typeof(DataGridViewTimePickerCell)))
                {
                    throw new System.InvalidCastException("Must be a DataGridViewTimePickerCell");
                }
                base.CellTemplate = value;
            }
        }

        #endregion

    }
}
