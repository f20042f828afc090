<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Loterías</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Loterías</h2>
    <p><%= Html.ActionLink("Nueva lotería", "Create") %></p>
    <table id="grid"></table>
    <div id="pager"></div>
    <h3>Censo de números</h3>
    <p>
        <label>Desde: <input type="text" id="CensusFrom" class="datePicker" value="<%= DateTime.Now.ToString("yyyy-MM-dd") %>" /></label>
        <label>Hasta: <input type="text" id="CensusTo" class="datePicker" value="<%= DateTime.Now.ToString("yyyy-MM-dd") %>" /></label>
        <label>Jugada (Id, 0 = todas): <input type="text" id="CensusBetType" value="0" size="4" /></label>
        <label>Orden: <select id="CensusSorting">
            <% foreach (var sorting in Gambling.Models.Constants.GetCensusByNumberSortings()) { %>
            <option value="<%= sorting.Key %>"><%= Html.Encode(sorting.Value) %></option>
            <% } %>
        </select></label>
        <input type="button" id="CensusButton" value="Consultar" />
    </p>
    <div id="Census"></div>
    <script type="text/javascript">
        $(function () {
            $('.datePicker').datepicker({ dateFormat: 'yy-mm-dd' });
            jqGridUtils.searchGrid('#grid', '#pager', '<%= Url.Action("GetDynamicLottoData") %>',
                ['Id', 'Nombre', 'Nombre de impresión', 'Nombre a mostrar', 'Estado', ''],
                [{ name: 'Id', width: 40 }, { name: 'Name' }, { name: 'PrintName' }, { name: 'DisplayName' }, { name: 'Status', sortable: false },
                 { name: 'Actions', sortable: false, formatter: function (value, options) {
                     return '<a href="<%= Url.Action("Edit") %>/' + options.rowId + '">Editar</a> | ' +
                            '<a href="<%= Url.Action("Lotto", "Result") %>/' + options.rowId + '">Resultados</a> | ' +
                            '<a href="#" onclick="jqGridUtils.deleteRow(\'#grid\', \'<%= Url.Action("Delete") %>\', \'id\', ' + options.rowId + '); return false;">Eliminar</a>';
                 } }],
                { sortname: 'Name' });
            $('#CensusButton').click(function () {
                $.post('<%= Url.Action("GetCensus") %>', { betType: $('#CensusBetType').val(), from: $('#CensusFrom').val(),
                    to: $('#CensusTo').val(), sorting: $('#CensusSorting').val() }, function (html) { $('#Census').html(html); });
            });
        });
    </script>
</asp:Content>
