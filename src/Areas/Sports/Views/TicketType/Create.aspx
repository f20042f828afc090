<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.Models.TicketType>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Nuevo tipo de ticket</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Nuevo tipo de ticket</h2>
    <% using (Html.BeginForm()) { %>
        <%= Html.ValidationSummary("Corrija los errores e inténtelo de nuevo.") %>
        <fieldset>
            <legend>Tipo de ticket</legend>
            <p><label for="ticketTypeToCreate_Id">Cantidad de jugadas:</label> <%= Html.TextBox("ticketTypeToCreate.Id") %></p>
            <p><label for="ticketTypeToCreate_Name">Nombre:</label> <%= Html.TextBox("ticketTypeToCreate.Name") %></p>
            <p><label for="ticketTypeToCreate_Maximum">Máximo:</label> <%= Html.TextBox("ticketTypeToCreate.Maximum") %></p>
        </fieldset>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
</asp:Content>
