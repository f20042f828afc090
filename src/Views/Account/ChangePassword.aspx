<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Cambiar contraseña</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Cambiar contraseña</h2>
    <p>Use este formulario para cambiar su contraseña.</p>
    <p>La nueva contraseña debe tener al menos <%= Html.Encode(ViewData["PasswordLength"]) %> caracteres.</p>
    <%= Html.ValidationSummary("No se pudo cambiar la contraseña. Corrija los errores e inténtelo de nuevo.") %>

    <% using (Html.BeginForm("ChangePassword", "Account", new { area = "" })) { %>
        <fieldset>
            <legend>Datos de la cuenta</legend>
            <p>
                <label for="currentPassword">Contraseña actual:</label>
                <%= Html.Password("currentPassword") %>
                <%= Html.ValidationMessage("currentPassword") %>
            </p>
            <p>
                <label for="newPassword">Nueva contraseña:</label>
                <%= Html.Password("newPassword") %>
                <%= Html.ValidationMessage("newPassword") %>
            </p>
            <p>
                <label for="confirmPassword">Confirmar nueva contraseña:</label>
                <%= Html.Password("confirmPassword") %>
                <%= Html.ValidationMessage("confirmPassword") %>
            </p>
            <p>
                <input type="submit" value="Cambiar contraseña" />
            </p>
        </fieldset>
    <% } %>
</asp:Content>
