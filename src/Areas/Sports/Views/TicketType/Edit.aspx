<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.Models.TicketType>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Editar tipo de ticket</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Editar tipo de ticket <%= Model.Id %></h2>
    <% using (Html.BeginForm()) { %>
        <%= Html.ValidationSummary("Corrija los errores e inténtelo de nuevo.") %>
        <%-- The action takes the id from the route; it is posted too so the model's id rule validates it. --%>
        <%= Html.Hidden("ticketTypeToEdit.Id", Model.Id) %>
        <fieldset>
            <legend>Tipo de ticket</legend>
            <p><label for="ticketTypeToEdit_Name">Nombre:</label> <%= Html.TextBox("ticketTypeToEdit.Name", Model.Name) %></p>
            <p><label for="ticketTypeToEdit_Maximum">Máximo:</label> <%= Html.TextBox("ticketTypeToEdit.Maximum", Model.Maximum) %></p>
        </fieldset>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
</asp:Content>
