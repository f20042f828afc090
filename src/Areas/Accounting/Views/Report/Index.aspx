<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Reportes</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Reportes</h2>
    <%= Html.RenderReportsList("Detail", "Report") %>
</asp:Content>
