<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Tickets de lotería</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Tickets de lotería de hoy</h2>
    <p>Total vendido: <b id="TotalAmount"></b> | Total ganadores: <b id="WinnerAmount"></b></p>
    <table id="grid"></table>
    <div id="pager"></div>
    <fieldset>
        <legend>Ticket seleccionado: <span id="SelectedBet">ninguno</span></legend>
        <label>Usuario administrativo: <input type="text" id="adminUser" /></label>
        <label>Clave o token: <input type="password" id="authPassword" /></label>
        <input type="button" value="Anular" onclick="betAction('<%= Url.Action("VoidBet") %>')" />
        <input type="button" value="Pagar" onclick="betAction('<%= Url.Action("PayBet") %>')" />
        <p id="DetailMessage"></p>
        <table id="details"></table>
    </fieldset>
    <% using (Html.BeginForm("NumberBets", "LottoBet")) { %>
    <fieldset>
        <legend>Buscar jugadas por número</legend>
        <% Html.RenderPartial("NumberBetsForm", (BrineRia.Model.GetBetsParameters)null); %>
    </fieldset>
    <% } %>
    <script type="text/javascript">
        var selectedBet = null;
        function betAction(url) {
            if (selectedBet == null) { alert('Seleccione un ticket.'); return; }
            $.post(url, { betId: selectedBet, adminUser: $('#adminUser').val(), authPassword: $('#authPassword').val() },
                function (message) { alert(message); $('#grid').trigger('reloadGrid'); }, 'json');
        }
        $(function () {
            $('.datePicker').datepicker({ dateFormat: 'yy-mm-dd' });
            jqGridUtils.searchGrid('#grid', '#pager', '<%= Url.Action("JsonSearch") %>',
                ['Ticket', 'Auditoría', 'Fuera de línea', 'Banca', 'Terminal', 'Usuario', 'Fecha', 'Hora', 'Sorteo',
                 'Estado', 'Información', 'Pendiente', 'Anulación automática', 'Monto', 'Premio', 'Jugadas', 'Ganador'],
                [{ name: 'Id', width: 50 }, { name: 'AuditNumber' }, { name: 'IsOffLine' }, { name: 'SportBook.Name' },
                 { name: 'Terminal.TerminalId' }, { name: 'User.Name' }, { name: 'Date' }, { name: 'Time' }, { name: 'DateDrawing' },
                 { name: 'Status' }, { name: 'AdditionalInfoId' }, { name: 'IsPending', sortable: false, hidden: true },
                 { name: 'AutoVoid' }, { name: 'TotalAmount' }, { name: 'WinnerAmount' }, { name: 'Details', sortable: false },
                 { name: 'IsWinner', sortable: false, hidden: true }],
                { sortname: 'Id', sortorder: 'desc',
                  loadComplete: function () {
                      var totals = $('#grid').jqGrid('getGridParam', 'userData') || {};
                      $('#TotalAmount').text(totals.TotalAmount || '0.00');
                      $('#WinnerAmount').text(totals.WinnerAmount || '0.00');
                  },
                  onSelectRow: function (id) {
                      selectedBet = id;
                      $('#SelectedBet').text(id);
                      $('#details').jqGrid('setGridParam', { url: '<%= Url.Action("GetDynamicBetDetailLottoData") %>?code=' + id }).trigger('reloadGrid');
                  } });
            $('#details').jqGrid({
                datatype: 'json', mtype: 'POST', url: '<%= Url.Action("GetDynamicBetDetailLottoData") %>?code=0',
                colNames: ['Id', 'Jugada', 'Loterías y números', 'Monto', 'Premio', 'Estado'],
                colModel: [{ name: 'Id', width: 40 }, { name: 'BetType.Name' }, { name: 'Numbers' }, { name: 'Amount' },
                           { name: 'WinnerAmount' }, { name: 'Status' }],
                sortname: 'Id', sortorder: 'asc', rowNum: 50, height: 'auto', autowidth: true,
                jsonReader: { repeatitems: true, root: 'rows', page: 'page', total: 'total', records: 'records', id: 'id' },
                loadComplete: function () {
                    var data = $('#details').jqGrid('getGridParam', 'userData') || {};
                    $('#DetailMessage').text(data.message || '');
                }
            });
        });
    </script>
</asp:Content>
