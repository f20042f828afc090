<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Jugadores</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Jugadores</h2>
    <p><%= Html.ActionLink("Nuevo jugador", "Create") %></p>
    <p>
        <label for="SearchText">Buscar:</label> <input type="text" id="SearchText" />
        <input type="button" id="SearchButton" value="Buscar" />
    </p>
    <table id="grid"></table>
    <div id="pager"></div>
    <script type="text/javascript">
        $(function () {
            setAutocomplete('#SearchText', '<%= Url.Action("ByPlayerName", "AutoComplete", new { area = "" }) %>');
            jqGridUtils.searchGrid('#grid', '#pager', '<%= Url.Action("JsonSearch") %>',
                ['Código', 'Foto', 'Nombre', 'Tipo', 'Equipos', '', ''],
                [{ name: 'Id', width: 60 }, { name: 'LogoURL', sortable: false }, { name: 'Name' }, { name: 'PlayerType', sortable: false },
                 { name: 'Teams', sortable: false }, { name: 'Empty', sortable: false, hidden: true },
                 { name: 'Actions', sortable: false, formatter: function (value, options) {
                     return '<a href="<%= Url.Action("Edit") %>/' + options.rowId + '">Editar</a> | ' +
                            '<a href="#" onclick="jqGridUtils.deleteRow(\'#grid\', \'<%= Url.Action("Delete") %>\', \'Id\', ' + options.rowId + '); return false;">Eliminar</a>';
                 } }],
                { sortname: 'Name' });
        });
    </script>
</asp:Content>
