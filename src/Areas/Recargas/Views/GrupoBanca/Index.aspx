<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Grupos de bancas</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Grupos de bancas</h2>
    <p><%= Html.ActionLink("Nuevo grupo", "Crear") %></p>
    <p>
        <label for="SearchText">Buscar:</label> <input type="text" id="SearchText" />
        <input type="button" id="SearchButton" value="Buscar" />
    </p>
    <table id="grid"></table>
    <div id="pager"></div>
    <script type="text/javascript">
        function deleteRow(id) {
            if (!confirm('¿Desea eliminar el registro seleccionado?')) return;
            $.post('<%= Url.Action("JsonDelete") %>', { id: id }, function (answer) {
                if (answer != 'True') alert('El grupo no pudo ser eliminado (tiene cuentas de recargas).');
                $('#grid').trigger('reloadGrid');
            }, 'text');
        }
        $(function () {
            jqGridUtils.searchGrid('#grid', '#pager', '<%= Url.Action("JsonSearch") %>',
                ['Número', 'Nombre', 'Centro de acopio', 'Creado', '', '', ''],
                [{ name: 'Id' }, { name: 'Name' }, { name: 'StoringCenterId' }, { name: 'CreationDate' },
                 { name: 'c4', hidden: true }, { name: 'c5', hidden: true },
                 { name: 'Actions', sortable: false, formatter: function (value, options) {
                     return '<a href="<%= Url.Action("Editar") %>/' + options.rowId + '">Editar</a> | ' +
                            '<a href="#" onclick="deleteRow(' + options.rowId + '); return false;">Eliminar</a>';
                 } }],
                { sortname: 'Name' });
        });
    </script>
</asp:Content>
