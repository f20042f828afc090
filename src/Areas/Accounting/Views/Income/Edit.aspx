<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.Models.ViewModels.Accounting.IncomeViewModel>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Editar ingreso</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Editar ingreso</h2>
    <%= Html.ValidationSummary("Corrija los errores e inténtelo de nuevo.") %>
    <% using (Html.BeginForm()) { %>
        <fieldset>
            <legend>Ingreso</legend>
            <p><label for="incomeToEdit_SportBookId">Banca:</label> <%= Html.DropDownList("incomeToEdit.SportBookId") %></p>
            <p><label for="incomeToEdit_Date">Fecha (aaaa-mm-dd):</label> <%= Html.TextBox("incomeToEdit.Date", Model.Date.ToString("yyyy-MM-dd")) %></p>
            <p><label for="incomeToEdit_IncomeCode">Código de ingreso:</label> <%= Html.DropDownList("incomeToEdit.IncomeCode") %>
               <%= Html.ValidationMessage("incomeToEdit.IncomeCode") %></p>
            <p><label for="incomeToEdit_Income_Amount">Monto:</label> <%= Html.TextBox("incomeToEdit.Income.Amount", Model.Income.Amount.ToString("0.00")) %>
               <%= Html.ValidationMessage("incomeToEdit.Income.Amount") %></p>
        </fieldset>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
</asp:Content>
