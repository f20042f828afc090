<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Jugar</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Jugar</h2>
    <p>Esta página todavía no tiene contenido.</p>
</asp:Content>
