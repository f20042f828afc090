<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<Gambling.Models.Team>" %>
<%-- The fields of a team, posted with the "Team." prefix the services read (Team.SportId,
     Team.DivisionId); the lists are ViewData SportId and DivisionId, refilled by sport. --%>
<%= Html.ValidationSummary("Corrija los errores e inténtelo de nuevo.") %>
<% if (ViewData["SuccessMsg"] != null) { %><p><%= Html.Encode(ViewData["SuccessMsg"]) %></p><% } %>
<% if (Model != null && Model.Id != 0) { %><%= Html.Hidden("Team.Id", Model.Id) %><%= Html.Hidden("Team.Status", Model.Status) %><% } %>
<fieldset>
    <legend>Equipo</legend>
    <p><label for="Team_Name">Nombre:</label> <%= Html.TextBox("Team.Name", Model != null ? Model.Name : null) %></p>
    <p><label for="Team_LogoURL">Logo (URL):</label> <%= Html.TextBox("Team.LogoURL", Model != null ? Model.LogoURL : null) %></p>
    <p><label for="Team_SportId">Deporte:</label> <%= Html.DropDownList("Team.SportId", (SelectList)ViewData["SportId"]) %></p>
    <p><label for="Team_DivisionId">División:</label> <%= Html.DropDownList("Team.DivisionId", (SelectList)ViewData["DivisionId"] ?? new SelectList(new string[0])) %></p>
</fieldset>
<script type="text/javascript">
    $(function () {
        setAutocomplete('#Team_Name', '<%= Url.Action("ByTeamName", "AutoComplete", new { area = "" }) %>');
        $('#Team_SportId').change(function () {
            $.post('<%= Url.Action("GetDivisionsBySport", "Division") %>', { SportCode: $(this).val() }, function (divisions) {
                var list = $('#Team_DivisionId').empty();
                $.each(divisions, function (i, d) { list.append($('<option/>').val(d.Code).text(d.Name)); });
            }, 'json');
        });
    });
</script>
