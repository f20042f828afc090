<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<BrineRia.Model.ExpenseCode>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Nuevo código de gasto</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Nuevo código de gasto</h2>
    <%= Html.ValidationSummary("Corrija los errores e inténtelo de nuevo.") %>
    <% using (Html.BeginForm()) { %>
        <fieldset>
            <legend>Código de gasto</legend>
            <p><label for="expenseCodeToCreate_Detail">Detalle:</label> <%= Html.TextBox("expenseCodeToCreate.Detail") %>
               <%= Html.ValidationMessage("expenseCodeToCreate.Detail") %></p>
        </fieldset>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
</asp:Content>
