<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Ventas de recargas</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Ventas de recargas</h2>
    <p><%= Html.ActionLink("Reporte de ventas", "ReporteRecargasVentas") %></p>
    <p>
        <label for="SearchText">Buscar:</label> <input type="text" id="SearchText" />
        <input type="button" id="SearchButton" value="Buscar" />
    </p>
    <table id="grid"></table>
    <div id="pager"></div>
    <script type="text/javascript">
        $(function () {
            // JsonSales keys its rows with "i".
            jqGridUtils.searchGrid('#grid', '#pager', '<%= Url.Action("JsonSales") %>',
                ['Número', 'Teléfono', 'Producto', 'Monto', 'Terminal', 'Fecha', 'Usuario', '', '', ''],
                [{ name: 'Id' }, { name: 'PhoneNumber' }, { name: 'Product', sortable: false }, { name: 'RechargeAmount' }, { name: 'TerminalId' },
                 { name: 'CreationDate' }, { name: 'CreatedBy' }, { name: 'c7', hidden: true }, { name: 'c8', hidden: true }, { name: 'c9', hidden: true }],
                { sortname: 'CreationDate', sortorder: 'desc', jsonReader: { repeatitems: true, root: 'rows', page: 'page', total: 'total', records: 'records', id: 'i' } });
        });
    </script>
</asp:Content>
