/*
 * Lists the persons whose import failed; the list passed to the constructor replaces the empty
 * default and is bound to the grid once the window has loaded.
 */
using DoorManageToolsClient.Entity;
using DoorManageToolsClient.Util;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace DoorManageToolsClient.Forms
{

    public partial class FormShowImportFail : WindowBase
    {

        #region Member
        private List<PersonInfo> personInfoList = new List<PersonInfo>();
        #endregion

        #region Constructor
        public FormShowImportFail(List<PersonInfo> personInfos)
        {
            InitializeComponent();
            SetWindowProperty(this);
            personInfoList = personInfos;
            this.Loaded += FormShowImportFail_Loaded;
        }
        #endregion

        #region Event
        private void FormShowImportFail_Loaded(object sender, RoutedEventArgs e)
        {
            // The grid is given the caller's list reference itself, so a null argument gives an
            // empty grid.
            dgShowPersons.ItemsSource = personInfoList;
        }
        #endregion

        #region Method

        #endregion

    }
}
