<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<List<IGrouping<Gambling.Models.BetTypePeriod, Gambling.Models.ViewModels.BetLineViewModel>>>" %>
<%-- The other team bet lines, grouped by period, numbered after the two default lines. --%>
<% int index = 2;
   foreach (var period in Model) { %>
    <tr><th colspan="16"><%= Html.Encode(period.Key != null ? period.Key.Name : "") %></th></tr>
    <% foreach (var line in period) { line.Index = index++; Html.RenderPartial("BetLineFields", line); } %>
<% } %>
