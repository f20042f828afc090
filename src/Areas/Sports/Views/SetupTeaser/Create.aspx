<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.Models.SetupTeaser>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Nuevo teaser</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Nuevo teaser</h2>
    <% using (Html.BeginForm()) { %>
        <% Html.RenderPartial("SetupTeaserForm", Model); %>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
    <h3>Últimos agregados</h3>
    <table>
        <tr><th>Deporte</th><th>Liga</th><th>Periodo</th><th>Tipo de apuesta</th><th>Selecciones</th><th>Puntos</th></tr>
        <% foreach (var item in (IEnumerable<Gambling.Models.SetupTeaser>)ViewData["LastInserted"]) { %>
        <tr><td><%= Html.Encode(item.Division.Sport.Name) %></td><td><%= Html.Encode(item.Division.Name) %></td><td><%= Html.Encode(item.BetType.Period.Name) %></td>
            <td><%= Html.Encode(item.BetType.Name) %></td><td><%= item.PickItems %></td><td><%= item.Points %></td></tr>
        <% } %>
    </table>
</asp:Content>
