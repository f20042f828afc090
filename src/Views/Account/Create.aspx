<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.ViewModels.AccountViewModel>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Nuevo usuario</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Nuevo usuario</h2>
    <% using (Html.BeginForm()) { %>
        <% Html.RenderPartial("AccountForm", Model, new ViewDataDictionary(ViewData) { { "NewUser", true } }); %>
        <p><input type="submit" value="Crear usuario" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
</asp:Content>
