<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Juegos de hoy</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Juegos de hoy</h2>
    <p><%= Html.ActionLink("Nuevo juego", "Create") %> | <%= Html.ActionLink("Líneas publicadas", "AvailableGames") %> |
       <%= Html.ActionLink("Jugadores por juego", "ShowAllMatchups", "GamePlayer") %></p>
    <p>
        <label for="SearchText">Buscar:</label> <input type="text" id="SearchText" />
        <input type="button" id="SearchButton" value="Buscar" />
    </p>
    <table id="grid"></table>
    <div id="pager"></div>
    <fieldset>
        <legend>Autorizar los juegos de una división</legend>
        División (código): <input type="text" id="AuthDivision" size="5" /> Fecha: <input type="text" id="AuthDate" value="<%= DateTime.Now.ToShortDateString() %>" />
        <select id="AuthMode"><option value="GameBets">Apuestas de juego</option><option value="PlayerBets">Apuestas de jugadores</option><option value="Both">Todas</option></select>
        <input type="button" id="Authorize" value="Autorizar" />
    </fieldset>
    <script type="text/javascript">
        $(function () {
            setAutocomplete('#SearchText', '<%= Url.Action("SearchGameByTeams") %>', function (game) { location = '<%= Url.Action("Edit") %>/' + game.data.id; });
            jqGridUtils.searchGrid('#grid', '#pager', '<%= Url.Action("JsonSearch") %>',
                ['Visitante', 'Local', 'Deporte', 'División', 'Hora', 'Fecha', 'Estado', ''],
                [{ name: 'TeamAsA', sortable: false }, { name: 'TeamAsB', sortable: false }, { name: 'Sport', sortable: false },
                 { name: 'Division', sortable: false }, { name: 'StartTime' }, { name: 'StartDate' }, { name: 'PublicationStatus' },
                 { name: 'Actions', sortable: false, formatter: function (value, options) {
                     return '<a href="<%= Url.Action("Edit") %>/' + options.rowId + '">Editar</a> | ' +
                            '<a href="<%= Url.Action("Results") %>?Id=' + options.rowId + '">Resultados</a> | ' +
                            '<a href="<%= Url.Action("ShowBetLine") %>?GameId=' + options.rowId + '">Línea</a> | ' +
                            '<a href="<%= Url.Action("Index", "GamePlayer") %>?GameCode=' + options.rowId + '">Jugadores</a>';
                 } }],
                { sortname: 'StartTime' });
            $('#Authorize').click(function () {
                $.post('<%= Url.Action("AuthorizeGames") %>', { divisionId: $('#AuthDivision').val(), date: $('#AuthDate').val(), mode: $('#AuthMode').val() },
                    function (message) { alert(message); }, 'json');
            });
        });
    </script>
</asp:Content>
