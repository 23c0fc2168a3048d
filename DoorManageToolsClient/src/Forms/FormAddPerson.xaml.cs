/*
 * Opens the dialog for adding or editing a person on a device. The constructor wires an
 * AddPersonViewModel to this window, the user management view model, the operation type, the
 * person and the device. It fills the period combo box from the device's periods and the sex box
 * from a fixed dictionary. When a person is given, their fields and face image replace the
 * defaults.
 */
using DoorManageToolsClient.Entity;
using DoorManageToolsClient.Util;
using System;
using System.Collections.Generic;

namespace DoorManageToolsClient.Forms
{

    public partial class FormAddPerson : WindowBase
    {

        #region Member
        private UcUserManageViewModel ucUserManageView;
        #endregion
        #region Constructor
        public FormAddPerson(OperationType opDeviceType, DeviceInfo device, UcUserManageViewModel ucUserManageViewModel, PersonInfo personInfo)
        {
            InitializeComponent();
            SetWindowProperty(this);
            ucUserManageView = ucUserManageViewModel;
            AddPersonViewModel viewModel = new AddPersonViewModel(ucUserManageViewModel) { WindowSelf = this, UpdateDeviceType = opDeviceType, PersonInfo = personInfo ,DevInfo = device};
            this.DataContext = viewModel;
            // Today's date is the default birthday; an edited person's SzBirthday overwrites it
            // further down.
            dpBirthDay.Text = DateTime.Now.ToString(CommonConst.DateFormat_YMD);

            // getPeriodDic runs a period search for the device here, while the window is still
            // being built.
            ComboBoxDicUtil.BindingComboBox(cbPeriodID, getPeriodDic(device), 0);
            ComboBoxDicUtil.BindingComboBox(cbSex, ComboBoxDicUtil.SexDic(), 0);
            if (personInfo != null)
            {
                txtPersonCode.Text = personInfo.SzID;
                txtPersonName.Text = personInfo.SzName;
                cbSex.SelectedValue=personInfo.S32Gender;
                txtDepartment.Text = personInfo.SzGroupID;
                dpBirthDay.Text = personInfo.SzBirthday;
                txtProvince.Text = personInfo.SzProvince;
                txtCity.Text = personInfo.SzCity;
                txtCardNo.Text = personInfo.SzCardID;
                cbPeriodID.SelectedValue=personInfo.U32TimeSecID;
                txtIDCode.Text = personInfo.SzIdNo;
                txtNationality.Text = personInfo.SzNationality;
            
                // Needs ucUserManageView, assigned above, because the image is fetched through
                // that view model.
                GetPersonImage(device, personInfo);
            }
        }
        #endregion
        #region Method
        private Dictionary<int, string> getPeriodDic(DeviceInfo device)
        {
            // A separate UcPeriodInfoViewModel, built with null, is used only to run the search
            // and read PeriodInfoList right after it.
            UcPeriodInfoViewModel ucPeriodInfoViewModel = new UcPeriodInfoViewModel(null);
            ucPeriodInfoViewModel.DevInfo = device;
            ucPeriodInfoViewModel.SearchPeriodInfos();
            Dictionary<int, string> dic = ComboBoxDicUtil.PeriodIDDic();
            if (ucPeriodInfoViewModel.PeriodInfoList != null
                 && ucPeriodInfoViewModel.PeriodInfoList.Count > 0)
            {
                foreach (PeriodInfo periodInfo in ucPeriodInfoViewModel.PeriodInfoList)
                {
                    // Period IDs are added as keys on top of the entries from PeriodIDDic;
                    // Dictionary.Add throws ArgumentException if an ID is already a key.
                    dic.Add(periodInfo.U32TimeSecID, periodInfo.SzName);
                }
            }

            return dic;
        }

        /// <summary>
        /// 获取人员图片
        /// </summary>
        /// <param name="person"></param>
        private void GetPersonImage(DeviceInfo device, PersonInfo person)
        {
            imgFace.Source = ucUserManageView.GetPersonImage(device, person, UcUserManageViewModel.ImgFile);
        }

        #endregion
    }
}
