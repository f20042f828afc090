<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.Models.TeamAlias>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Editar alias</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Editar alias</h2>
    <% using (Html.BeginForm()) { %>
        <% Html.RenderPartial("TeamAliasForm", Model); %>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
</asp:Content>
