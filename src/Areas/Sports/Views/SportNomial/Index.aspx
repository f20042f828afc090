<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Nominales</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Nominales</h2>
    <% var sports = new SelectList((IDictionary<string, string>)ViewData["Sports"], "Key", "Value"); %>
    <p><%= Html.ActionLink("Nuevo nominal", "Create") %></p>
    <p>
        <label for="SearchText">Buscar:</label> <input type="text" id="SearchText" />
        <input type="button" id="SearchButton" value="Buscar" />
    </p>
    <table id="grid"></table>
    <div id="pager"></div>
    <fieldset>
        <legend>Agregar por rango</legend>
        Deporte: <%= Html.DropDownList("RangeSport", sports) %> División: <select id="RangeDivision"></select><br />
        Mínimo: <input type="text" id="Min" size="5" /> Máximo: <input type="text" id="Max" size="5" />
        Incremento macho: <input type="text" id="IncrementMale" size="4" /> Incremento hembra: <input type="text" id="IncrementFemale" size="4" />
        Hembra inicial: <input type="text" id="StartingFemale" size="5" />
        <input type="button" id="AddRange" value="Agregar" />
    </fieldset>
    <fieldset>
        <legend>Copiar nominales</legend>
        De: <%= Html.DropDownList("CopySportA", sports) %> <select id="CopyDivisionA"></select>
        A: <%= Html.DropDownList("CopySportB", sports) %> <select id="CopyDivisionB"></select>
        <input type="button" id="Copy" value="Copiar" />
    </fieldset>
    <script type="text/javascript">
        function loadDivisions(sport, divisions) {
            $.post('<%= Url.Action("GetDivisionsBySport", "Division") %>', { SportCode: $(sport).val() }, function (list) {
                var select = $(divisions).empty();
                $.each(list, function (i, d) { select.append($('<option/>').val(d.Code).text(d.Name)); });
            }, 'json');
        }
        $(function () {
            setAutocomplete('#SearchText', '<%= Url.Action("AutoComplete") %>');
            var grid = jqGridUtils.searchGrid('#grid', '#pager', '<%= Url.Action("JsonSearch") %>',
                ['Id', 'Deporte', 'División', 'Macho', 'Hembra', ''],
                [{ name: 'Id', width: 50 }, { name: 'Sport', sortable: false }, { name: 'Division', sortable: false }, { name: 'Male' }, { name: 'Female' },
                 { name: 'Actions', sortable: false, formatter: function (value, options) {
                     return '<a href="<%= Url.Action("Details") %>/' + options.rowId + '">Ver</a> | ' +
                            '<a href="<%= Url.Action("Edit") %>/' + options.rowId + '">Editar</a> | ' +
                            '<a href="#" onclick="jqGridUtils.deleteRow(\'#grid\', \'<%= Url.Action("JsonDelete") %>\', \'Id\', ' + options.rowId + '); return false;">Eliminar</a>';
                 } }],
                { sortname: 'Id' });
            $.each([['#RangeSport', '#RangeDivision'], ['#CopySportA', '#CopyDivisionA'], ['#CopySportB', '#CopyDivisionB']], function (i, pair) {
                $(pair[0]).change(function () { loadDivisions(pair[0], pair[1]); });
                loadDivisions(pair[0], pair[1]);
            });
            $('#AddRange').click(function () {
                $.post('<%= Url.Action("AddNomialsByRange") %>', { Min: $('#Min').val(), Max: $('#Max').val(), IncrementMale: $('#IncrementMale').val(),
                    IncrementFemale: $('#IncrementFemale').val(), StartingFemale: $('#StartingFemale').val(), SportCode: $('#RangeSport').val(),
                    DivisionCode: $('#RangeDivision').val() }, function (answer) { alert(answer.Message || answer); grid.trigger('reloadGrid'); }, 'json');
            });
            $('#Copy').click(function () {
                $.post('<%= Url.Action("CopyNomialsToSport") %>', { SportCodeA: $('#CopySportA').val(), SportCodeB: $('#CopySportB').val(),
                    DivisionA: $('#CopyDivisionA').val(), DivisionB: $('#CopyDivisionB').val() }, function (answer) { alert(answer.Message || answer); grid.trigger('reloadGrid'); }, 'json');
            });
        });
    </script>
</asp:Content>
