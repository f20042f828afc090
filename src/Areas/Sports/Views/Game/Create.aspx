<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.Models.Game>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Nuevo juego</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Nuevo juego</h2>
    <% using (Html.BeginForm()) { %>
        <fieldset>
            <legend>Juego</legend>
            <p><label for="Sport">Deporte:</label> <%= Html.DropDownList("Sport") %>
               <label for="DivisionCode">División:</label> <%= Html.DropDownList("DivisionCode") %></p>
            <p><label for="TeamCodeAId">Visitante:</label> <select id="TeamCodeAId" name="TeamCodeAId"></select>
               <label for="TeamCodeBId">Local:</label> <select id="TeamCodeBId" name="TeamCodeBId"></select></p>
            <% Html.RenderPartial("GameForm", Model); %>
        </fieldset>
        <table id="lines"><thead><% Html.RenderPartial("BetLinesHeader"); %></thead>
            <tbody id="defaultLine"></tbody><tbody id="defaultTotalsLine"></tbody><tbody id="otherLines"></tbody></table>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
    <script type="text/javascript">
        // Keeps each bet type once (the default lines first) and numbers the lines 0, 1, 2... as the binder reads them.
        function renumber() {
            var seen = {}, i = 0;
            $('#lines tr.line').each(function () {
                var id = $(this).find('input[name$=".BetTypeId"]').val();
                if (seen[id]) { $(this).remove(); return; }
                seen[id] = true;
                $(this).find('input').each(function () { this.name = this.name.replace(/\[\d+\]/, '[' + i + ']'); });
                $(this).find('input[name$=".Index"]').val(i);
                i++;
            });
        }
        function loadTeams() {
            var data = { q: '', divisionId: $('#DivisionCode').val(), date: $('#StartDate').val() };
            if (!data.divisionId) return;
            $.post('<%= Url.Action("GetTeamAliasesByDivision", "Team") %>', data, function (aliases) {
                $('#TeamCodeAId, #TeamCodeBId').empty();
                $.each(aliases, function (i, a) { $('#TeamCodeAId, #TeamCodeBId').append($('<option/>').val(a.Item2).text(a.Item1)); });
            }, 'json');
        }
        function loadLines() {
            var sport = $('#Sport').val(), division = $('#DivisionCode').val() || 0, pending = 3;
            function done() { if (--pending == 0) renumber(); }
            $('#defaultLine').load('<%= Url.Action("ShowDefaultAvailableBetField") %>', { SportId: sport, DivisionId: division }, done);
            $('#defaultTotalsLine').load('<%= Url.Action("ShowDefaultAvailableBetFieldForTotals") %>', { SportId: sport, DivisionId: division }, done);
            $('#otherLines').load('<%= Url.Action("ShowAvailableBetsFields") %>', { SportId: sport }, done);
        }
        $(function () {
            $('#Sport').change(function () {
                $.post('<%= Url.Action("GetDivisionsBySport") %>', { SportCode: $(this).val() }, function (divisions) {
                    var list = $('#DivisionCode').empty();
                    $.each(divisions, function (i, d) { list.append($('<option/>').val(d.Code).text(d.Name)); });
                    loadTeams(); loadLines();
                }, 'json');
            });
            $('#DivisionCode, #StartDate').change(function () { loadTeams(); loadLines(); });
            if ($('#DivisionCode option').length == 0) $('#Sport').change(); else { loadTeams(); loadLines(); }
        });
    </script>
</asp:Content>
