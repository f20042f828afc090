<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<Gambling.ViewModels.CompanyViewModel>" %>
<%-- The fields of CompanyViewModel, shared by Create and Edit. --%>
<%= Html.ValidationSummary("Corrija los errores e inténtelo de nuevo.") %>
<%= Html.Hidden("Id") %>
<%= Html.Hidden("Status") %>
<fieldset>
    <legend>Empresa</legend>
    <p><label for="Name">Nombre:</label> <%= Html.TextBox("Name") %></p>
    <p><label for="Rnc">RNC:</label> <%= Html.TextBox("Rnc") %></p>
    <p><label for="Address">Dirección:</label> <%= Html.TextBox("Address") %></p>
    <p><label for="Phone">Teléfono:</label> <%= Html.TextBox("Phone") %></p>
    <p><label for="Email">Correo electrónico:</label> <%= Html.TextBox("Email") %></p>
    <p><label for="Manager">Gerente:</label> <%= Html.TextBox("Manager") %></p>
    <p><label for="Ceo">Presidente:</label> <%= Html.TextBox("Ceo") %></p>
    <p><label for="Maximum">Venta máxima diaria:</label> <%= Html.TextBox("Maximum") %></p>
    <p><label for="Percentage">Porcentaje:</label> <%= Html.TextBox("Percentage") %></p>
    <p><label for="Surplus">Excedente:</label> <%= Html.TextBox("Surplus") %></p>
    <p><label for="LottoMaximum">Máximo de loterías:</label> <%= Html.TextBox("LottoMaximum") %></p>
    <p><label for="LogoURL">Logo (URL):</label> <%= Html.TextBox("LogoURL") %></p>
</fieldset>
