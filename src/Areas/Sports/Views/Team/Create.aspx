<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.Models.Team>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Nuevo equipo</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Nuevo equipo</h2>
    <% using (Html.BeginForm()) { %>
        <% Html.RenderPartial("TeamForm", Model); %>
        <fieldset>
            <legend>Primer alias (su código se asigna al guardar)</legend>
            <p><label for="TeamAlias_PrintName">Nombre impreso:</label> <%= Html.TextBox("TeamAlias.PrintName") %></p>
            <p><label for="TeamAlias_DisplayName">Nombre desplegado:</label> <%= Html.TextBox("TeamAlias.DisplayName") %></p>
        </fieldset>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
    <h3>Equipos recientes</h3>
    <ul>
    <% foreach (var team in (IEnumerable<Gambling.Models.Team>)ViewData["RecentTeams"] ?? new Gambling.Models.Team[0]) { %>
        <li><%= Html.Encode(team.Name) %></li>
    <% } %>
    </ul>
</asp:Content>
