<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Alias de equipos</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Alias de equipos</h2>
    <p><%= Html.ActionLink("Nuevo alias", "Create") %></p>
    <p>
        <label for="SearchText">Buscar:</label> <input type="text" id="SearchText" />
        <input type="button" id="SearchButton" value="Buscar" />
    </p>
    <table id="grid"></table>
    <div id="pager"></div>
    <script type="text/javascript">
        $(function () {
            setAutocomplete('#SearchText', '<%= Url.Action("ByTeamAliasOrTeamOrSportOrDivisionName", "AutoComplete", new { area = "" }) %>');
            jqGridUtils.searchGrid('#grid', '#pager', '<%= Url.Action("JsonSearch") %>',
                ['Id', 'Código', 'Nombre impreso', 'Equipo', 'División', 'Deporte', ''],
                [{ name: 'Id', width: 50 }, { name: 'Code', width: 60 }, { name: 'PrintName' }, { name: 'Team', sortable: false },
                 { name: 'Division', sortable: false }, { name: 'Sport', sortable: false },
                 { name: 'Actions', sortable: false, formatter: function (value, options) {
                     return '<a href="<%= Url.Action("Edit") %>/' + options.rowId + '">Editar</a> | ' +
                            '<a href="#" onclick="jqGridUtils.deleteRow(\'#grid\', \'<%= Url.Action("Delete") %>\', \'Id\', ' + options.rowId + '); return false;">Eliminar</a>';
                 } }],
                { sortname: 'Code' });
        });
    </script>
</asp:Content>
