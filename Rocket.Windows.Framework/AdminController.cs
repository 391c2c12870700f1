/*
 * Provides a one-row toolbar of six buttons whose clicks are passed on as public events, so the
 * hosting form decides what Create New, Update, Delete, Load All, Filter and Refresh do. The
 * buttons sit in fixed-width columns of a table layout, and setting ViewModes hides a group of
 * buttons by collapsing their columns to zero width.
 */
using System;
using System.Windows.Forms;
using Rocket.Windows.Framework.Properties;

namespace Rocket.Windows.Framework
{
    public partial class AdminController : UserControl
    {
        /// <summary>
        /// InitializeComponent creates the buttons, the layout columns and the click wiring, so it
        /// must run before ViewModes is set, because the setter indexes
        /// tableLayoutPanelMain.ColumnStyles.
        /// </summary>
        public AdminController()
        {
            InitializeComponent();
        }

        ButtonPanelViewModes _viewModes;
        public ButtonPanelViewModes ViewModes
        {
            get { return _viewModes; }
            set
            {
                _viewModes = value;

                // Columns hold, in order: 0 Create New, 1 Update, 2 Delete, 3 Load All, 4 Filter,
                // 5 Refresh.
                switch (_viewModes)
                {
                    case ButtonPanelViewModes.View:
                        {
                            tableLayoutPanelMain.ColumnStyles[0].Width = 0;
                            tableLayoutPanelMain.ColumnStyles[1].Width = 0;
                            tableLayoutPanelMain.ColumnStyles[2].Width = 0;
                            tableLayoutPanelMain.ColumnStyles[3].Width = 0;
                            tableLayoutPanelMain.ColumnStyles[4].Width = 0;
                            tableLayoutPanelMain.ColumnStyles[5].Width = 0;
                        } break;
                    // Hides the three editing buttons, leaving Load All, Filter and Refresh.
                    case ButtonPanelViewModes.Filter:
                        {
                            tableLayoutPanelMain.ColumnStyles[0].Width = 0;
                            tableLayoutPanelMain.ColumnStyles[1].Width = 0;
                            tableLayoutPanelMain.ColumnStyles[2].Width = 0;
                        } break;
                    // Hides the data-store buttons, leaving Create New, Update and Delete.
                    case ButtonPanelViewModes.Edit:
                        {
                            tableLayoutPanelMain.ColumnStyles[3].Width = 0;
                            tableLayoutPanelMain.ColumnStyles[4].Width = 0;
                            tableLayoutPanelMain.ColumnStyles[5].Width = 0;
                        } break;
                }
            }
        }

        #region Events
        public event EventHandler AddUpdateClick;
        /// <summary>
        /// Each handler passes on the clicked button as sender, and the null check skips raising
        /// the event when nothing is subscribed.
        /// </summary>
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (DeleteClick != null) DeleteClick(sender, e);
        }

        public event EventHandler DeleteClick;        
        /// <summary>
        /// Wired to the button labelled "Update".
        /// </summary>
        private void buttonAddUpdate_Click(object sender, EventArgs e)
        {
            if (AddUpdateClick != null) AddUpdateClick(sender, e);
        }

        public event EventHandler CreateNewClick;
        private void buttonCreateNew_Click(object sender, EventArgs e)
        {
            if (CreateNewClick != null) CreateNewClick(sender, e);
        }

        private void buttonLoadAll_Click(object sender, EventArgs e)
        {
            if (LoadAllClick != null) LoadAllClick(sender, e);
        }

        private void buttonFilter_Click(object sender, EventArgs e)
        {
            if (FilterClick != null) FilterClick(sender, e);
        }

        public event EventHandler FilterClick;
        public event EventHandler LoadAllClick;
        public event EventHandler RefreshClick;
        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            if (RefreshClick != null) RefreshClick(sender, e);
        }
        #endregion

       
    }
}
