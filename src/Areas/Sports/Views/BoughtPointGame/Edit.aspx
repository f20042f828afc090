<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.Models.BoughtPointGame>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Editar compra de puntos</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Editar compra de puntos (juego)</h2>
    <% using (Html.BeginForm()) { %>
        <%= Html.Hidden("Status") %>
        <% Html.RenderPartial("BoughtPointGameForm", Model); %>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
</asp:Content>
