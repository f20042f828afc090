<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<BrineRia.Model.IncomeCode>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Nuevo código de ingreso</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Nuevo código de ingreso</h2>
    <%= Html.ValidationSummary("Corrija los errores e inténtelo de nuevo.") %>
    <% using (Html.BeginForm()) { %>
        <fieldset>
            <legend>Código de ingreso</legend>
            <p><label for="incomeCodeToCreate_Detail">Detalle:</label> <%= Html.TextBox("incomeCodeToCreate.Detail") %>
               <%= Html.ValidationMessage("incomeCodeToCreate.Detail") %></p>
        </fieldset>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
</asp:Content>
