/*
 * Callback type that receives a page number when paging changes.
 */
namespace DoorManageToolsClient
{
    public delegate void PaginationDelegate(int page);
}
