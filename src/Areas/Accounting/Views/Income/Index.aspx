<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Ingresos</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Ingresos</h2>
    <p><%= Html.ActionLink("Nuevo ingreso", "Create") %></p>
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
            jqGridUtils.searchGrid('#grid', '#pager', '<%= Url.Action("GetDynamicIncomeData") %>',
                ['Número', 'Banca', 'Fecha', 'Monto', ''],
                [{ name: 'Id' }, { name: 'SportBook', index: 'AggregateIncome.SportBookId' },
                 { name: 'Date', index: 'AggregateIncome.Date' }, { name: 'Amount' },
                 { name: 'Actions', sortable: false, formatter: function (value, options) {
                     return '<a href="<%= Url.Action("Edit") %>/' + options.rowId + '">Editar</a> | ' +
                            '<a href="#" onclick="deleteRow(' + options.rowId + '); return false;">Eliminar</a>';
                 } }],
                { sortname: 'AggregateIncome.Date', sortorder: 'desc' });
        });
    </script>
</asp:Content>
