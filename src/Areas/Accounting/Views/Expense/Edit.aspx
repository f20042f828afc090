<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.Models.ViewModels.Accounting.ExpenseViewModel>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Editar gasto</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Editar gasto</h2>
    <%= Html.ValidationSummary("Corrija los errores e inténtelo de nuevo.") %>
    <% using (Html.BeginForm()) { %>
        <fieldset>
            <legend>Gasto</legend>
            <p><label for="expenseToEdit_SportBookId">Banca:</label> <%= Html.DropDownList("expenseToEdit.SportBookId") %></p>
            <p><label for="expenseToEdit_Date">Fecha (aaaa-mm-dd):</label> <%= Html.TextBox("expenseToEdit.Date", Model.Date.ToString("yyyy-MM-dd")) %></p>
            <p><label for="expenseToEdit_ExpenseCode">Código de gasto:</label> <%= Html.DropDownList("expenseToEdit.ExpenseCode") %>
               <%= Html.ValidationMessage("expenseToEdit.ExpenseCode") %></p>
            <p><label for="expenseToEdit_Expense_Amount">Monto:</label> <%= Html.TextBox("expenseToEdit.Expense.Amount", Model.Expense.Amount.ToString("0.00")) %>
               <%= Html.ValidationMessage("expenseToEdit.Expense.Amount") %></p>
        </fieldset>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
</asp:Content>
