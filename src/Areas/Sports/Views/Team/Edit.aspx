<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.Models.Team>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Editar equipo</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Editar equipo</h2>
    <% using (Html.BeginForm()) { %>
        <% Html.RenderPartial("TeamForm", Model); %>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
    <h3>Alias</h3>
    <ul>
    <% foreach (var alias in (IEnumerable<Gambling.Models.TeamAlias>)ViewData["Aliases"] ?? new Gambling.Models.TeamAlias[0]) { %>
        <li>[<%= alias.Code %>] <%= Html.Encode(alias.PrintName) %> / <%= Html.Encode(alias.DisplayName) %></li>
    <% } %>
    </ul>
</asp:Content>
