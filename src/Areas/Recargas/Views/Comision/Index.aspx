<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Perfiles de comisión</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Perfiles de comisión de recargas</h2>
    <p><%= Html.ActionLink("Nuevo perfil", "Crear") %></p>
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
                if (answer != 'True') alert('El registro no pudo ser eliminado.');
                $('#grid').trigger('reloadGrid');
            }, 'text');
        }
        $(function () {
            jqGridUtils.searchGrid('#grid', '#pager', '<%= Url.Action("JsonSearch") %>',
                ['Perfil', 'Creado', '', '', ''],
                [{ name: 'Profile' }, { name: 'CreationDate' }, { name: 'c3', hidden: true }, { name: 'c4', hidden: true },
                 { name: 'Actions', sortable: false, formatter: function (value, options) {
                     return '<a href="<%= Url.Action("Editar") %>/' + options.rowId + '">Editar</a> | ' +
                            '<a href="<%= Url.Action("Asignar") %>/' + options.rowId + '">Asignar</a> | ' +
                            '<a href="#" onclick="deleteRow(' + options.rowId + '); return false;">Eliminar</a>';
                 } }],
                { sortname: 'Profile' });
        });
    </script>
</asp:Content>
