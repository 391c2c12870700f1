/*
 * Attribute holding a single editable flag, set by the constructor and still writable afterwards.
 */
using System;

namespace Rocket.Core.Common
{
    public class EnableCellEditAttribute : Attribute
    {
        private bool _CellEditable;

        public bool CellEditable
        {
            get { return _CellEditable; }
            set { _CellEditable = value; }
        }

        /// <summary>
        /// The flag has no default and must be given.
        /// </summary>
        public EnableCellEditAttribute(bool cellEditable)
        {
            this.CellEditable = cellEditable;
        }
    }
}
