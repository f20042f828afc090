<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<List<Gambling.Models.ViewModels.TemplatePeriodViewModel>>" %>
<%-- Points added per period to the derived line, for integer and non-integer lines; posted as templatePeriodViewModels[i]. --%>
<% if (Model.Count > 0) { %>
<h3>Puntos por periodo</h3>
<table>
    <tr><th>Periodo</th><th>Línea</th><th>Local macho</th><th>Local hembra</th><th>Visitante macho</th><th>Visitante hembra</th></tr>
    <% for (int i = 0; i < Model.Count; i++) {
           var period = Model[i];
           string prefix = "templatePeriodViewModels[" + i + "]."; %>
    <tr>
        <td><%= Html.Encode(period.BetTypePeriod.Name) %>
            <input type="hidden" name="templatePeriodViewModels.Index" value="<%= i %>" />
            <%= Html.Hidden(prefix + "BetTypePeriodId", period.BetTypePeriod.Id) %>
            <%= Html.Hidden(prefix + "IsInteger", period.IsInteger) %></td>
        <td><%= period.IsInteger ? "Entera" : "No entera" %></td>
        <td><%= Html.TextBox(prefix + "AddToLocalMaleScore", period.AddToLocalMaleScore, new { size = 6 }) %></td>
        <td><%= Html.TextBox(prefix + "AddToLocalFemaleScore", period.AddToLocalFemaleScore, new { size = 6 }) %></td>
        <td><%= Html.TextBox(prefix + "AddToVisitorMaleScore", period.AddToVisitorMaleScore, new { size = 6 }) %></td>
        <td><%= Html.TextBox(prefix + "AddToVisitorFemaleScore", period.AddToVisitorFemaleScore, new { size = 6 }) %></td>
    </tr>
    <% } %>
</table>
<% } %>
