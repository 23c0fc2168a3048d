/*
 * Keeps paging state for a list and turns page commands into calls to PaginationDelegate with the
 * page number the owner should load. setPageInfo works out the page count from the record count
 * and the page size. Each command updates CurPage first and then calls the delegate, so the
 * delegate must be assigned before any command runs. Next and previous do nothing at the ends, and
 * changing the page size through the combo box goes back to page 1.
 */
using DoorManageToolsClient.UCControl;
using System;
using System.Windows.Input;
using System.Windows;
using DoorManageToolsClient;

namespace DoorManageToolsClient
{
    public class UcPageViewModel : ViewModelBase
    {
        private int totalPage;
        private int recordsCount;
        /// <summary>
        /// These starting values match the defaults of setPageInfo.
        /// </summary>
        private int curPage = 1;
        private int pageSize = 10;
        private PaginationDelegate paginationDelegate;
        private RelayCommand firstPageCommand;
        private RelayCommand lastPageCommand;
        private RelayCommand nextPageCommand;
        private RelayCommand prePageCommand;
        private RelayCommand cbSelectionChanged;

        public UcPageViewModel()
        {
            
        }

        /// <summary>
        /// TotalPage is a ceiling division computed from the pageSize argument before PageSize is
        /// stored, so pageSize must not be 0. For example, 25 records at 10 per page gives 2 + 1 =
        /// 3 pages, 20 records gives 2, and 0 records gives 0.
        /// </summary>
        public void setPageInfo(int recordsCount,int curPage = 1,int pageSize = 10)
        {
            this.RecordsCount = recordsCount;
            this.TotalPage = recordsCount / pageSize + (recordsCount % pageSize > 0 ? 1 : 0);
            this.CurPage = curPage;
            this.PageSize = pageSize;
        }

        public ICommand FirstPageCommand
        {
            get
            {
                if (firstPageCommand == null)
                {
                    firstPageCommand = new RelayCommand(x => 
                    {
                        this.CurPage = 1;
                        // The delegate receives the page number after CurPage has been set and its
                        // change raised.
                        paginationDelegate(this.CurPage);
                    });
                }
                return firstPageCommand;
            }
        }
        public ICommand LastPageCommand
        {
            get
            {
                if (lastPageCommand == null)
                {
                    lastPageCommand = new RelayCommand(x => 
                    {
                        // With no records TotalPage is 0, so page 1 is requested, as by the first
                        // page command.
                        this.CurPage = Math.Max(this.TotalPage, 1);
                        paginationDelegate(this.CurPage);
                    });
                }
                return lastPageCommand;
            }
        }
        public ICommand NextPageCommand
        {
            get
            {
                if (nextPageCommand == null)
                {
                    nextPageCommand = new RelayCommand(x =>
                    {
                        if (this.CurPage < this.TotalPage)
                        {
                            // The prefix increment stores the new page before the call. From page
                            // 2 of 3 the delegate gets 3, and on page 3 nothing happens.
                            paginationDelegate(++CurPage);
                        }
                    });
                }
                return nextPageCommand;
            }
        }
        public ICommand PrePageCommand
        {
            get
            {
                if (prePageCommand == null)
                {
                    prePageCommand = new RelayCommand(x =>
                    {
                        if (this.CurPage > 1)
                        {
                            // This works the same way downward: from page 2 the delegate gets 1,
                            // and on page 1 nothing happens.
                            paginationDelegate(--CurPage);
                        }
                    });
                }
                return prePageCommand;
            }
        }

        public ICommand CbSelectionChanged
        {
            get
            {
                if (cbSelectionChanged == null)
                {
                    cbSelectionChanged = new RelayCommand(x =>
                    {
                        // The command parameter must be the ComboBox itself, and its SelectedValue
                        // text must parse as a whole number.
                        System.Windows.Controls.ComboBox cb = (System.Windows.Controls.ComboBox)x;
                        this.PageSize = int.Parse(cb.SelectedValue.ToString());
                        // The page info is recomputed from page 1 with the new size. For example,
                        // 25 records with a size of 20 gives TotalPage 2 and CurPage 1, and the
                        // delegate then gets 1.
                        setPageInfo(RecordsCount, 1, PageSize);
                        paginationDelegate(this.CurPage);
                    });
                }
                return cbSelectionChanged;
            }
        }

        public Window WindowSelf { get; set; }
        public int CurPage 
        { 
            get { return curPage; } 
            set 
            { 
                curPage = value;
                OnPropertyChanged("CurPage");
            } 
        }
        public PaginationDelegate PaginationDelegate { get => paginationDelegate; set => paginationDelegate = value; }
        public int RecordsCount 
        { 
            get => recordsCount; 
            set 
            { 
                recordsCount = value;
                OnPropertyChanged("RecordsCount");
            } 
        }
        public int TotalPage 
        {
            get => totalPage;
            set
            {
                totalPage = value;
                OnPropertyChanged("TotalPage");
            }
        }
        /// <summary>
        /// Unlike the other paging properties, PageSize raises no change notification.
        /// </summary>
        public int PageSize { get => pageSize; set => pageSize = value; }
    }
}
