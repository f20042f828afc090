<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.Models.Sport>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Nuevo deporte</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Nuevo deporte</h2>
    <% using (Html.BeginForm()) { %>
        <% Html.RenderPartial("SportForm", Model); %>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
</asp:Content>
