<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Detalle de máquinas</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Lecturas de máquinas</h2>
    <p><%= Html.ActionLink("Nueva lectura", "Create") %></p>
    <table id="grid"></table>
    <div id="pager"></div>
    <script type="text/javascript">
        function deleteRow(id) {
            if (!confirm('¿Desea eliminar el registro seleccionado?')) return;
            $.post('<%= Url.Action("Delete") %>', { id: id }, function () { $('#grid').trigger('reloadGrid'); }, 'text');
        }
        $(function () {
            jqGridUtils.searchGrid('#grid', '#pager', '<%= Url.Action("GetDynamicMachineData") %>',
                ['Número', 'Máquina', 'Fecha', 'Monedas entrada', 'Monedas salida', ''],
                [{ name: 'Id' }, { name: 'MachineId' }, { name: 'Date' }, { name: 'CoinsIn' }, { name: 'CoinsOut' },
                 { name: 'Actions', sortable: false, formatter: function (value, options) {
                     return '<a href="<%= Url.Action("Edit") %>?id=' + options.rowId + '">Editar</a> | ' +
                            '<a href="#" onclick="deleteRow(' + options.rowId + '); return false;">Eliminar</a>';
                 } }],
                { sortname: 'Date', sortorder: 'desc' });
        });
    </script>
</asp:Content>
