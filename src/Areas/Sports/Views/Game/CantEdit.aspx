<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Juego iniciado</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>El juego ya comenzó</h2>
    <p>Un juego no puede editarse después de su hora de inicio.</p>
    <p><%= Html.ActionLink("Volver a la lista", "Index") %></p>
</asp:Content>
