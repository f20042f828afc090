<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Tipos de apuesta</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Tipos de apuesta</h2>
    <p><%= Html.ActionLink("Nuevo tipo de apuesta", "Create") %></p>
    <p>
        <label for="SearchText">Buscar:</label> <input type="text" id="SearchText" />
        <input type="button" id="SearchButton" value="Buscar" />
    </p>
    <table id="grid"></table>
    <div id="pager"></div>

    <h3>Copiar tipos de apuesta a otro periodo</h3>
    <p>De: <select id="PeriodFrom"></select> A: <select id="PeriodTo"></select> <input type="button" id="CopyButton" value="Copiar" /></p>

    <h3>Ventas del día por tipo de ticket</h3>
    <table id="salesGrid"></table>
    <div id="salesPager"></div>

    <script type="text/javascript">
        $(function () {
            setAutocomplete('#SearchText', '<%= Url.Action("ByBetTypeName", "AutoComplete", new { area = "" }) %>');
            jqGridUtils.searchGrid('#grid', '#pager', '<%= Url.Action("JsonSearch") %>',
                ['Nombre', 'Periodo', 'Atajo', 'Precio individual', '', 'Línea individual', 'Aplica a totales', 'Máximo', '', ''],
                [{ name: 'Name' }, { name: 'Period.Name' }, { name: 'Shortcut' }, { name: 'UseIndividualPrice' }, { name: 'Dup', hidden: true },
                 { name: 'UseIndividualSpread' }, { name: 'AppliestoTotals' }, { name: 'Maximum' }, { name: 'Empty', hidden: true },
                 { name: 'Actions', sortable: false, formatter: function (value, options) {
                     return '<a href="<%= Url.Action("Edit") %>/' + options.rowId + '">Editar</a> | ' +
                            '<a href="#" onclick="deleteBetType(' + options.rowId + '); return false;">Eliminar</a>';
                 } }],
                { sortname: 'Name' });
            $.post('<%= Url.Action("GetBetTypePeriods", "BetTypePeriod") %>', {}, function (periods) {
                $.each(periods, function (i, period) { $('#PeriodFrom, #PeriodTo').append($('<option/>').val(period.id).text(period.name)); });
            }, 'json');
            $('#CopyButton').click(function () {
                $.post('<%= Url.Action("CopyBetTypesToPeriod") %>', { PeriodFrom: $('#PeriodFrom').val(), PeriodTo: $('#PeriodTo').val() },
                    function (answer) { alert(answer.Result); $('#grid').trigger('reloadGrid'); }, 'json');
            });
            $('#salesGrid').jqGrid({
                url: '<%= Url.Action("GetTicketTypeDailySalesTotals") %>', datatype: 'json', mtype: 'POST',
                colNames: ['Tipo de ticket', 'Máximo', 'Vendido', 'Disponible'],
                colModel: [{ name: 'Name' }, { name: 'Maximum' }, { name: 'BetTotal' }, { name: 'LeftTotal' }],
                pager: '#salesPager', rowNum: 20, sortname: 'Name', viewrecords: true, height: 'auto',
                jsonReader: { repeatitems: true, root: 'rows', page: 'page', total: 'total', records: 'records', id: 'id' }
            });
        });
        function deleteBetType(id) {
            if (!confirm('¿Desea eliminar el registro seleccionado?')) return;
            $.post('<%= Url.Action("JsonDelete") %>', { Id: id }, function (answer) {
                if (answer != 'True') alert('El registro no pudo ser eliminado.');
                $('#grid').trigger('reloadGrid');
            }, 'text');
        }
    </script>
</asp:Content>
