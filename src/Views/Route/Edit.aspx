<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.Models.Route>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Editar ruta</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Editar ruta</h2>
    <% using (Html.BeginForm()) { %>
        <% Html.RenderPartial("RouteForm", Model); %>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
</asp:Content>
