<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.ViewModels.CompanyViewModel>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Nueva empresa</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Nueva empresa</h2>
    <% using (Html.BeginForm()) { %>
        <% Html.RenderPartial("CompanyForm", Model); %>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
</asp:Content>
