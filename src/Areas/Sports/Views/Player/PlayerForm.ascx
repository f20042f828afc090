<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<Gambling.Models.Player>" %>
<%-- The fields of a player, shared by Create and Edit. The teams go in "teams-token" as ids each
     followed by a comma ("3,7,"); ViewData TeamsList (JSON [{id, name}]) holds the stored ones,
     ViewData DivisionId is the list of sports whose teams can be added. --%>
<%= Html.ValidationSummary("Corrija los errores e inténtelo de nuevo.") %>
<% if (Model != null && Model.Id != 0) { %><%= Html.Hidden("Id") %><%= Html.Hidden("Code") %><%= Html.Hidden("Status") %><% } %>
<fieldset>
    <legend>Jugador</legend>
    <p><label for="Name">Nombre:</label> <%= Html.TextBox("Name") %></p>
    <p><label for="DisplayName">Nombre desplegado:</label> <%= Html.TextBox("DisplayName") %></p>
    <p><label for="PrintName">Nombre impreso:</label> <%= Html.TextBox("PrintName") %></p>
    <p><label for="LogoURL">Foto (URL):</label> <%= Html.TextBox("LogoURL") %></p>
    <p><label for="PlayerTypeId">Tipo de jugador:</label> <%= Html.DropDownList("PlayerTypeId") %></p>
    <p><label for="teams-token">Equipos (códigos separados por coma):</label>
       <input type="text" id="teams-token" name="teams-token" value="<%= Html.Encode(Request.Form["teams-token"]) %>" />
       <span id="team-names"></span></p>
    <p><label for="TeamSport">Deporte:</label> <%= Html.DropDownList("TeamSport", (SelectList)ViewData["DivisionId"], "") %>
       <select id="TeamToAdd"></select> <input type="button" id="AddTeam" value="Agregar equipo" /></p>
</fieldset>
<script type="text/javascript">
    $(function () {
        var stored = <%= ViewData["TeamsList"] ?? "[]" %>;
        if (stored.length && !$('#teams-token').val()) {
            $('#teams-token').val($.map(stored, function (t) { return t.id + ','; }).join(''));
            $('#team-names').text($.map(stored, function (t) { return t.name; }).join(', '));
        }
        $('#TeamSport').change(function () {
            $.post('<%= Url.Action("FilterTeamsBySport", "Team") %>', { selected: $(this).val() }, function (teams) {
                var list = $('#TeamToAdd').empty();
                $.each(teams, function (i, t) { list.append($('<option/>').val(t.Item2).text(t.Item1)); });
            }, 'json');
        });
        $('#AddTeam').click(function () {
            if ($('#TeamToAdd').val()) $('#teams-token').val($('#teams-token').val() + $('#TeamToAdd').val() + ',');
        });
    });
</script>
