/*
 * Attribute describing a grid column through a visibility flag and a header text.
 */
using System;
namespace Rocket.Core.Common
{
    public class ShowInGridAttribute : Attribute
    {
        private bool _ColumnVisible;
        private string _ColumnText;

        public bool ColumnVisible
        {
            get { return _ColumnVisible; }
            set { _ColumnVisible = value; }
        }

        public string ColumnText
        {
            get { return _ColumnText; }
            set { _ColumnText = value; }
        }

        public ShowInGridAttribute(bool visible)
        {
            this.ColumnVisible = visible;
            // Starts as empty rather than null when only visibility is given.
            this.ColumnText = string.Empty;
        }

        /// <summary>
        /// Runs the one-argument constructor first, then overwrites the empty default text with the
        /// given one.
        /// </summary>
        public ShowInGridAttribute(bool visible, string columnText)
            : this(visible)
        {
            this.ColumnText = columnText;
        }
    }
}
