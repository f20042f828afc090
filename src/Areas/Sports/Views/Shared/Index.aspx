<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>
<%@ Import Namespace="Gambling.Areas.Sports.Controllers" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Plantillas de apuesta</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <% bool totals = ViewContext.Controller is BetTemplateForTotalsController;
       var sports = new SelectList((Dictionary<string, string>)ViewData["Sports"], "Key", "Value"); %>
    <h2>Plantillas <%= totals ? "de totales" : "de juego" %></h2>
    <p><%= Html.ActionLink("Nueva plantilla", "Create") %></p>
    <p>
        <label for="SearchText">Buscar:</label> <input type="text" id="SearchText" />
        <input type="button" id="SearchButton" value="Buscar" />
    </p>
    <table id="grid"></table>
    <div id="pager"></div>

    <h3>Copiar plantillas a otra liga</h3>
    <p>De: <%= Html.DropDownList("SportFrom", sports, "Deporte") %> <select id="DivisionFrom"></select>
       A: <%= Html.DropDownList("SportTo", sports, "Deporte") %> <select id="DivisionTo"></select>
       <input type="button" id="CopyButton" value="Copiar" /></p>

    <h3>Detalle por tipo de apuesta</h3>
    <p><%= Html.DropDownList("SportCode", sports, "Deporte") %> <select id="DivisionCode"></select> <select id="BetTypeCode"></select>
       <input type="button" id="DetailButton" value="Ver" /></p>
    <table id="detailGrid"></table>
    <div id="detailPager"></div>
    <form id="quickField" action="<%= Url.Action("QuickSaveBetTemplateField") %>" method="post" style="display: none">
        <input type="hidden" name="fieldId" id="fieldId" />
        <div id="quickFieldBody"></div>
        <input type="submit" value="Guardar campo" />
    </form>

    <script type="text/javascript">
        function loadDivisions(sport, target) {
            $(target).empty();
            $.post('<%= Url.Action("GetDivisionsBySport", "Division") %>', { SportCode: $(sport).val() }, function (items) {
                $.each(items, function (i, item) { $(target).append($('<option/>').val(item.Code).text(item.Name)); });
            }, 'json');
        }
        $(function () {
            setAutocomplete('#SearchText', '<%= Url.Action("BySportAndDivision", "AutoComplete", new { area = "" }) %>');
            jqGridUtils.searchGrid('#grid', '#pager', '<%= Url.Action("JsonSearch") %>',
                ['Deporte', 'Liga', 'Apuesta base', 'Línea base', ''],
                [{ name: 'BetTemplate.Sport.Name' }, { name: 'BetTemplate.Division.Name' }, { name: 'BetType', sortable: false },
                 { name: '<%= totals ? "DefaultBetTemplateForTotals" : "DefaultBetTemplate" %>.LocalMale' },
                 { name: 'Actions', sortable: false, formatter: function (value, options) {
                     return '<a href="<%= Url.Action("Edit") %>/' + options.rowId + '">Editar</a> | ' +
                            '<a href="#" onclick="deleteTemplate(' + options.rowId + '); return false;">Eliminar</a>';
                 } }],
                { sortname: 'BetTemplate.Sport.Name' });
            $('#SportFrom').change(function () { loadDivisions(this, '#DivisionFrom'); });
            $('#SportTo').change(function () { loadDivisions(this, '#DivisionTo'); });
            $('#CopyButton').click(function () {
                $.post('<%= Url.Action("CopyBetTemplatesToDivision") %>', { DivisionFrom: $('#DivisionFrom').val(), DivisionTo: $('#DivisionTo').val() },
                    function (answer) { alert(answer.Message); $('#grid').trigger('reloadGrid'); }, 'json');
            });
            $('#SportCode').change(function () {
                loadDivisions(this, '#DivisionCode');
                $('#BetTypeCode').empty();
                $.post('<%= Url.Action("GetBetTypesWithPeriodAppendedBySport", "BetType") %>', { SportCode: $(this).val(), AppliesToTotals: <%= totals ? "true" : "false" %> }, function (items) {
                    $.each(items, function (i, item) { $('#BetTypeCode').append($('<option/>').val(item.Id).text(item.Name)); });
                }, 'json');
            });
            var names = ['Campo', 'Base: puntaje', 'Base: línea', 'Base: proposición', 'Base: precio', 'Base: over', 'Base: under', 'Base: total', 'Base: precio over', 'Base: precio under',
                'Puntaje visitante hembra', 'Puntaje local macho', 'Línea visitante hembra', 'Línea local macho', 'Precio visitante hembra', 'Over visitante hembra', 'Under visitante hembra',
                'Precio local macho', 'Over local macho', 'Under local macho', 'Puntaje local hembra', 'Puntaje visitante macho', 'Línea local hembra', 'Línea visitante macho',
                'Precio local hembra', 'Over local hembra', 'Under local hembra', 'Precio visitante macho', 'Over visitante macho', 'Under visitante macho', 'Total', 'Precio over', 'Precio under', 'Proposición'];
            $('#detailGrid').jqGrid({
                url: '<%= Url.Action("AdvancedGetBetTemplateDetails") %>', datatype: 'local', mtype: 'POST',
                colNames: names, colModel: $.map(names, function (n, i) { return { name: 'c' + i, index: i == 0 ? 'BetTemplateDetail.Id' : 'c' + i, sortable: i == 0 }; }),
                pager: '#detailPager', rowNum: 20, sortname: 'BetTemplateDetail.Id', viewrecords: true, height: 'auto',
                postData: { SportCode: function () { return $('#SportCode').val(); }, DivisionCode: function () { return $('#DivisionCode').val(); }, BetTypeCode: function () { return $('#BetTypeCode').val(); } },
                jsonReader: { repeatitems: true, root: 'rows', page: 'page', total: 'total', records: 'records', id: 'id' },
                onSelectRow: function (id) {
                    var fieldId = $('#detailGrid').jqGrid('getCell', id, 'c0');
                    $('#fieldId').val(fieldId);
                    $('#quickFieldBody').load('<%= Url.Action("ShowQuickBetTemplateField") %>', { id: fieldId }, function () { $('#quickField').show(); });
                }
            });
            $('#DetailButton').click(function () { $('#detailGrid').jqGrid('setGridParam', { datatype: 'json', page: 1 }).trigger('reloadGrid'); });
            $('#quickField').submit(function () {
                $.post(this.action, $(this).serialize(), function (saved) { alert(saved ? 'Campo guardado.' : 'No se pudo guardar el campo.'); $('#detailGrid').trigger('reloadGrid'); }, 'json');
                return false;
            });
        });
        function deleteTemplate(id) {
            if (!confirm('¿Desea eliminar el registro seleccionado?')) return;
            $.post('<%= Url.Action("JsonDelete") %>', { Id: id }, function (answer) {
                if (answer != 'True') alert('El registro no pudo ser eliminado.');
                $('#grid').trigger('reloadGrid');
            }, 'text');
        }
    </script>
</asp:Content>
