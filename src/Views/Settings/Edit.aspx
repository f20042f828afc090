<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.Models.ViewModels.General.SettingsViewModel>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Configuración</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Configuración</h2>
    <% if (ViewData["StatusMessage"] != null) { %><p class="status-message"><%= Html.Encode(ViewData["StatusMessage"]) %></p><% } %>
    <%= Html.ValidationSummary() %>
    <% using (Html.BeginForm("Edit", "Settings", new { area = "" })) { %>
        <fieldset>
            <legend>Parámetros de la aplicación</legend>
            <%= Html.Hidden("Id") %>
            <p><label for="CompanyName">Nombre de la compañía:</label> <%= Html.TextBox("CompanyName") %></p>
            <p><label for="TicketExpirationDays">Días de expiración de los tickets:</label> <%= Html.TextBox("TicketExpirationDays") %></p>
        </fieldset>
        <p><input type="submit" value="Guardar" /></p>
    <% } %>
</asp:Content>
