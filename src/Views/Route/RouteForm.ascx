<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<Gambling.Models.Route>" %>
<%-- The fields of a route, shared by Create (no model) and Edit; the company list is ViewData["CompanyId"]. --%>
<%= Html.ValidationSummary("Corrija los errores e inténtelo de nuevo.") %>
<% if (Model != null && Model.Id != 0) { %><%= Html.Hidden("Id") %><%= Html.Hidden("Status") %><% } %>
<fieldset>
    <legend>Ruta</legend>
    <p><label for="Name">Nombre:</label> <%= Html.TextBox("Name") %></p>
    <p><label for="Person1">Persona 1:</label> <%= Html.TextBox("Person1") %></p>
    <p><label for="Person2">Persona 2:</label> <%= Html.TextBox("Person2") %></p>
    <p><label for="CompanyId">Empresa:</label> <%= Html.DropDownList("CompanyId") %></p>
</fieldset>
