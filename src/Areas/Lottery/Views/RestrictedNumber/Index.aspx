<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Números restringidos</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Números restringidos vigentes hoy</h2>
    <p><%= Html.ActionLink("Nuevo número restringido", "Create") %></p>
    <table id="grid"></table>
    <div id="pager"></div>
    <script type="text/javascript">
        $(function () {
            jqGridUtils.searchGrid('#grid', '#pager', '<%= Url.Action("GetDynamicRestrictedNumberData") %>',
                ['Id', 'Desde', 'Hasta', 'Jugada', 'Bloqueado', 'Loterías y números', 'Monto máximo', ''],
                [{ name: 'Id', width: 40 }, { name: 'Date' }, { name: 'FinalDate' }, { name: 'BetType.Name', sortable: false },
                 { name: 'ActionToTake' }, { name: 'Numbers' }, { name: 'MaxAmount' },
                 { name: 'Actions', sortable: false, formatter: function (value, options) {
                     return '<a href="<%= Url.Action("Edit") %>/' + options.rowId + '">Editar</a> | ' +
                            '<a href="#" onclick="jqGridUtils.deleteRow(\'#grid\', \'<%= Url.Action("Delete") %>\', \'id\', ' + options.rowId + '); return false;">Eliminar</a>';
                 } }],
                { sortname: 'Id', sortorder: 'desc' });
        });
    </script>
</asp:Content>
