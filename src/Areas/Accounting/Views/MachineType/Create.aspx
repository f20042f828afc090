<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<BrineRia.Model.MachineType>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Nuevo tipo de máquina</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Nuevo tipo de máquina</h2>
    <%= Html.ValidationSummary("Corrija los errores e inténtelo de nuevo.") %>
    <% using (Html.BeginForm()) { %>
        <fieldset>
            <legend>Tipo de máquina</legend>
            <p><label for="machineTypeToCreate_Name">Nombre:</label> <%= Html.TextBox("machineTypeToCreate.Name") %>
               <%= Html.ValidationMessage("machineTypeToCreate.Name") %></p>
            <p><label for="machineTypeToCreate_JackPot">Jackpot:</label> <%= Html.CheckBox("machineTypeToCreate.JackPot") %></p>
        </fieldset>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
</asp:Content>
