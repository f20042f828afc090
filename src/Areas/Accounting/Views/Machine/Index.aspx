<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Máquinas</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Máquinas tragamonedas</h2>
    <p><%= Html.ActionLink("Nueva máquina", "Create") %> | <%= Html.ActionLink("Detalle", "Detail") %></p>
    <table id="grid"></table>
    <div id="pager"></div>
    <script type="text/javascript">
        function deleteRow(id) {
            if (!confirm('¿Desea eliminar el registro seleccionado?')) return;
            $.post('<%= Url.Action("Delete") %>', { id: id }, function (answer) {
                if (answer != 'True') alert('El registro no pudo ser eliminado.');
                $('#grid').trigger('reloadGrid');
            }, 'text');
        }
        $(function () {
            jqGridUtils.searchGrid('#grid', '#pager', '<%= Url.Action("GetDynamicMachineData") %>',
                ['Número', 'Código', 'Banca', 'Tipo', 'Valor de las monedas', 'Número de control inicial', ''],
                [{ name: 'Id' }, { name: 'MachineCode' }, { name: 'SportBookId' }, { name: 'MachineType', index: 'MachineType.Name' },
                 { name: 'ValueCoins' }, { name: 'StartControlNumber' },
                 { name: 'Actions', sortable: false, formatter: function (value, options) {
                     return '<a href="<%= Url.Action("Edit") %>/' + options.rowId + '">Editar</a> | ' +
                            '<a href="#" onclick="deleteRow(' + options.rowId + '); return false;">Eliminar</a>';
                 } }],
                { sortname: 'MachineCode' });
        });
    </script>
</asp:Content>
