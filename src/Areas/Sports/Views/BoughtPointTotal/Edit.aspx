<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.Models.BoughtPointTotal>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Editar compra de puntos</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Editar compra de puntos (totales)</h2>
    <% using (Html.BeginForm()) { %>
        <%= Html.Hidden("Status") %>
        <% Html.RenderPartial("BoughtPointTotalForm", Model); %>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
</asp:Content>
