<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Tipos de jugada</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Tipos de jugada</h2>
    <p><%= Html.ActionLink("Nueva jugada", "Create") %></p>
    <table id="grid"></table>
    <div id="pager"></div>
    <script type="text/javascript">
        $(function () {
            jqGridUtils.searchGrid('#grid', '#pager', '<%= Url.Action("GetDynamicBetTypeData") %>',
                ['Id', 'Jugada', 'Primera', 'Segunda', 'Tercera', ''],
                [{ name: 'Id', width: 40 }, { name: 'Name' }, { name: 'Winner' }, { name: 'Second' }, { name: 'Thrird' },
                 { name: 'Actions', sortable: false, formatter: function (value, options) {
                     return '<a href="<%= Url.Action("Edit") %>/' + options.rowId + '">Editar</a> | ' +
                            '<a href="<%= Url.Action("EditCompatibleLotteries") %>/' + options.rowId + '">Loterías</a> | ' +
                            '<a href="#" onclick="jqGridUtils.deleteRow(\'#grid\', \'<%= Url.Action("Delete") %>\', \'id\', ' + options.rowId + '); return false;">Eliminar</a>';
                 } }],
                { sortname: 'Name' });
        });
    </script>
</asp:Content>
