<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Iniciar sesión</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Iniciar sesión</h2>
    <p>Introduzca su usuario y contraseña.</p>
    <%= Html.ValidationSummary("No se pudo iniciar la sesión. Corrija los errores e inténtelo de nuevo.") %>

    <% using (Html.BeginForm("LogOn", "Account", new { area = "" })) { %>
        <%= Html.Hidden("returnUrl", Request.QueryString["ReturnUrl"]) %>
        <fieldset>
            <legend>Datos de la cuenta</legend>
            <p>
                <label for="userName">Usuario:</label>
                <%= Html.TextBox("userName") %>
                <%= Html.ValidationMessage("username") %>
            </p>
            <p>
                <label for="password">Contraseña:</label>
                <%= Html.Password("password") %>
                <%= Html.ValidationMessage("password") %>
            </p>
            <p>
                <%= Html.CheckBox("rememberMe") %> <label class="inline" for="rememberMe">Recordarme</label>
            </p>
            <p>
                <input type="submit" value="Iniciar sesión" />
            </p>
        </fieldset>
    <% } %>
</asp:Content>
