<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.Models.Player>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Nuevo jugador</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Nuevo jugador</h2>
    <% using (Html.BeginForm()) { %>
        <% Html.RenderPartial("PlayerForm", Model); %>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
    <h3>Jugadores recientes</h3>
    <ul>
    <% foreach (var player in (IEnumerable<Gambling.Models.Player>)ViewData["LastInserted"] ?? new Gambling.Models.Player[0]) { %>
        <li>[<%= player.Id %>] <%= Html.Encode(player.Name) %></li>
    <% } %>
    </ul>
</asp:Content>
