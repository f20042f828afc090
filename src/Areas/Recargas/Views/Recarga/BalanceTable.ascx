<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<Gambling.Areas.Recargas.Models.RechargeBalanceRow>" %>
<%-- One row of balances per product. --%>
<table border="1">
    <tr><th>Claro</th><th>Orange</th><th>Viva</th><th>Tricom</th></tr>
    <% if (Model != null) { %>
    <tr><td><%= Model.Claro.ToString("#,##0.00") %></td><td><%= Model.Orange.ToString("#,##0.00") %></td>
        <td><%= Model.Viva.ToString("#,##0.00") %></td><td><%= Model.Tricom.ToString("#,##0.00") %></td></tr>
    <% } %>
</table>
