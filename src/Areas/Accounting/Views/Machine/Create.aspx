<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<BrineRia.Model.Machine>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Nueva máquina</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Nueva máquina</h2>
    <%= Html.ValidationSummary("Corrija los errores e inténtelo de nuevo.") %>
    <% using (Html.BeginForm()) { %>
        <fieldset>
            <legend>Máquina</legend>
            <p><label for="machineToCreate_MachineCode">Código:</label> <%= Html.TextBox("machineToCreate.MachineCode") %>
               <%= Html.ValidationMessage("machineToCreate.MachineCode") %></p>
            <p><label for="machineToCreate_SportBookId">Banca:</label> <%= Html.DropDownList("machineToCreate.SportBookId") %>
               <%= Html.ValidationMessage("machineToCreate.SportBookId") %></p>
            <p><label for="machineToCreate_MachineType_Id">Tipo de máquina:</label> <%= Html.DropDownList("machineToCreate.MachineType.Id") %>
               <%= Html.ValidationMessage("machineToCreate.MachineType.Id") %></p>
            <p><label for="machineToCreate_ValueCoins">Valor de las monedas:</label> <%= Html.TextBox("machineToCreate.ValueCoins") %></p>
            <p><label for="machineToCreate_StartControlNumber">Número de control inicial:</label> <%= Html.TextBox("machineToCreate.StartControlNumber") %></p>
        </fieldset>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
</asp:Content>
