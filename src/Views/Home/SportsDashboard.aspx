<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Panel de deportivas</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Panel de deportivas</h2>
    <p>Bienvenido a la administración de apuestas deportivas.</p>
    <% Html.RenderPartial("DashboardResults"); %>
    <% Html.RenderPartial("DashboardCharts"); %>
</asp:Content>
