<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Compatibilidad de apuestas</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Compatibilidad de apuestas</h2>
    <table id="grid"></table>
    <div id="pager"></div>
    <script type="text/javascript">
        $(function () {
            jqGridUtils.searchGrid('#grid', '#pager', '<%= Url.Action("JsonSearch") %>',
                ['Deporte', 'Periodo', 'Tipo de apuesta', '', ''],
                [{ name: 'Sport', index: 'Sport.Name' }, { name: 'Period', index: 'Period.Name' }, { name: 'BetType', index: 'BetType.Name' },
                 { name: 'SportCode', sortable: false, hidden: true },
                 { name: 'BetTypeCode', sortable: false, formatter: function (value, options, row) {
                     return '<a href="<%= Url.Action("EditCompatibility") %>?SportCode=' + row[3] + '&BetTypeCode=' + row[4] + '">Editar compatibilidad</a>';
                 } }],
                { sortname: 'Sport.Name', jsonReader: { repeatitems: true, root: 'rows', page: 'page', total: 'totalPages', records: 'records', id: 'id' } });
        });
    </script>
</asp:Content>
