<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Reporte no disponible</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Reporte no disponible</h2>
    <p>No tiene permiso para ver este reporte.</p>
    <p><%= Html.ActionLink("Volver a los reportes", "Index", "Report") %></p>
</asp:Content>
