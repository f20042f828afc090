<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<IList<Gambling.Models.GamePlayer>>" %>
<%-- Matchups (player against player) with their game, players and active bet types. --%>
<table>
    <tr><th>Juego</th><th>Visitante</th><th>Local</th><th>Apuestas</th><th>Estado</th><th></th></tr>
    <% foreach (var matchup in Model) { %>
    <tr id="matchup-<%= matchup.Id %>">
        <td><%= matchup.Game != null && matchup.Game.TeamAsA != null ? Html.Encode(matchup.Game.TeamAsA.PrintName) : "" %> vs
            <%= matchup.Game != null && matchup.Game.TeamAsB != null ? Html.Encode(matchup.Game.TeamAsB.PrintName) : "" %></td>
        <td><%= matchup.ForeignPlayer != null ? Html.Encode(matchup.ForeignPlayer.Name) : "" %></td>
        <td><%= matchup.LocalPlayer != null ? Html.Encode(matchup.LocalPlayer.Name) : "" %></td>
        <td><%= Html.Encode(string.Join(", ", matchup.GameAvailableBets.Where(b => b.BetType != null).Select(b => b.BetType.Name).ToArray())) %></td>
        <td><%= matchup.Status == (byte)Gambling.Models.Constants.GamePlayerStatus.Cancelled ? "Cancelado" : "Activo" %></td>
        <td><%= Html.ActionLink("Editar", "Edit", "GamePlayer", new { Code = matchup.Id }, null) %> |
            <a href="#" onclick="return matchupAction('<%= Url.Action("CancelMatchup", "GamePlayer") %>', { matchupId: <%= matchup.Id %> });">Cancelar</a> |
            <a href="#" onclick="return matchupAction('<%= Url.Action("Delete", "GamePlayer") %>', { Code: <%= matchup.Id %> });">Eliminar</a></td>
    </tr>
    <% } %>
</table>
<% if (Model.Count == 0) { %><p>No hay enfrentamientos.</p><% } %>
<script type="text/javascript">
    function matchupAction(url, data) {
        if (confirm('¿Desea continuar?')) $.post(url, data, function (answer) { alert(answer.message || answer); location.reload(); }, 'json');
        return false;
    }
</script>
