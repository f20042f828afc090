<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Totales por periodo</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Totales por periodo</h2>
    <p><%= Html.ActionLink("Nuevo total por periodo", "Create") %></p>
    <p>
        <label for="SearchText">Buscar periodo:</label> <input type="text" id="SearchText" />
        <input type="button" id="SearchButton" value="Buscar" />
    </p>
    <table id="grid"></table>
    <div id="pager"></div>
    <script type="text/javascript">
        $(function () {
            setAutocomplete('#SearchText', '<%= Url.Action("ByPeriod", "AutoComplete", new { area = "" }) %>');
            jqGridUtils.searchGrid('#grid', '#pager', '<%= Url.Action("JsonSearch") %>',
                ['Liga', 'Puntos base', 'Precio base', 'Dirección', 'Periodo', 'Total de puntos', 'Precio over', 'Precio under', ''],
                [{ name: 'Division.Name' }, { name: 'BasePoints' }, { name: 'BasePrice' }, { name: 'Type' }, { name: 'BetTypePeriod.Name' },
                 { name: 'PointsTotal' }, { name: 'PriceOver' }, { name: 'PriceUnder' },
                 { name: 'Actions', sortable: false, formatter: function (value, options) {
                     return '<a href="<%= Url.Action("Edit") %>/' + options.rowId + '">Editar</a> | ' +
                            '<a href="#" onclick="deleteRow(' + options.rowId + '); return false;">Eliminar</a>';
                 } }],
                { sortname: 'BasePoints' });
        });
        function deleteRow(id) {
            if (!confirm('¿Desea eliminar el registro seleccionado?')) return;
            $.post('<%= Url.Action("Delete") %>', { Id: id }, function (answer) {
                if (answer != 'True') alert('El registro no pudo ser eliminado.');
                $('#grid').trigger('reloadGrid');
            }, 'text');
        }
    </script>
</asp:Content>
