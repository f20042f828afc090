<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%@ Import Namespace="BrineRia.Model.Lotto.Extensions" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Escrutinio de apuestas</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Escrutinio de apuestas</h2>
    <% using (Html.BeginForm("MakeBetScrutinyByDate", "BetScrutiny")) { %>
        <p>
            <label for="ScrutinyDate">Fecha a escrutar:</label>
            <input type="text" id="ScrutinyDate" name="ScrutinyDate" class="datePicker" value="<%= DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd") %>" />
            <input type="submit" value="Escrutar" />
        </p>
    <% } %>
    <p><%= Html.ActionLink("Días pendientes de escrutar", "DaysNotScrutedYet") %> | <%= Html.ActionLink("Deshacer un escrutinio", "Clean", "Scrutiny") %></p>
    <h3>Loterías</h3>
    <table>
        <tr><th>Lotería</th><th>Estado hoy</th></tr>
        <% foreach (var lottery in (IEnumerable<BrineRia.Model.Lottery>)ViewData["Lottos"]) { %>
        <tr><td><%= Html.Encode(lottery.Name) %></td><td><%= lottery.GetCloseStatus() %></td></tr>
        <% } %>
    </table>
    <script type="text/javascript">
        $(function () { $('.datePicker').datepicker({ dateFormat: 'yy-mm-dd' }); });
    </script>
</asp:Content>
