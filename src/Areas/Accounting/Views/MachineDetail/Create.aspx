<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<BrineRia.Model.MachineDetail>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Nueva lectura</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Nueva lectura de máquina</h2>
    <% using (Html.BeginForm()) { %>
        <fieldset>
            <legend>Lectura</legend>
            <p><label for="machineDetailToCreate_MachineId">Máquina (número):</label> <%= Html.TextBox("machineDetailToCreate.MachineId") %></p>
            <p><label for="machineDetailToCreate_Date">Fecha (aaaa-mm-dd):</label> <%= Html.TextBox("machineDetailToCreate.Date", DateTime.Today.ToString("yyyy-MM-dd")) %></p>
            <p><label for="machineDetailToCreate_CoinsIn">Monedas entrada:</label> <%= Html.TextBox("machineDetailToCreate.CoinsIn") %></p>
            <p><label for="machineDetailToCreate_CoinsOut">Monedas salida:</label> <%= Html.TextBox("machineDetailToCreate.CoinsOut") %></p>
        </fieldset>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
</asp:Content>
