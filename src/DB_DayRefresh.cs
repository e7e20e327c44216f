// 每日刷怪表的一行
public class DB_DayRefresh
{
    /// <summary>
    /// Set by property name from the query's Id and Day columns.
    /// </summary>
    public int Id { get; set; }
    public int Day { get; set; }
}
