<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<BrineRia.Model.MachineDetail>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Editar lectura</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Editar lectura de máquina</h2>
    <%-- The GET action takes the reading as ?id=, the POST action as the route's Code. --%>
    <% using (Html.BeginForm("Edit", "MachineDetail", new { Code = Request["id"] })) { %>
        <fieldset>
            <legend>Lectura <%= Html.Encode(Request["id"]) %></legend>
            <p><label for="machineDetailToEdit_MachineId">Máquina (número):</label> <%= Html.TextBox("machineDetailToEdit.MachineId") %></p>
            <p><label for="machineDetailToEdit_Date">Fecha (aaaa-mm-dd):</label> <%= Html.TextBox("machineDetailToEdit.Date") %></p>
            <p><label for="machineDetailToEdit_CoinsIn">Monedas entrada:</label> <%= Html.TextBox("machineDetailToEdit.CoinsIn") %></p>
            <p><label for="machineDetailToEdit_CoinsOut">Monedas salida:</label> <%= Html.TextBox("machineDetailToEdit.CoinsOut") %></p>
        </fieldset>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
</asp:Content>
