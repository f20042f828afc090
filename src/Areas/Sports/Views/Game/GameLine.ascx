<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<Gambling.Models.Game>" %>
<%-- A published line: the teams, the start and the active available bets with their prices. --%>
<div class="game-line">
    <h4><%= Model.StartDate.ToShortDateString() %> <%= Model.StartTime %>:
        [<%= Model.TeamAsA.Code %>] <%= Html.Encode(Model.TeamAsA.PrintName) %> vs [<%= Model.TeamAsB.Code %>] <%= Html.Encode(Model.TeamAsB.PrintName) %></h4>
    <table>
        <tr><th>Apuesta</th><th>Visitante</th><th>Local</th><th>Spread</th><th>Total</th><th>Más</th><th>Menos</th></tr>
        <% foreach (var bet in Model.AvailableBets.Where(b => b.Status == 1 && b.GamePlayer == null)) { %>
        <tr><td><%= Html.Encode(bet.BetType != null ? bet.BetType.Name : "") %></td><td><%= bet.PriceVisitor %></td><td><%= bet.PriceLocal %></td>
            <td><%= bet.SpreadVisitor %> / <%= bet.SpreadLocal %></td><td><%= bet.Score %></td><td><%= bet.PriceOver %></td><td><%= bet.PriceUnder %></td></tr>
        <% } %>
    </table>
</div>
