/*
 * View model behind the dialog for adding or editing a person. Commands bound by the window check
 * the typed fields, pack them into one GPNPSDKFaceAccess.ST_OPT_FACE_DATA record and pass it to
 * the owning user management view model. Before OK runs, the caller must set WindowSelf to a
 * FormAddPerson and must also set DevInfo and UpdateDeviceType; PersonInfo is used too when
 * editing. OpenFileCommand records a chosen JPEG path in imgPath and shows a preview, and
 * GetST_OPT_FACE_DATA later compresses that file into the record's image buffer. On success the
 * list is refreshed and the window closes; on failure the error text for the returned code is
 * shown and the dialog stays open.
 */
using DoorManageToolsClient.Entity;
using DoorManageToolsClient.Forms;
using DoorManageToolsClient.Util;
using netsdk;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace DoorManageToolsClient
{
    /// <summary>
    /// 人员添加界面
    /// </summary>
    public class AddPersonViewModel : ViewModelBase
    {
        #region 局部变量

        /// <summary>
        /// 用户管理控件
        /// </summary>
        private UcUserManageViewModel ucUserManageView;

        /// <summary>
        /// 当前登录设备信息
        /// </summary>
        private DeviceInfo deviceInfo;

        /// <summary>
        /// 人员信息
        /// </summary>
        private PersonInfo personInfo;
       
        /// <summary>
        /// 登录返回ID
        /// </summary>
        private IntPtr m_hUserID = IntPtr.Zero;

        /// <summary>
        /// 操作类型
        /// </summary>
        private OperationType opType;

        /// <summary>
        /// 相片路径
        /// </summary>
        private string imgPath;

        /// <summary>
        /// 图片缩略宽高
        /// </summary>
        private const int imgWidthHeight = 600;
        #endregion

        #region ctor

        /// <summary>
        /// 初始化控件
        /// </summary>
        /// <param name="ucView">对应界面主操作类</param>
        public AddPersonViewModel(UcUserManageViewModel ucView)
        {
            // The owner is kept because OkHandle sends the record through its AddPerson and then
            // calls its SearchHandle to refresh the list.
            ucUserManageView = ucView;         
        }
        #endregion
               
        #region 属性
        /// <summary>
        /// 确定命令
        /// </summary>
        private RelayCommand okCommand;

        /// <summary>
        /// 确定命令
        /// </summary>
        public RelayCommand OkCommand
        {
            get
            {
                if (null == okCommand)
                {
                    // The command is created on first read and cached, so every read returns the
                    // same instance to the binding.
                    okCommand = new RelayCommand(x => OkHandle());
                }

                return okCommand;
            }
        }
        /// <summary>
        /// 选择照片命令
        /// </summary>
        private RelayCommand openFileCommand;

        /// <summary>
        /// 选择照片命令
        /// </summary>
        public RelayCommand OpenFileCommand
        {
            get
            {
                if (null == openFileCommand)
                {
                    openFileCommand = new RelayCommand(x =>
                    {
                        // 打开文件对话框设置参数
                        string localPath = FileUtil.GetOponFilePath("jpg" + ResourceUtil.GetResourceKey("AddPersonTip_2") + "|*.jpg", CommonConst.Jpg);
                        // imgPath changes only when a file was chosen, so cancelling a later pick
                        // keeps the earlier choice that stays on screen.
                        if (!String.IsNullOrEmpty(localPath))
                        {
                            imgPath = localPath;
                            long fileSize;
                            // imgPath was already updated above, so the file is still sent on OK
                            // even when no preview image comes back here.
                            BitmapImage bi = FileUtil.LoadImageFreeze(imgPath, out fileSize);
                            if (null != bi)
                            {
                                (WindowSelf as FormAddPerson).imgFace.Source = bi;
                            }
                        }
                    });
                }

                return openFileCommand;
            }
        }
        /// <summary>
        /// 取消命令
        /// </summary>
        private RelayCommand cancelCommand;

        /// <summary>
        /// 取消命令
        /// </summary>
        public ICommand CancelCommand
        {
            get
            {
                if (null == cancelCommand)
                {
                    cancelCommand = new RelayCommand(x => CancelHandle());
                }

                return cancelCommand;
            }
        }

        /// <summary>
        /// 窗口
        /// </summary>
        public Window WindowSelf
        {
            // The window must be a FormAddPerson, because the commands and GetST_OPT_FACE_DATA
            // cast it with 'as' and then read its controls directly.
            get;
            set;
        }
        #endregion

        #region 方法
        /// <summary>
        /// 处理查询命令
        /// </summary>
        private void OkHandle()
        {
            bool isSuccess = false;
            // deviceInfo comes from the DevInfo setter and must be set before OK; its Id brackets
            // the device call below.
            string deviceId = deviceInfo.Id;
            FormAddPerson win = WindowSelf as FormAddPerson;
            #region 参数错误判断
            // These limits count characters. The name, department, nationality, province and city
            // must also fit their 64- or 32-byte buffers after UTF-8 conversion. Name is required;
            // every other field may be empty.
            int param_maxlen = 22;
            // Each check shows a localized tip by resource key and returns before any device work.
            // Example: a 21-character Chinese name passes the 22-character limit but takes 63
            // UTF-8 bytes and fits. A 22-character Chinese name takes 66 bytes and is rejected.
            string param = EncodingUtil.GetCtrlText(win.txtPersonName.Text);
            if (String.IsNullOrEmpty(param) || param.Length > param_maxlen || Encoding.UTF8.GetByteCount(param) > CommonConst.Len64)
            {
                CommonUtil.ShowBox("FormAddPerson_PersonName_Tip", ""); // 人员姓名不能为空且长度在22以下！
                return;
            }
            param_maxlen = 20;
            // The person code becomes szID, which is the key used below to look up the error code.
            // It may be empty here.
            param = EncodingUtil.GetCtrlText(win.txtPersonCode.Text);
            if (!String.IsNullOrEmpty(param) && param.Length > param_maxlen)
            {
                CommonUtil.ShowBox("FormAddPerson_PersonCode_Tip", ""); // 人员工号的建议值小于20！
                return;
            }
            // This 30-character limit is shared by the card number, nationality, province, city
            // and ID number, and they all use the same tip. For the 32-byte fields the byte check
            // usually bites first: 11 Chinese characters are only 11 characters but take 33 bytes.
            param_maxlen = 30;
            param = EncodingUtil.GetCtrlText(win.txtCardNo.Text);
            string maxLen_tip = "FormAddPersonTip_2";
            if (!String.IsNullOrEmpty(param) && param.Length > param_maxlen)
            {
                CommonUtil.ShowBox(maxLen_tip, "");
                return;
            }
            param = EncodingUtil.GetCtrlText(win.txtNationality.Text);
            if (!String.IsNullOrEmpty(param) && (param.Length > param_maxlen || Encoding.UTF8.GetByteCount(param) > CommonConst.Len32))
            {
                CommonUtil.ShowBox(maxLen_tip, ""); // 输入的国家值超出允许长度
                return;
            }
            param = EncodingUtil.GetCtrlText(win.txtProvince.Text);
            if (!String.IsNullOrEmpty(param) && (param.Length > param_maxlen || Encoding.UTF8.GetByteCount(param) > CommonConst.Len32))
            {
                CommonUtil.ShowBox(maxLen_tip, ""); // 输入省份值超出允许长度
                return;
            }
            param = EncodingUtil.GetCtrlText(win.txtCity.Text);
            if (!String.IsNullOrEmpty(param) && (param.Length > param_maxlen || Encoding.UTF8.GetByteCount(param) > CommonConst.Len32))
            {
                CommonUtil.ShowBox(maxLen_tip, ""); // 输入城市值超出允许长度
                return;
            }
            // Department has no character limit, only the 64-byte check. Empty text counts as 0
            // bytes and passes.
            if (Encoding.UTF8.GetByteCount(EncodingUtil.GetCtrlText(win.txtDepartment.Text)) > CommonConst.Len64)
            {
                CommonUtil.ShowBox(maxLen_tip, ""); // 输入部门值超出允许长度
                return;
            }
            param = EncodingUtil.GetCtrlText(win.txtIDCode.Text);
            if (!String.IsNullOrEmpty(param) && param.Length > param_maxlen)
            {
                CommonUtil.ShowBox(maxLen_tip, ""); // 输入证件号码超出允许长度
                return;
            }
            #endregion

            // Begin and End are paired through finally, so EndInitDevice still runs if building
            // the record or AddPerson throws.
            LoginUtil.BeginInitDevice(deviceId);
            try
            {
                List<GPNPSDKFaceAccess.ST_OPT_FACE_DATA> faceDatas = new List<GPNPSDKFaceAccess.ST_OPT_FACE_DATA>();
                faceDatas.Add(GetST_OPT_FACE_DATA());
                Dictionary<string, Int64> dic = new Dictionary<string, long>();
                // AddPerson receives a one-item list and returns a collection. Only an empty
                // result counts as success. The third argument is true for Add and false for
                // Update, and dic receives error codes keyed by record ID.
                isSuccess = (ucUserManageView.AddPerson(faceDatas, out dic, opType == OperationType.Add ? true : false, true, 0).Count <= 0) ? true : false;
                if (!isSuccess)
                {
                    // The single record's szID is used to read its code from dic and show the
                    // matching error text.
                    MessageBox.Show(ErroCodeUtil.GetErroInfoByCode(dic[faceDatas[0].szID]));
                }
            }
            finally
            {
                LoginUtil.EndInitDevice(deviceId);
            }
            if (isSuccess)
            {
                // Refresh and close happen only after EndInitDevice has run in the finally block.
                ucUserManageView.SearchHandle(true);//添加成功后，刷新当前页
                CancelHandle();
            }
        }
        /// <summary>
        /// 处理取消命令
        /// </summary>
        private void CancelHandle()
        {
            // The window is closed both by Cancel and after a successful OK.
            WindowSelf.Close();
        }

        /// <summary>
        /// 用户添加修改类型
        /// </summary>
        public OperationType UpdateDeviceType
        {
            get
            {
                return opType;
            }
            set
            {
                // opType chooses add or update in the AddPerson call. It also decides whether the
                // existing image file is resent when no new photo was picked.
                opType = value;
            }
        }
        /// <summary>
        /// 设置添加设备参数
        /// </summary>
        public DeviceInfo DevInfo
        {
            set
            {
                deviceInfo = value;
                // The setter also looks up the login handle for the device's Id, so the value
                // assigned must not be null.
                m_hUserID = LoginUtil.GetLoginId(deviceInfo.Id);
            }
            get
            {
                return deviceInfo;
            }
        }

        /// <summary>
        /// 人员详细信息
        /// </summary>
        public PersonInfo PersonInfo
        {
            set
            {
                // When this is null, as when adding, szFaceID is sent as an empty string.
                personInfo = value;
            }
            get
            {
                return personInfo;
            }
        }

        /// <summary>
        /// 获取人员信息
        /// </summary>
        private GPNPSDKFaceAccess.ST_OPT_FACE_DATA GetST_OPT_FACE_DATA()
        {
            GPNPSDKFaceAccess.ST_OPT_FACE_DATA stFaceData = new GPNPSDKFaceAccess.ST_OPT_FACE_DATA();
            FormAddPerson win = WindowSelf as FormAddPerson;
            #region 人员基本信息
            // szID holds the person code text as typed. OkHandle uses it to find the error code in
            // dic.
            stFaceData.szID = EncodingUtil.GetCtrlText(win.txtPersonCode.Text);
            int param_maxlen = CommonConst.Len64;
            // This is a fixed 64-byte zero-filled buffer; shorter UTF-8 text leaves trailing
            // zeros. OkHandle has checked that the converted bytes fit.
            stFaceData.szName = new byte[param_maxlen];
            // The UTF-8 bytes are copied to the start of the zeroed buffer. A null result skips
            // the copy and leaves the buffer all zeros.
            byte[] name = EncodingUtil.ANSItoUTF8(EncodingUtil.GetCtrlText(win.txtPersonName.Text));
            if (null != name)
            {
                Array.Copy(name, stFaceData.szName, name.Length);
            }
            // Gender and time period both need a selected item whose value parses as an unsigned
            // integer.
            stFaceData.s32Gender = uint.Parse(win.cbSex.SelectedValue.ToString());
            // The department text goes into the access group ID field, which uses the same 64-byte
            // size as the name.
            stFaceData.stAccessFace.szGroupID = new byte[param_maxlen];
            byte[] department = EncodingUtil.ANSItoUTF8(EncodingUtil.GetCtrlText(win.txtDepartment.Text));
            if (null != department)
            {
                Array.Copy(department, stFaceData.stAccessFace.szGroupID, department.Length); //部门ID
            }
            // The birthday is sent as the date picker's displayed text, with no conversion.
            stFaceData.szBirthday = win.dpBirthDay.Text; // 出生日期
            // Nationality, province and city use 32-byte buffers, checked in OkHandle.
            param_maxlen = CommonConst.Len32;
            stFaceData.szNationality = new byte[param_maxlen];
            byte[] nationality = EncodingUtil.ANSItoUTF8(EncodingUtil.GetCtrlText(win.txtNationality.Text));
            if (null != nationality)
            {
                Array.Copy(nationality, stFaceData.szNationality, nationality.Length);//国家
            }
            stFaceData.szProvince = new byte[param_maxlen];
            byte[] province = EncodingUtil.ANSItoUTF8(EncodingUtil.GetCtrlText(win.txtProvince.Text));
            if (null != province)
            {
                Array.Copy(province, stFaceData.szProvince, province.Length); //省份
            }
            stFaceData.szCity = new byte[param_maxlen];
            byte[] city = EncodingUtil.ANSItoUTF8(EncodingUtil.GetCtrlText(win.txtCity.Text));
            if (null != city)
            {
                Array.Copy(city, stFaceData.szCity, city.Length); //城市
            }
            // The ID number and card number are passed as strings, limited only to 30 characters
            // by OkHandle.
            stFaceData.szIdNo = EncodingUtil.GetCtrlText(win.txtIDCode.Text); //证件号码
            #endregion

            #region 权限相关信息
            stFaceData.stAccessFace.szCardID = EncodingUtil.GetCtrlText(win.txtCardNo.Text);
            stFaceData.stAccessFace.u32TimeSecID = uint.Parse(win.cbPeriodID.SelectedValue.ToString());
            #endregion
            #region 相片信息
            // The image buffer always has the full ALVEREN_ACCESS_FACE_IMAGE_MAX size, and
            // u32ImageSize tells how many leading bytes are used. Size stays 0 when no image is
            // sent.
            stFaceData.u32ImageSize = 0;
            stFaceData.szImageBuf = new byte[GPNPSDKFaceAccess.ALVEREN_ACCESS_FACE_IMAGE_MAX];
            stFaceData.szFaceID = personInfo == null ? "" : personInfo.SzFaceID;
            // A newly picked file wins. Otherwise, on Update with an image showing, the file named
            // by the static UcUserManageViewModel.ImgFile is compressed and sent instead. In every
            // other case no image is sent.
            if (!String.IsNullOrEmpty(imgPath))
            {
                byte[] imgBytes = CompressUtil.GetCompressImageBytes(imgPath, 90, 64);
                if (null != imgBytes)
                {
                    stFaceData.u32ImageSize = Convert.ToUInt32(imgBytes.Length);
                    Array.Copy(imgBytes, stFaceData.szImageBuf, imgBytes.Length);
                }
            }
            else if (OperationType.Update == opType && null != win.imgFace.Source)
            {
                // This path lets an update without a new pick still send image bytes, taken from
                // the file path held on UcUserManageViewModel.
                byte[] imgBytes = CompressUtil.GetCompressImageBytes(UcUserManageViewModel.ImgFile, 90, 64);
                if (null != imgBytes)
                {
                    stFaceData.u32ImageSize = Convert.ToUInt32(imgBytes.Length);
                    Array.Copy(imgBytes, stFaceData.szImageBuf, imgBytes.Length);
                }
            }
            #endregion

            // The returned record is the only item in the list that OkHandle sends.
            return stFaceData;
        }
        #endregion
    }
}
