<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Panel de loterías</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Panel de loterías</h2>
    <p>Bienvenido a la administración de loterías.</p>
    <% Html.RenderPartial("DashboardResults"); %>
    <% Html.RenderPartial("DashboardCharts"); %>
</asp:Content>
