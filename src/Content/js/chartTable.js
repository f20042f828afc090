// Draws a Google DataTable ({cols: [{id, label}], rows: [{c: [{v, f}]}]}), as the root Chart
// actions and Sports Bet/GetTicketQuantityTotals answer it, as a table: the stand-in for Google's
// chart library, which can't be had here.
function drawDataTable(table, data) {
    var html = '<tr>' + $.map(data.cols || [], function (c) { return '<th>' + (c.label || c.id) + '</th>'; }).join('') + '</tr>';
    $.each(data.rows || [], function (i, r) {
        html += '<tr>' + $.map(r.c, function (c) { return '<td>' + (c == null || c.v == null ? '' : (c.f || c.v)) + '</td>'; }).join('') + '</tr>';
    });
    $(table).html(html);
}
