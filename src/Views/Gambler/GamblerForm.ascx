<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<Gambling.ViewModels.GamblerViewModel>" %>
<%-- The fields of GamblerViewModel, shared by Create and Edit; the birth date goes as day, month and year. --%>
<%= Html.ValidationSummary("Corrija los errores e inténtelo de nuevo.") %>
<fieldset>
    <legend>Apostador</legend>
    <p><label for="Name">Nombre:</label> <%= Html.TextBox("Name") %></p>
    <p><label for="DocumentId">Documento de identidad:</label> <%= Html.TextBox("DocumentId") %></p>
    <p><label for="Address">Dirección:</label> <%= Html.TextBox("Address") %></p>
    <p><label for="Phone">Teléfono:</label> <%= Html.TextBox("Phone") %></p>
    <p><label for="Email">Correo electrónico:</label> <%= Html.TextBox("Email") %></p>
    <p>
        <label for="BirthDay">Fecha de nacimiento:</label>
        <%= Html.DropDownList("BirthDay", new SelectList(Model.DaysList, "Key", "Value", Model.BirthDay)) %>
        <%= Html.DropDownList("BirthMonth", new SelectList(Model.MonthsList, "Key", "Value", Model.BirthMonth)) %>
        <%= Html.DropDownList("BirthYear", new SelectList(Model.YearsList, "Key", "Value", Model.BirthYear)) %>
    </p>
</fieldset>
