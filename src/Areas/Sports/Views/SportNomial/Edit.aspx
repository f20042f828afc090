<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.ViewModels.SportNomialViewModel>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Editar nominal</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Editar nominal</h2>
    <% using (Html.BeginForm()) { %>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
        <% Html.RenderPartial("SportNomialForm", Model); %>
    <% } %>
</asp:Content>
