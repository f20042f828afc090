<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.Models.ViewModels.GamePlayerCreateViewModel>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Nuevo enfrentamiento</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Nuevo enfrentamiento</h2>
    <% using (Html.BeginForm("Create", "GamePlayer")) { %>
        <%= Html.Hidden("gameId", Model.GameId) %>
        <% Html.RenderPartial("MatchupForm", Model); %>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver", "Index", new { GameCode = Model.GameId }) %></p>
    <% } %>
</asp:Content>
