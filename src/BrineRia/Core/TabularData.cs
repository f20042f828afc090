namespace BrineRia.Core
{
    /// <summary>
    /// One jqGrid row: the row id and the cell texts in column order.
    /// </summary>
    public class TabularData
    {
        public int id { get; set; }
        public string[] cell { get; set; }
    }

    /// <summary>
    /// One slice of a pie chart.
    /// </summary>
    public class PieChartData
    {
        public string Title { get; set; }
        public decimal Value { get; set; }
    }
}
