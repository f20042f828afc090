<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<List<Gambling.Models.GameAvailableBet>>" %>
<%-- The bet lines of a matchup, one per bet type of the player type, posted as betLineViewModels[i].* --%>
<table>
    <tr><th>Apuesta</th><th>Visitante</th><th>Local</th><th>Total</th><th>Más</th><th>Menos</th><th>Activa</th></tr>
    <% for (int i = 0; i < Model.Count; i++) { var bet = Model[i]; string p = "betLineViewModels[" + i + "]."; %>
    <tr><td><%= Html.Encode(bet.BetType.Name) %><%= Html.Hidden(p + "BetTypeId", bet.BetType.Id) %><%= Html.Hidden(p + "Index", i) %></td>
        <td><%= Html.TextBox(p + "Visitor", bet.PriceVisitor, new { size = 4 }) %></td>
        <td><%= Html.TextBox(p + "Local", bet.PriceLocal, new { size = 4 }) %></td>
        <td><%= Html.TextBox(p + "Score", bet.Score, new { size = 4 }) %></td>
        <td><%= Html.TextBox(p + "PriceOver", bet.PriceOver, new { size = 4 }) %></td>
        <td><%= Html.TextBox(p + "PriceUnder", bet.PriceUnder, new { size = 4 }) %></td>
        <td><%= Html.CheckBox(p + "IsActive", bet.Id == 0 || bet.Status == 1) %></td></tr>
    <% } %>
</table>
