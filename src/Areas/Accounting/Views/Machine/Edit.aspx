<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<BrineRia.Model.Machine>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Editar máquina</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Editar máquina</h2>
    <%= Html.ValidationSummary("Corrija los errores e inténtelo de nuevo.") %>
    <% using (Html.BeginForm()) { %>
        <fieldset>
            <legend>Máquina</legend>
            <p><label for="machineToEdit_MachineCode">Código:</label> <%= Html.TextBox("machineToEdit.MachineCode", Model.MachineCode) %>
               <%= Html.ValidationMessage("machineToEdit.MachineCode") %></p>
            <p><label for="machineToEdit_SportBookId">Banca:</label> <%= Html.DropDownList("machineToEdit.SportBookId") %>
               <%= Html.ValidationMessage("machineToEdit.SportBookId") %></p>
            <p><label for="machineToEdit_MachineType_Id">Tipo de máquina:</label> <%= Html.DropDownList("machineToEdit.MachineType.Id") %>
               <%= Html.ValidationMessage("machineToEdit.MachineType.Id") %></p>
            <p><label for="machineToEdit_ValueCoins">Valor de las monedas:</label> <%= Html.TextBox("machineToEdit.ValueCoins", Model.ValueCoins.ToString("0.00")) %></p>
            <p><label for="machineToEdit_StartControlNumber">Número de control inicial:</label> <%= Html.TextBox("machineToEdit.StartControlNumber", Model.StartControlNumber) %></p>
        </fieldset>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
</asp:Content>
