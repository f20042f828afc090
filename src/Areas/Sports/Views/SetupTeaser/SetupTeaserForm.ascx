<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<Gambling.Models.SetupTeaser>" %>
<%-- The fields of a teaser setup, shared by Create and Edit; divisions follow the sport, bet types the sport and period. --%>
<%= Html.ValidationSummary("Corrija los errores e inténtelo de nuevo.") %>
<fieldset>
    <legend>Teaser</legend>
    <p><label for="SportId">Deporte:</label> <%= Html.DropDownList("SportId", new SelectList((Dictionary<string, string>)ViewData["Sports"], "Key", "Value"), "Seleccione un deporte") %>
       <label for="DivisionId">Liga:</label> <%= Html.DropDownList("DivisionId", new SelectList((Dictionary<string, string>)ViewData["Divisions"], "Key", "Value")) %></p>
    <p><label for="PeriodId">Periodo:</label> <%= Html.DropDownList("PeriodId", new SelectList((Dictionary<string, string>)ViewData["Periods"], "Key", "Value"), "Seleccione un periodo") %>
       <label for="BetTypeId">Tipo de apuesta:</label> <%= Html.DropDownList("BetTypeId", new SelectList((Dictionary<string, string>)ViewData["BetTypes"], "Key", "Value")) %></p>
    <p><label for="PickItems">Selecciones:</label> <%= Html.TextBox("PickItems") %></p>
    <p><label for="Points">Puntos:</label> <%= Html.TextBox("Points") %></p>
</fieldset>
<script type="text/javascript">
    $(function () {
        function loadBetTypes() {
            var types = $('#BetTypeId').empty();
            if (!$('#SportId').val() || !$('#PeriodId').val()) return;
            $.post('<%= Url.Action("FilterTypesByPeriodAndSportForTeasers") %>', { selected: $('#PeriodId').val(), SportId: $('#SportId').val() }, function (items) {
                $.each(items, function (i, item) { types.append($('<option/>').val(item.Value).text(item.Name)); });
            }, 'json');
        }
        $('#SportId').change(function () {
            var divisions = $('#DivisionId').empty();
            $.post('<%= Url.Action("GetDivisionsBySport", "Division") %>', { SportCode: $(this).val() }, function (items) {
                $.each(items, function (i, item) { divisions.append($('<option/>').val(item.Code).text(item.Name)); });
            }, 'json');
            loadBetTypes();
        });
        $('#PeriodId').change(loadBetTypes);
    });
</script>
