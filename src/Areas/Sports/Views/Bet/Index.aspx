<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Apuestas deportivas</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Apuestas deportivas</h2>
    <table id="grid"></table>
    <div id="pager"></div>
    <h3>Detalle del ticket</h3>
    <div id="details">Seleccione un ticket.</div>
    <fieldset>
        <legend>Totales</legend>
        Fecha: <input type="text" id="TotalsDate" /> Banca (código): <input type="text" id="TotalsSportBook" size="6" />
        <input type="button" id="LoadTotals" value="Calcular" />
        <p>Total: <span id="Totals"></span> | Entrante: <span id="IncomingTotals"></span> | Pendiente de pago: <span id="PendingTotals"></span>
           | Anulado: <span id="VoidTotals"></span> | Resultado: <span id="XreTotals"></span></p>
        Cantidades: <table id="Quantities" border="1"></table>
    </fieldset>
    <script type="text/javascript">
        $(function () {
            jqGridUtils.searchGrid('#grid', '#pager', '<%= Url.Action("JsonSearch") %>',
                ['Ticket', 'Banca', 'Fecha', 'Hora', 'Monto', 'A pagar', 'Estado'],
                [{ name: 'Id', index: 'Id' }, { name: 'SportBook', index: 'Terminal.SportBook.Name' }, { name: 'Date', index: 'Date' },
                 { name: 'Time', index: 'Time' }, { name: 'BetAmmount', index: 'BetAmmount' }, { name: 'PayAmmount', index: 'PayAmmount' },
                 { name: 'Status', index: 'Status' }],
                { sortname: 'Id', sortorder: 'desc', jsonReader: { repeatitems: true, root: 'rows', page: 'page', total: 'totalPages', records: 'records', id: 'id' },
                  onSelectRow: function (id) {
                      $.post('<%= Url.Action("GetBetDetails") %>', { BetCode: id }, function (bet) {
                          var html = '<p>Teaser: ' + bet.IsTeaser + ' (' + bet.TeaserPick + ')</p><table border="1"><tr><th>Código</th><th>Nombre</th><th>Apuesta</th><th>Valor</th><th>Periodo</th><th>Estado</th></tr>';
                          $.each(bet.Details, function (i, d) {
                              html += '<tr><td>' + d.IdEntity + '</td><td>' + d.DisplayEntity + '</td><td>' + d.Bet + '</td><td>' + (d.ExtraValue == null ? '' : d.ExtraValue) +
                                      '</td><td>' + d.Game + '</td><td>' + d.Status + '</td></tr>';
                          });
                          $('#details').html(html + '</table>');
                      }, 'json');
                  } });
            $('#LoadTotals').click(function () {
                var data = { date: $('#TotalsDate').val(), sportBookId: $('#TotalsSportBook').val() };
                $.post('<%= Url.Action("GetTicketCashTotals") %>', data, function (t) {
                    $.each(['Totals', 'IncomingTotals', 'PendingTotals', 'VoidTotals', 'XreTotals'], function (i, k) { $('#' + k).text(t[k]); });
                }, 'json');
                $.post('<%= Url.Action("GetTicketQuantityTotals") %>', data, function (table) { drawDataTable('#Quantities', table); }, 'json');
            });
        });
    </script>
</asp:Content>
