namespace velrora.pro.api;

/// <summary>
/// One page of query results with the paging figures it was cut by.
/// </summary>
public class PagedResult<T>
{
    public int CurrentPage { get; set; }
    public int PageSize { get; set; }
    public long RowCount { get; set; }
    public int PageCount { get; set; }
    public List<T> Results { get; set; } = [];
}
