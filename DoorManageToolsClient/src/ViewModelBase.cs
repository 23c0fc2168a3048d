/*
 * Gives view models property change notification and an overridable dispose step that does nothing
 * here. It also provides a WinForms Yes/No warning box that returns true only when Yes is chosen.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DoorManageToolsClient
{
    /// <summary>
    /// 基准ViewModel，定义了公共的属性和公共方法
    /// </summary>
    public abstract class ViewModelBase : INotifyPropertyChanged, IDisposable
    {


        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// When called from a setter without an argument, CallerMemberName fills in that property's
        /// name; the setters in SearchDeviceViewModel pass the name explicitly instead.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName]string propertyName = "")
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        public virtual string DisplayName { get; set; }


        #region 释放资源
        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
        {
            // Dispose only forwards to OnDispose, so subclasses put their cleanup in the override.
            this.OnDispose();
        }

        /// <summary>
        /// 具体的释放操作
        /// </summary>
        protected virtual void OnDispose()
        {
        }

        #endregion

        /// <summary>
        /// 信息确认框
        /// </summary>
        /// <param name="title">标题</param>
        /// <param name="content">内容</param>
        /// <returns>true: 选择“是”; false: 选择“否”</returns>
        protected bool ShowConfirmInfo(string title, string content)
        {
            var result = System.Windows.Forms.MessageBox.Show(content, title,
                System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning,
                System.Windows.Forms.MessageBoxDefaultButton.Button1);

            return (result == System.Windows.Forms.DialogResult.Yes);
        }
    }
}
