<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.Models.ViewModels.Lottery.LimitBetTypeProfileCreateViewModel>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Nuevo perfil de límites</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Nuevo perfil de límites</h2>
    <% using (Html.BeginForm()) { %>
        <%= Html.ValidationSummary("Corrija los errores e inténtelo de nuevo.") %>
        <p><label for="Profile">Perfil:</label> <%= Html.TextBox("Profile") %> <%= Html.ValidationMessage("Profile") %></p>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
</asp:Content>
