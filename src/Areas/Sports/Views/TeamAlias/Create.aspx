<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.Models.TeamAlias>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Nuevo alias</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Nuevo alias</h2>
    <% using (Html.BeginForm()) { %>
        <% Html.RenderPartial("TeamAliasForm", Model); %>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
    <h3>Alias recientes</h3>
    <ul>
    <% foreach (var alias in (IEnumerable<Gambling.Models.TeamAlias>)ViewData["RecentTeamAliases"] ?? new Gambling.Models.TeamAlias[0]) { %>
        <li>[<%= alias.Code %>] <%= Html.Encode(alias.PrintName) %></li>
    <% } %>
    </ul>
</asp:Content>
