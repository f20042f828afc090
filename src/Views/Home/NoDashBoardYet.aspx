<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Inicio</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Inicio</h2>
    <p>Todavía no hay un panel para su perfil; use el menú para llegar a sus páginas.</p>
    <% Html.RenderPartial("DashboardResults"); %>
</asp:Content>
