<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<IEnumerable<BrineRia.Model.ExpenseCode>>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Códigos de gasto</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Códigos de gasto</h2>
    <p><%= Html.ActionLink("Nuevo código de gasto", "Create") %></p>
    <table id="grid"></table>
    <div id="pager"></div>
    <script type="text/javascript">
        function deleteCode(id) {
            if (!confirm('¿Desea eliminar el registro seleccionado?')) return;
            $.post('<%= Url.Action("Delete") %>', { id: id }, function (answer) {
                if (answer != 'True') alert('El registro no pudo ser eliminado.');
                $('#grid').trigger('reloadGrid');
            }, 'text');
        }
        $(function () {
            jqGridUtils.searchGrid('#grid', '#pager', '<%= Url.Action("GetDynamicExpenseCodeData") %>',
                ['Código', 'Detalle', ''],
                [{ name: 'Id' }, { name: 'Detail' },
                 { name: 'Actions', sortable: false, formatter: function (value, options) {
                     return '<a href="<%= Url.Action("Edit") %>/' + options.rowId + '">Editar</a> | ' +
                            '<a href="#" onclick="deleteCode(' + options.rowId + '); return false;">Eliminar</a>';
                 } }],
                { sortname: 'Detail' });
        });
    </script>
</asp:Content>
