<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.ViewModels.AccountViewModel>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Usuario</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Usuario <%= Html.Encode(Model.UserName) %></h2>
    <table class="list">
        <tr><th>Correo electrónico</th><td><%= Html.Encode(Model.Email) %></td></tr>
        <tr><th>Creado</th><td><%= Html.Encode(Model.CreationDate) %></td></tr>
        <tr><th>Último inicio de sesión</th><td><%= Html.Encode(Model.LastLoginDate) %></td></tr>
        <tr><th>Última actividad</th><td><%= Html.Encode(Model.LastActivityDate) %></td></tr>
        <tr><th>En línea</th><td><%= Model.IsOnline ? "Sí" : "No" %></td></tr>
        <tr><th>Roles</th><td><%= Html.Encode(string.Join(", ", Model.SelectedRoles ?? new string[0])) %></td></tr>
    </table>
    <p>
        <%= Html.ActionLink("Editar", "Edit", new { Code = Model.UserName }) %> |
        <%= Html.ActionLink("Volver a la lista", "Index") %>
    </p>
</asp:Content>
