<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.Models.SportBook>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Editar banca</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Editar banca</h2>
    <% using (Html.BeginForm()) { %>
        <% Html.RenderPartial("SportBookForm", Model); %>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
</asp:Content>
