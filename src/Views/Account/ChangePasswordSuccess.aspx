<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Cambiar contraseña</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Cambiar contraseña</h2>
    <p class="status-message">Su contraseña fue cambiada con éxito.</p>
    <p><%= Html.ActionLink("Volver al inicio", "Index", "Home", new { area = "" }, null) %></p>
</asp:Content>
