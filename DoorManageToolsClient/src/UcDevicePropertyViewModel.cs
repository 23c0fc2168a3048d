/*
 * Backs a property dialog. The OK command shows a fixed message box. The cancel command closes the
 * window held in WindowSelf, which must be set before cancel runs or Close is called on null. The
 * dialog also carries a device, a login handle and a user-management view model.
 */
using System;
using DoorManageToolsClient.UCControl;
using System.Windows.Input;
using System.Windows;
using DoorManageToolsClient;

namespace DoorManageToolsClient
{
    public class UcDevicePropertyViewModel : ViewModelBase
    {
        private DeviceInfo deviceInfo;
        private IntPtr loginUserIntPtr;
        private RelayCommand okCommand;
        private RelayCommand cancelCommand;
        private UcUserManageViewModel ucUserManageVM;

        public UcDevicePropertyViewModel()
        {
            
        }

        public RelayCommand OkCommand
        {
            get
            {
                if (okCommand == null)
                {
                    // The command is created on first access and then reused on every later read.
                    okCommand = new RelayCommand(x => OkHandle());
                }
                return okCommand;
            }
        }

        public ICommand CancelCommand
        {
            get
            {
                if (cancelCommand == null)
                {
                    cancelCommand = new RelayCommand(x => CancelHandle());
                }
                return cancelCommand;
            }
        }

        public Window WindowSelf { get; set; }


        private void OkHandle()
        {
            MessageBox.Show("hello");
        }

        private void CancelHandle()
        {
            this.WindowSelf.Close();
        }

        /// <summary>
        /// Of the properties here, only this one raises OnPropertyChanged, so bindings see it
        /// replaced but do not see changes to DevInfo or LoginUserIntPtr.
        /// </summary>
        public UcUserManageViewModel UcUserManageVM
        {
            get { return ucUserManageVM; }
            set
            {
                ucUserManageVM = value;
                OnPropertyChanged("UcUserManageVM");
            }
        }
        public DeviceInfo DevInfo { get => deviceInfo; set => deviceInfo = value; }
        public IntPtr LoginUserIntPtr { get => loginUserIntPtr; set => loginUserIntPtr = value; }
    }
}
