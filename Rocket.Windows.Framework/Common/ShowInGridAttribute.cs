using System;
namespace Rocket.Windows.Framework.Common
{
    /// <summary>
    /// Show In Grid Attribute
    /// </summary>
    public class ShowInGridAttribute
    : Attribute
    {
        /// <summary>
        /// Column Visible
        /// </summary>
        public bool ColumnVisible { get; set; }
        /// <summary>
        /// Column Text
        /// </summary>
        public string ColumnText { get; set; }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="visible"></param>
        public ShowInGridAttribute(bool visible)
        {
            // Without AttributeUsage the defaults apply: any target, one per member, and
            // inherited.
            this.ColumnVisible = visible;
            // ColumnText is never null after this constructor. The two-argument one then replaces
            // it, even with null.
            ColumnText = string.Empty;
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="visible"></param>
        /// <param name="columnText"></param>
        public ShowInGridAttribute(bool visible, string columnText)
            : this(visible)
        {
            ColumnText = columnText;
        }
    }
}
