<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Excedentes</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Excedentes</h2>
    <p><%= Html.ActionLink("Nuevo excedente", "Create") %></p>
    <table id="grid"></table>
    <div id="pager"></div>
    <script type="text/javascript">
        $(function () {
            jqGridUtils.searchGrid('#grid', '#pager', '<%= Url.Action("GetDynamicSurplusData") %>',
                ['Id', 'Consorcio', 'Fecha', 'Orden', 'Máximo', ''],
                [{ name: 'Id', width: 40 }, { name: 'PartnershipId' }, { name: 'LottoDate' }, { name: 'Order' }, { name: 'Maximum' },
                 { name: 'Actions', sortable: false, formatter: function (value, options) {
                     return '<a href="<%= Url.Action("Edit") %>/' + options.rowId + '">Editar</a> | ' +
                            '<a href="#" onclick="jqGridUtils.deleteRow(\'#grid\', \'<%= Url.Action("Delete") %>\', \'id\', ' + options.rowId + '); return false;">Eliminar</a>';
                 } }],
                { sortname: 'LottoDate', sortorder: 'desc' });
        });
    </script>
</asp:Content>
