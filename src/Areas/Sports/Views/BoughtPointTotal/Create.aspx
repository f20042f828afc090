<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.Models.BoughtPointTotal>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Nueva compra de puntos</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Nueva compra de puntos (totales)</h2>
    <% using (Html.BeginForm()) { %>
        <% Html.RenderPartial("BoughtPointTotalForm", Model); %>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
    <h3>Últimas agregadas</h3>
    <table>
        <tr><th>Liga</th><th>Tope inferior</th><th>Tope superior</th><th>Puntos</th><th>Macho</th><th>Hembra</th></tr>
        <% foreach (var item in (IEnumerable<Gambling.Models.BoughtPointTotal>)ViewData["LastInserted"]) { %>
        <tr><td><%= Html.Encode(item.Division.Name) %></td><td><%= item.UnderTop %></td><td><%= item.UpperTop %></td>
            <td><%= item.BoughtPoints %></td><td><%= item.Male %></td><td><%= item.Female %></td></tr>
        <% } %>
    </table>
</asp:Content>
