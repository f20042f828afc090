<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<Gambling.Models.ViewModels.GamePlayerCreateViewModel>" %>
<%-- The two players of a matchup and its bet lines. A player posts as its id followed by a comma
     (TeamAPlayerIdInput, TeamBPlayerIdInput), the bet lines come from ShowAvailableBetField. --%>
<fieldset>
    <legend>Enfrentamiento</legend>
    <p><label for="PlayerTypeId">Tipo de jugador:</label>
       <%= Html.DropDownList("PlayerTypeId", new SelectList(Model.PlayerTypesList ?? new Dictionary<string, string>(), "Key", "Value", Model.PlayerTypeId.ToString())) %></p>
    <p><label for="TeamAPlayerIdInput">[<%= Model.TeamAsACode %>] <%= Html.Encode(Model.TeamAsADisplayName) %>:</label>
       <select id="TeamAPlayerIdInput" name="TeamAPlayerIdInput"></select>
       <label for="TeamAPlayerTotal">Total:</label> <%= Html.TextBox("TeamAPlayerTotal", Model.TeamAPlayerTotal, new { size = 4 }) %></p>
    <p><label for="TeamBPlayerIdInput">[<%= Model.TeamAsBCode %>] <%= Html.Encode(Model.TeamAsBDisplayName) %>:</label>
       <select id="TeamBPlayerIdInput" name="TeamBPlayerIdInput"></select>
       <label for="TeamBPlayerTotal">Total:</label> <%= Html.TextBox("TeamBPlayerTotal", Model.TeamBPlayerTotal, new { size = 4 }) %></p>
</fieldset>
<div id="betFields"><% if (Model.AvailableBets != null) Html.RenderPartial("AvailableBetFields", Model.AvailableBets); %></div>
<script type="text/javascript">
    $(function () {
        var chosen = { TeamAPlayerIdInput: <%= Model.ForeignPlayerToken ?? "[]" %>, TeamBPlayerIdInput: <%= Model.LocalPlayerToken ?? "[]" %> };
        function players(select, teamId) {
            $.post('<%= Url.Action("GetPlayersForTeam", "Player") %>', { teamId: teamId, typeId: $('#PlayerTypeId').val(), q: '' }, function (list) {
                var s = $(select).empty();
                $.each(list, function (i, p) { s.append($('<option/>').val(p.Item2 + ',').text(p.Item1)); });
                $.each(chosen[s.attr('id')], function (i, p) { s.val(p.id + ','); });
            }, 'json');
        }
        function load(withBets) {
            players('#TeamAPlayerIdInput', <%= Model.TeamAId %>);
            players('#TeamBPlayerIdInput', <%= Model.TeamBId %>);
            if (withBets) $('#betFields').load('<%= Url.Action("ShowAvailableBetField") %>', { playerTypeId: $('#PlayerTypeId').val() });
        }
        $('#PlayerTypeId').change(function () { load(true); });
        load($('#betFields table').length == 0);
    });
</script>
