<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<BrineRia.Model.BetType>" %>
<%-- The fields of a play type (lottery bet type), shared by Create and Edit. --%>
<%= Html.ValidationSummary("Corrija los errores e inténtelo de nuevo.") %>
<fieldset>
    <legend>Jugada</legend>
    <p><label for="Name">Nombre:</label> <%= Html.TextBox("Name") %></p>
    <p><label for="Winner">Paga primera:</label> <%= Html.TextBox("Winner") %></p>
    <p><label for="Second">Paga segunda:</label> <%= Html.TextBox("Second") %></p>
    <p><label for="Thrird">Paga tercera:</label> <%= Html.TextBox("Thrird") %></p>
    <p><label for="BetNumbers">Cantidad de números:</label> <%= Html.TextBox("BetNumbers") %></p>
    <p><label><%= Html.CheckBox("ApplyPrize") %> Aplica premios de la lotería</label></p>
    <p><label><%= Html.CheckBox("AlterPrize") %> Tiene premio alterno</label></p>
    <p><label><%= Html.CheckBox("UseExchangeUnit") %> Usa unidad de cambio</label></p>
</fieldset>
