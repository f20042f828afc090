<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Jugadas</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Jugadas</h2>
    <p>Esta página todavía no tiene contenido.</p>
    <p><%= Html.ActionLink("Volver", "Index") %></p>
</asp:Content>
