<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Compra de puntos (totales)</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Compra de puntos (totales)</h2>
    <p><%= Html.ActionLink("Nueva compra de puntos", "Create") %></p>
    <p>
        <label for="SearchText">Buscar liga:</label> <input type="text" id="SearchText" />
        <input type="button" id="SearchButton" value="Buscar" />
    </p>
    <table id="grid"></table>
    <div id="pager"></div>
    <h3>Copiar a otra liga</h3>
    <p>De: <select id="divisionFrom"></select> A: <select id="divisionTo"></select> <input type="button" id="CopyButton" value="Copiar" /></p>
    <script type="text/javascript">
        $(function () {
            setAutocomplete('#SearchText', '<%= Url.Action("ByDivisionName", "AutoComplete", new { area = "" }) %>');
            jqGridUtils.searchGrid('#grid', '#pager', '<%= Url.Action("JsonSearch") %>',
                ['Liga', 'Tope inferior', 'Tope superior', 'Puntos', 'Macho', 'Hembra', ''],
                [{ name: 'Division.Name' }, { name: 'UnderTop' }, { name: 'UpperTop' }, { name: 'BoughtPoints' }, { name: 'Male' }, { name: 'Female' },
                 { name: 'Actions', sortable: false, formatter: function (value, options) {
                     return '<a href="<%= Url.Action("Edit") %>/' + options.rowId + '">Editar</a> | ' +
                            '<a href="#" onclick="deleteRow(' + options.rowId + '); return false;">Eliminar</a>';
                 } }],
                { sortname: 'Division.Name', jsonReader: { repeatitems: true, root: 'rows', page: 'page', total: 'total', records: 'records', id: 'id' } });
            $.post('<%= Url.Action("GetDivisions", "Division") %>', {}, function (items) {
                $.each(items, function (i, item) { $('#divisionFrom, #divisionTo').append($('<option/>').val(item.Code).text(item.Name)); });
            }, 'json');
            $('#CopyButton').click(function () {
                $.post('<%= Url.Action("CopyBoughtPointsToDivision") %>', { divisionFrom: $('#divisionFrom').val(), divisionTo: $('#divisionTo').val() },
                    function (answer) { alert(answer.Message); $('#grid').trigger('reloadGrid'); }, 'json');
            });
        });
        function deleteRow(id) {
            if (!confirm('¿Desea eliminar el registro seleccionado?')) return;
            $.post('<%= Url.Action("Delete") %>', { id: id }, function (answer) {
                if (answer != 'True') alert('El registro no pudo ser eliminado.');
                $('#grid').trigger('reloadGrid');
            }, 'text');
        }
    </script>
</asp:Content>
