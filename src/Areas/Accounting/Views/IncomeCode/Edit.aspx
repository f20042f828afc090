<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<BrineRia.Model.IncomeCode>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Editar código de ingreso</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Editar código de ingreso</h2>
    <%= Html.ValidationSummary("Corrija los errores e inténtelo de nuevo.") %>
    <% using (Html.BeginForm()) { %>
        <fieldset>
            <legend>Código de ingreso <%= Model.Id %></legend>
            <p><label for="incomeCodeToEdit_Detail">Detalle:</label> <%= Html.TextBox("incomeCodeToEdit.Detail", Model.Detail) %>
               <%= Html.ValidationMessage("incomeCodeToEdit.Detail") %></p>
        </fieldset>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
</asp:Content>
