<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.ViewModels.AccountViewModel>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Editar usuario</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Editar usuario</h2>
    <% using (Html.BeginForm("Edit", "Account", new { area = "" })) { %>
        <% Html.RenderPartial("AccountForm", Model); %>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
</asp:Content>
