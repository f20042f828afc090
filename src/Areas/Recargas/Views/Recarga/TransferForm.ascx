<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<Gambling.Areas.Recargas.Models.TransferBalanceModel>" %>
<%-- The balance to hand out and, per receiving account, its current balance and the amounts to
     transfer, posted as balances[i] (BalanceRecarga) to the URL in ViewData["TransferUrl"]; the
     actions answer "OK". Shared by the three transfer pages. --%>
<% var available = Model.AvailableBalance; %>
<h3>Balance disponible</h3>
<table border="1">
    <tr><th>Claro</th><th>Orange</th><th>Viva</th><th>Tricom</th></tr>
    <tr><td><%= available.ClaroBalance.ToString("#,##0.00") %></td><td><%= available.OrangeBalance.ToString("#,##0.00") %></td>
        <td><%= available.VivaBalance.ToString("#,##0.00") %></td><td><%= available.TricomBalance.ToString("#,##0.00") %></td></tr>
</table>
<form id="transferForm" method="post" action="<%= ViewData["TransferUrl"] %>">
    <h3>Transferir</h3>
    <table border="1">
        <tr><th>Cuenta</th><th>Balance actual (Claro / Orange / Viva / Tricom)</th><th>Claro</th><th>Orange</th><th>Viva</th><th>Tricom</th></tr>
        <% int i = 0; foreach (var row in Model.CurrentBalance) { %>
        <tr>
            <td><%= Html.Encode(row.Name) %><input type="hidden" name="balances[<%= i %>].RecargaId" value="<%= row.Id %>" />
                <input type="hidden" name="balances[<%= i %>].Nombre" value="<%= Html.Encode(row.Name) %>" /></td>
            <td><%= row.Claro.ToString("#,##0.00") %> / <%= row.Orange.ToString("#,##0.00") %> / <%= row.Viva.ToString("#,##0.00") %> / <%= row.Tricom.ToString("#,##0.00") %></td>
            <td><input type="text" name="balances[<%= i %>].Claro" value="0" /></td>
            <td><input type="text" name="balances[<%= i %>].Orange" value="0" /></td>
            <td><input type="text" name="balances[<%= i %>].Viva" value="0" /></td>
            <td><input type="text" name="balances[<%= i %>].Tricom" value="0" /></td>
        </tr>
        <% i++; } %>
    </table>
    <p><input type="submit" value="Transferir" /> <%= Html.ActionLink("Volver", "Index") %></p>
</form>
<script type="text/javascript">
    $('#transferForm').submit(function () {
        $.post(this.action, $(this).serialize(), function (answer) {
            if (answer == 'OK') window.location.reload();
            else alert(answer);
        }, 'text');
        return false;
    });
</script>
