<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Tipos de máquina</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Tipos de máquina</h2>
    <p><%= Html.ActionLink("Nuevo tipo de máquina", "Create") %></p>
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
            jqGridUtils.searchGrid('#grid', '#pager', '<%= Url.Action("GetDynamicMachineTypeData") %>',
                ['Número', 'Nombre', 'Jackpot', ''],
                [{ name: 'Id' }, { name: 'Name' }, { name: 'JackPot' },
                 { name: 'Actions', sortable: false, formatter: function (value, options) {
                     return '<a href="<%= Url.Action("Edit") %>/' + options.rowId + '">Editar</a> | ' +
                            '<a href="#" onclick="deleteRow(' + options.rowId + '); return false;">Eliminar</a>';
                 } }],
                { sortname: 'Name' });
        });
    </script>
</asp:Content>
