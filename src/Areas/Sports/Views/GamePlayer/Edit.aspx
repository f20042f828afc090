<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.Models.ViewModels.GamePlayerCreateViewModel>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Editar enfrentamiento</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Editar enfrentamiento</h2>
    <% using (Html.BeginForm()) { %>
        <% Html.RenderPartial("MatchupForm", Model); %>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver", "Index", new { GameCode = Model.GameId }) %></p>
    <% } %>
</asp:Content>
