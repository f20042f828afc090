<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Terminales</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Terminales</h2>
    <p><%= Html.ActionLink("Nueva terminal", "Create") %></p>
    <p>
        <label for="SearchText">Buscar:</label> <input type="text" id="SearchText" />
        <input type="button" id="SearchButton" value="Buscar" />
    </p>
    <table id="grid"></table>
    <div id="pager"></div>
    <script type="text/javascript">
        $(function () {
            setAutocomplete('#SearchText', '<%= Url.Action("ByTerminal", "AutoComplete") %>');
            jqGridUtils.searchGrid('#grid', '#pager', '<%= Url.Action("JsonSearch") %>',
                ['Terminal', 'MAC', 'Serie', 'Fabricante', 'Modelo', 'Banca', 'Estado', '', ''],
                [{ name: 'TerminalId' }, { name: 'Mac' }, { name: 'Serial' }, { name: 'Maker', index: 'TerminalMaker.Name' }, { name: 'Model', index: 'TerminalModel.Name' },
                 { name: 'SportBook', index: 'SportBook.Name' }, { name: 'Status' }, { name: 'Empty', sortable: false, hidden: true },
                 { name: 'Actions', sortable: false, formatter: function (value, options) {
                     return '<a href="<%= Url.Action("Edit") %>/' + options.rowId + '">Editar</a> | ' +
                            '<a href="#" onclick="jqGridUtils.deleteRow(\'#grid\', \'<%= Url.Action("JsonDelete") %>\', \'Id\', ' + options.rowId + '); return false;">Eliminar</a>';
                 } }],
                { sortname: 'TerminalId' });
        });
    </script>
</asp:Content>
