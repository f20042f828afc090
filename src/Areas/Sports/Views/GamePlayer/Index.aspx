<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.ViewModels.GamePlayerIndexViewModel>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Jugadores por juego</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Enfrentamientos: [<%= Model.Game.TeamAsA.Code %>] <%= Html.Encode(Model.Game.TeamAsA.PrintName) %> vs [<%= Model.Game.TeamAsB.Code %>] <%= Html.Encode(Model.Game.TeamAsB.PrintName) %></h2>
    <p><%= Html.ActionLink("Nuevo enfrentamiento", "Create", new { gameId = Model.GameCode }) %> |
       <%= Html.ActionLink("Volver a los juegos", "Index", "Game") %></p>
    <p><%= Model.RowCount %> enfrentamiento(s).</p>
    <% Html.RenderPartial("SimpleMatchupsList", Model.Rows.ToList()); %>
    <h3>Jugadores de <%= Html.Encode(Model.Game.TeamAsA.PrintName) %></h3>
    <p><%= Html.Encode(string.Join(", ", Model.TeamAPlayers.Select(p => p.Name).ToArray())) %></p>
    <h3>Jugadores de <%= Html.Encode(Model.Game.TeamAsB.PrintName) %></h3>
    <p><%= Html.Encode(string.Join(", ", Model.TeamBPlayers.Select(p => p.Name).ToArray())) %></p>
</asp:Content>
