<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.Models.DefinedGamePointViewModel>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Nuevo total por periodo</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Nuevo total por periodo</h2>
    <% using (Html.BeginForm()) { %>
        <% Html.RenderPartial("DefinedGamePointForm", Model); %>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
    <h3>Últimos agregados</h3>
    <table>
        <tr><th>Periodo</th><th>Puntos base</th><th>Precio base</th><th>Dirección</th><th>Total de puntos</th><th>Precio over</th><th>Precio under</th></tr>
        <% foreach (var item in (IEnumerable<Gambling.Models.DefinedGamePoint>)ViewData["LastInserted"]) { %>
        <tr><td><%= Html.Encode(item.BetTypePeriod.Name) %></td><td><%= item.BasePoints %></td><td><%= item.BasePrice %></td>
            <td><%= Gambling.Models.Constants.GetPointDirectionDescription(item.Type) %></td><td><%= item.PointsTotal %></td><td><%= item.PriceOver %></td><td><%= item.PriceUnder %></td></tr>
        <% } %>
    </table>
</asp:Content>
