<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.Models.ViewModels.Accounting.IncomeViewModel>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Nuevo ingreso</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Nuevo ingreso</h2>
    <%= Html.ValidationSummary("Corrija los errores e inténtelo de nuevo.") %>
    <% using (Html.BeginForm()) { %>
        <fieldset>
            <legend>Ingreso</legend>
            <p><label for="incomeToCreate_SportBookId">Banca:</label> <%= Html.DropDownList("incomeToCreate.SportBookId") %></p>
            <p><label for="incomeToCreate_Date">Fecha (aaaa-mm-dd):</label>
               <%= Html.TextBox("incomeToCreate.Date", Model == null ? DateTime.Today.ToString("yyyy-MM-dd") : Model.Date.ToString("yyyy-MM-dd")) %></p>
            <p><label for="incomeToCreate_IncomeCode">Código de ingreso:</label> <%= Html.DropDownList("incomeToCreate.IncomeCode") %>
               <%= Html.ValidationMessage("incomeToCreate.IncomeCode") %></p>
            <p><label for="incomeToCreate_Income_Amount">Monto:</label> <%= Html.TextBox("incomeToCreate.Income.Amount") %>
               <%= Html.ValidationMessage("incomeToCreate.Income.Amount") %></p>
        </fieldset>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
</asp:Content>
