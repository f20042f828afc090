<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.Models.BoughtPointGame>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Nueva compra de puntos</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Nueva compra de puntos (juego)</h2>
    <% using (Html.BeginForm()) { %>
        <% Html.RenderPartial("BoughtPointGameForm", Model); %>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
    <h3>Últimas agregadas</h3>
    <table>
        <tr><th>Liga</th><th>Línea inicial</th><th>Línea final</th><th>Puntos</th><th>Macho</th><th>Hembra</th></tr>
        <% foreach (var item in (IEnumerable<Gambling.Models.BoughtPointGame>)ViewData["LastInserted"]) { %>
        <tr><td><%= Html.Encode(item.Division.Name) %></td><td><%= item.InitialSpread %></td><td><%= item.FinalSpread %></td>
            <td><%= item.BoughtPoints %></td><td><%= item.Male %></td><td><%= item.Female %></td></tr>
        <% } %>
    </table>
</asp:Content>
