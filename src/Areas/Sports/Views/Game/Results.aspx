<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.ViewModels.GameResultsViewModel>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Resultados</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Resultados: [<%= Model.Foreign.Code %>] <%= Html.Encode(Model.Foreign.PrintName) %> vs [<%= Model.Local.Code %>] <%= Html.Encode(Model.Local.PrintName) %></h2>
    <p><%= Html.Encode(Model.StartTime) %></p>
    <% // Each posted detail is GameDetails[i]: type, period and the scores; stored values prefill the inputs.
       int i = 0;
       Func<byte, byte, int, int, Gambling.Models.GameDetail> stored = (type, period, player, betType) => Model.GameResults.FirstOrDefault(d =>
           d.GameDetailType == type && d.Period == period && (player == 0 || (d.GamePlayer != null && d.GamePlayer.Id == player)) &&
           (betType == 0 || (d.BetType != null && d.BetType.Id == betType)));
       Func<object, string> text = value => value == null ? "" : value.ToString(); %>
    <form id="results" action="<%= Url.Action("SaveResult") %>" method="post">
        <%= Html.Hidden("Code", Model.GameCode) %>
        <p><label for="GameStatus">Estado del juego:</label>
           <%= Html.DropDownList("GameStatus", new SelectList(Model.GameStatuses, "Key", "Value", Model.GameStatus.ToString())) %></p>
        <h3>Anotaciones por periodo</h3>
        <table>
            <tr><th>Periodo</th><th><%= Html.Encode(Model.Foreign.PrintName) %> (visitante)</th><th><%= Html.Encode(Model.Local.PrintName) %> (local)</th></tr>
            <% for (byte period = 1; period <= Model.TotalPeriods; period++, i++) { var d = stored((byte)Gambling.Models.Constants.GameDetailType.PeriodPoints, period, 0, 0); %>
            <tr><td><%= period %><%= Html.Hidden("GameDetails[" + i + "].Period", period) %><%= Html.Hidden("GameDetails[" + i + "].GameDetailType", (byte)Gambling.Models.Constants.GameDetailType.PeriodPoints) %></td>
                <td><%= Html.TextBox("GameDetails[" + i + "].ScoreForeignTeam", d != null ? text(d.ScoreForeignTeam) : "", new { size = 3 }) %></td>
                <td><%= Html.TextBox("GameDetails[" + i + "].ScoreLocalTeam", d != null ? text(d.ScoreLocalTeam) : "", new { size = 3 }) %></td></tr>
            <% } %>
        </table>
        <% if (Model.DisplayGameRunsHitsAndErrors) { %>
        <h3>Carreras, hits, errores y jonrones</h3>
        <table>
            <% foreach (var type in new[] { new { Id = (byte)Gambling.Models.Constants.GameDetailType.GameRuns, Name = "Carreras" }, new { Id = (byte)Gambling.Models.Constants.GameDetailType.GameHits, Name = "Hits" }, new { Id = (byte)Gambling.Models.Constants.GameDetailType.GameErrors, Name = "Errores" }, new { Id = (byte)Gambling.Models.Constants.GameDetailType.GameHomeruns, Name = "Jonrones" } }) {
                   var d = stored(type.Id, 0, 0, 0); %>
            <tr><td><%= type.Name %><%= Html.Hidden("GameDetails[" + i + "].Period", 0) %><%= Html.Hidden("GameDetails[" + i + "].GameDetailType", type.Id) %></td>
                <td><%= Html.TextBox("GameDetails[" + i + "].ScoreForeignTeam", d != null ? text(d.ScoreForeignTeam) : "", new { size = 3 }) %></td>
                <td><%= Html.TextBox("GameDetails[" + i + "].ScoreLocalTeam", d != null ? text(d.ScoreLocalTeam) : "", new { size = 3 }) %></td></tr>
            <% i++; } %>
        </table>
        <% } %>
        <% if (Model.GamePlayers.Any()) { %>
        <h3>Jugadores</h3>
        <table>
            <tr><th>Enfrentamiento</th><th>Visitante</th><th>Local</th></tr>
            <% foreach (var matchup in Model.GamePlayers) {
                   byte type = (byte)(Model.PlayersUsingRunHitsAndErrors.Contains(matchup.Id) ? Gambling.Models.Constants.GameDetailType.PlayerHitsRunsErrors : Gambling.Models.Constants.GameDetailType.PlayerPoints); var d = stored(type, 0, matchup.Id, 0); %>
            <tr><td><%= Html.Encode(matchup.ForeignPlayer != null ? matchup.ForeignPlayer.Name : "") %> vs <%= Html.Encode(matchup.LocalPlayer != null ? matchup.LocalPlayer.Name : "") %>
                    <%= matchup.Status == (byte)Gambling.Models.Constants.GamePlayerStatus.Cancelled ? "(cancelado)" : "" %>
                    <%= Html.Hidden("GameDetails[" + i + "].Period", 0) %><%= Html.Hidden("GameDetails[" + i + "].GameDetailType", type) %>
                    <%= Html.Hidden("GameDetails[" + i + "].GamePlayerId", matchup.Id) %></td>
                <td><%= Html.TextBox("GameDetails[" + i + "].ScoreForeignPlayer", d != null ? text(d.ScoreForeignPlayer) : "", new { size = 3 }) %></td>
                <td><%= Html.TextBox("GameDetails[" + i + "].ScoreLocalPlayer", d != null ? text(d.ScoreLocalPlayer) : "", new { size = 3 }) %></td></tr>
            <% i++; } %>
        </table>
        <% } %>
        <% var propositions = Model.AvailableBets.Where(b => b.BetType != null && b.BetType.UsePropositionPrice).ToList();
           if (propositions.Any()) { %>
        <h3>Proposiciones</h3>
        <table>
            <% foreach (var bet in propositions) { var d = stored((byte)Gambling.Models.Constants.GameDetailType.Proposition, 0, 0, bet.BetType.Id); %>
            <tr><td><%= Html.Encode(bet.BetType.Name) %><%= Html.Hidden("GameDetails[" + i + "].Period", 0) %><%= Html.Hidden("GameDetails[" + i + "].GameDetailType", (byte)Gambling.Models.Constants.GameDetailType.Proposition) %>
                    <%= Html.Hidden("GameDetails[" + i + "].BetTypeId", bet.BetType.Id) %></td>
                <td><%= Html.TextBox("GameDetails[" + i + "].PropositionScore", d != null ? text(d.PropositionScore) : "", new { size = 3 }) %></td></tr>
            <% i++; } %>
        </table>
        <% } %>
        <p><input type="submit" value="Guardar resultados" /> <span id="saved"></span> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    </form>
    <script type="text/javascript">
        $(function () {
            $('#results').submit(function () {
                $.post(this.action, $(this).serialize(), function (ok) {
                    $('#saved').text(ok ? 'Resultados guardados y apuestas calificadas.' : 'No se pudieron guardar los resultados.');
                }, 'json');
                return false;
            });
        });
    </script>
</asp:Content>
