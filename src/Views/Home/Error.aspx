<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Error</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Error</h2>
    <p>Se produjo un error al procesar su solicitud. El error fue registrado.</p>
    <p><%= Html.ActionLink("Volver al inicio", "Index", "Home", new { area = "" }, null) %></p>
</asp:Content>
