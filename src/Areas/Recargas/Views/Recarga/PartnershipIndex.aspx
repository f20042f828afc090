<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.Areas.Recargas.Models.RechargeBalanceModel>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Recargas</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Balance de recargas del consorcio</h2>
    <h3>Balance pendiente en el proveedor</h3>
    <% var pending = Model.AvailableBalance; %>
    <table border="1">
        <tr><th></th><th>Claro</th><th>Orange</th><th>Viva</th><th>Tricom</th></tr>
        <% if (pending != null) { %>
        <tr><td>Monto</td><td><%= pending.ClaroBalance.ToString("#,##0.00") %></td><td><%= pending.OrangeBalance.ToString("#,##0.00") %></td>
            <td><%= pending.VivaBalance.ToString("#,##0.00") %></td><td><%= pending.TricomBalance.ToString("#,##0.00") %></td></tr>
        <tr><td>Comisión (%)</td><td><%= pending.ClaroCommissionPercent %></td><td><%= pending.OrangeCommissionPercent %></td>
            <td><%= pending.VivaCommissionPercent %></td><td><%= pending.TricomCommissionPercent %></td></tr>
        <% } %>
    </table>
    <% using (Html.BeginForm("IncluirBalancePendiente", "Recarga")) { %>
        <p><input type="submit" value="Incluir balance pendiente" /></p>
    <% } %>
    <h3>Balance actual del consorcio</h3>
    <% Html.RenderPartial("BalanceTable", Model.CurrentBalance); %>
    <p><%= Html.ActionLink("Transferir balance a centros de acopio", "TransferirBalanceCentroAcopio") %></p>
    <h3>Centros de acopio con balance</h3>
    <ul>
    <% var withGroups = (IDictionary<int, string>)ViewData["storingCenterAccounts2"];
       foreach (var center in (IDictionary<int, string>)ViewData["storingCenterAccounts"]) { %>
        <li><%= Html.Encode(center.Value) %>:
            <%= Html.ActionLink("Transferir a bancas", "TransferirBalanceBancas", new { Code = center.Key }) %>
            <% if (withGroups.ContainsKey(center.Key)) { %> | <%= Html.ActionLink("Transferir a grupos de bancas", "TransferirBalanceGrupoBancas", new { Code = center.Key }) %><% } %></li>
    <% } %>
    </ul>
    <p><%= Html.ActionLink("Ventas", "Ventas") %> | <%= Html.ActionLink("Anular recarga", "Anular") %> | <%= Html.ActionLink("Cuentas", "Index", "Cuenta") %></p>
</asp:Content>
