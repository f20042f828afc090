namespace BrineRia.Model.Grid
{
    /// <summary>
    /// jqGrid search operators; the string values are the codes the grid posts in filters.
    /// </summary>
    public enum WhereOperation
    {
        [StringValue("eq")] Equal,
        [StringValue("ne")] NotEqual,
        [StringValue("lt")] Less,
        [StringValue("le")] LessEqual,
        [StringValue("gt")] Greater,
        [StringValue("ge")] GreaterOrEqual,
        [StringValue("cn")] Contains
    }
}
