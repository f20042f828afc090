<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Perfiles de valores de pago</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Perfiles de valores de pago</h2>
    <p><%= Html.ActionLink("Nuevo perfil", "Create") %></p>
    <p>
        <label for="SearchText">Buscar:</label> <input type="text" id="SearchText" />
        <input type="button" id="SearchButton" value="Buscar" />
    </p>
    <table id="grid"></table>
    <div id="pager"></div>
    <script type="text/javascript">
        $(function () {
            setAutocomplete('#SearchText', '<%= Url.Action("ByValuePaymentProfile", "AutoComplete", new { area = "" }) %>');
            jqGridUtils.searchGrid('#grid', '#pager', '<%= Url.Action("JsonSearch") %>',
                ['Perfil', 'Fecha de creación', 'Centros de acopio', '', ''],
                [{ name: 'Profile' }, { name: 'CreationDate' }, { name: 'StoringCenters', sortable: false },
                 { name: 'Empty', sortable: false, hidden: true },
                 { name: 'Actions', sortable: false, formatter: function (value, options) {
                     return '<a href="<%= Url.Action("LotteryEdit") %>/' + options.rowId + '">Editar valores</a> | ' +
                            '<a href="#" onclick="jqGridUtils.deleteRow(\'#grid\', \'<%= Url.Action("JsonDelete") %>\', \'id\', ' + options.rowId + '); return false;">Eliminar</a>';
                 } }],
                { sortname: 'Profile' });
        });
    </script>
</asp:Content>
