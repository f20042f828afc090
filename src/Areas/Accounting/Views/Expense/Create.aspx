<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.Models.ViewModels.Accounting.ExpenseViewModel>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Nuevo gasto</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Nuevo gasto</h2>
    <%= Html.ValidationSummary("Corrija los errores e inténtelo de nuevo.") %>
    <% using (Html.BeginForm()) { %>
        <fieldset>
            <legend>Gasto</legend>
            <p><label for="expenseToCreate_SportBookId">Banca:</label> <%= Html.DropDownList("expenseToCreate.SportBookId") %></p>
            <p><label for="expenseToCreate_Date">Fecha (aaaa-mm-dd):</label>
               <%= Html.TextBox("expenseToCreate.Date", Model == null ? DateTime.Today.ToString("yyyy-MM-dd") : Model.Date.ToString("yyyy-MM-dd")) %></p>
            <p><label for="expenseToCreate_ExpenseCode">Código de gasto:</label> <%= Html.DropDownList("expenseToCreate.ExpenseCode") %>
               <%= Html.ValidationMessage("expenseToCreate.ExpenseCode") %></p>
            <p><label for="expenseToCreate_Expense_Amount">Monto:</label> <%= Html.TextBox("expenseToCreate.Expense.Amount") %>
               <%= Html.ValidationMessage("expenseToCreate.Expense.Amount") %></p>
        </fieldset>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
</asp:Content>
