<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.Models.ViewModels.Lottery.BetScrutinyDaysNotScrutedViewModel>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Días pendientes de escrutar</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Días pendientes de escrutar</h2>
    <% if (!Model.PendingDays.Any()) { %>
        <p>No hay días pendientes de escrutar.</p>
    <% } else { %>
    <table>
        <tr><th>Fecha</th><th></th></tr>
        <% foreach (var day in Model.PendingDays) { %>
        <tr>
            <td><%= day.ToShortDateString() %></td>
            <td><% using (Html.BeginForm("MakeBetScrutinyByDate", "BetScrutiny")) { %>
                <input type="hidden" name="ScrutinyDate" value="<%= day.ToString("yyyy-MM-dd") %>" />
                <input type="submit" value="Escrutar" />
            <% } %></td>
        </tr>
        <% } %>
    </table>
    <% if (Model.HasMoreResults) { %>
        <p>Se muestran los <%= Model.MaxResultsShown %> días más recientes; hay más días pendientes.</p>
    <% } %>
    <% } %>
    <p><%= Html.ActionLink("Volver", "Index") %></p>
</asp:Content>
