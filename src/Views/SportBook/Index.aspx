<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.ViewModels.SportBookListViewModel>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Bancas</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Bancas</h2>
    <p><%= Html.ActionLink("Nueva banca", "Create") %></p>
    <p>
        <label for="SearchText">Buscar:</label> <input type="text" id="SearchText" />
        <input type="button" id="SearchButton" value="Buscar" />
    </p>
    <table id="grid"></table>
    <div id="pager"></div>

    <h3>Ventas del día contra el máximo</h3>
    <table id="salesGrid"></table>
    <div id="salesPager"></div>

    <h3>Copiar los límites por tipo de ticket</h3>
    <form id="copyTicketLimits" action="<%= Url.Action("CopyTicketLimits") %>" method="post">
        <p>
            <label for="SourceSportbookId">Banca de origen:</label>
            <%= Html.DropDownList("SourceSportbookId", new SelectList(Model.SportBookList, "Key", "Value")) %>
        </p>
        <p>
            <label for="SelectedSportBooks">Bancas de destino:</label>
            <%= Html.ListBox("SelectedSportBooks", new MultiSelectList(Model.SportBookList, "Key", "Value"), new { size = 8 }) %>
        </p>
        <p><input type="submit" value="Copiar límites" /> <span id="copyTicketLimitsMessage"></span></p>
    </form>

    <script type="text/javascript">
        $(function () {
            setAutocomplete('#SearchText', '<%= Url.Action("BySportBook", "AutoComplete") %>');
            jqGridUtils.searchGrid('#grid', '#pager', '<%= Url.Action("JsonSearch") %>',
                ['Código', 'Nombre', 'Dirección', 'Teléfono', 'Contacto', 'Centro de acopio', '', ''],
                [{ name: 'SportBookId', width: 60 }, { name: 'Name' }, { name: 'Address' }, { name: 'Phone' }, { name: 'Contact' },
                 { name: 'StoringCenter', index: 'StoringCenter.Name' }, { name: 'Empty', sortable: false, hidden: true },
                 { name: 'Actions', sortable: false, formatter: function (value, options) {
                     return '<a href="<%= Url.Action("Edit") %>/' + options.rowId + '">Editar</a> | ' +
                            '<a href="#" onclick="jqGridUtils.deleteRow(\'#grid\', \'<%= Url.Action("JsonDelete") %>\', \'id\', ' + options.rowId + '); return false;">Eliminar</a>';
                 } }],
                { sortname: 'Name' });
            $('#salesGrid').jqGrid({
                url: '<%= Url.Action("GetSportBookDailySalesTotals") %>', datatype: 'json', mtype: 'POST',
                colNames: ['Banca', 'Máximo', 'Vendido', 'Disponible'],
                colModel: [{ name: 'Name' }, { name: 'Maximum' }, { name: 'BetTotal' }, { name: 'LeftTotal' }],
                pager: '#salesPager', rowNum: 20, sortname: 'Name', viewrecords: true, height: 'auto', autowidth: true
            });
            $('#copyTicketLimits').submit(function () {
                $.post(this.action, $(this).serialize(), function (answer) { $('#copyTicketLimitsMessage').text(answer); }, 'json');
                return false;
            });
        });
    </script>
</asp:Content>
