<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<IEnumerable<IGrouping<Gambling.Models.BetTypePeriod, Gambling.Models.ViewModels.BetTemplatesFieldViewModel>>>" %>
<%-- The other fields of the template, one block per period; entries numbered from 1 (0 is the base field). --%>
<% int index = 1;
   foreach (var period in Model) { %>
    <h3><%= Html.Encode(period.Key.Name) %></h3>
    <% foreach (var field in period) { field.Index = index++; Html.RenderPartial("BetTemplateField", field); } %>
<% } %>
