<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<Gambling.Models.TeamAlias>" %>
<%-- The fields of a team alias, shared by Create and Edit: ViewData Sports and Teams are
     id-to-name dictionaries, ViewData SportCode and TeamCode the selected ids. --%>
<%= Html.ValidationSummary("Corrija los errores e inténtelo de nuevo.") %>
<% var sportCode = ViewData["SportCode"] != null ? ViewData["SportCode"].ToString() : null;
   var teamCode = ViewData["TeamCode"] != null ? ViewData["TeamCode"].ToString() : null; %>
<fieldset>
    <legend>Alias</legend>
    <p><label for="SportCode">Deporte:</label>
       <%= Html.DropDownList("SportCode", new SelectList((IDictionary<string, string>)ViewData["Sports"], "Key", "Value", sportCode)) %></p>
    <p><label for="TeamCode">Equipo:</label>
       <%= Html.DropDownList("TeamCode", new SelectList((IDictionary<string, string>)ViewData["Teams"], "Key", "Value", teamCode)) %></p>
    <% if (Model != null && Model.Code != null) { %><p>Código: <%= Model.Code %></p><% } %>
    <p><label for="PrintName">Nombre impreso:</label> <%= Html.TextBox("PrintName") %></p>
    <p><label for="DisplayName">Nombre desplegado:</label> <%= Html.TextBox("DisplayName") %></p>
</fieldset>
<script type="text/javascript">
    $(function () {
        $('#SportCode').change(function () {
            $.post('<%= Url.Action("FilterTeamsBySport", "Team") %>', { selected: $(this).val() }, function (teams) {
                var list = $('#TeamCode').empty();
                $.each(teams, function (i, t) { list.append($('<option/>').val(t.Item2).text(t.Item1)); });
            }, 'json');
        });
    });
</script>
