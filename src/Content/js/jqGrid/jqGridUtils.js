// The project's jqGrid helpers. Loaded before the grid itself, so it only defines functions that
// the pages call once everything is loaded.
var jqGridUtils = {
    // Builds a grid filled by a JsonSearch action: jqGrid JSON {total, page, records,
    // rows: [{id, cell: [...]}]} posted back with page, rows, sidx, sord and the text of the
    // page's #SearchText box.
    searchGrid: function (table, pager, url, colNames, colModel, options) {
        var grid = $(table).jqGrid($.extend({
            url: url,
            datatype: 'json',
            mtype: 'POST',
            colNames: colNames,
            colModel: colModel,
            pager: pager,
            rowNum: 20,
            rowList: [10, 20, 50],
            viewrecords: true,
            height: 'auto',
            autowidth: true,
            postData: { SearchText: function () { return $('#SearchText').val() || ''; } },
            jsonReader: { repeatitems: true, root: 'rows', page: 'page', total: 'total', records: 'records', id: 'id' }
        }, options || {}));
        $('#SearchButton').click(function () { grid.trigger('reloadGrid', [{ page: 1 }]); return false; });
        $('#SearchText').keypress(function (e) { if (e.which == 13) { grid.trigger('reloadGrid', [{ page: 1 }]); return false; } });
        return grid;
    },

    // A cell formatter writing links; links is [{text, url}] and each url gets the row id added.
    links: function (links) {
        return function (cellValue, options) {
            return $.map(links, function (link) {
                return '<a href="' + link.url + encodeURIComponent(options.rowId) + '">' + link.text + '</a>';
            }).join(' | ');
        };
    },

    // Asks, posts {name: id} to a delete action and reloads the grid; the action answers
    // true/false or a message.
    deleteRow: function (table, url, name, id) {
        if (!confirm('¿Desea eliminar el registro seleccionado?')) return;
        var data = {};
        data[name] = id;
        $.post(url, data, function (answer) {
            answer = jqGridUtils.answer(answer);
            if (answer === false) alert('El registro no pudo ser eliminado.');
            else if (typeof answer === 'string') alert(answer);
            $(table).trigger('reloadGrid');
        }, 'text');
    },

    // Reads an action's answer: JSON, or the True/False text MVC writes for an action
    // returning bool.
    answer: function (text) {
        if (/^\s*(true|false)\s*$/i.test(text)) return /true/i.test(text);
        try { return $.parseJSON(text); } catch (e) { return text; }
    }
};
