<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Apostadores</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Apostadores</h2>
    <p><%= Html.ActionLink("Nuevo apostador", "Create") %></p>
    <p>
        <label for="SearchText">Buscar:</label> <input type="text" id="SearchText" />
        <input type="button" id="SearchButton" value="Buscar" />
    </p>
    <table id="grid"></table>
    <div id="pager"></div>
    <script type="text/javascript">
        $(function () {
            setAutocomplete('#SearchText', '<%= Url.Action("ByGamblerName", "AutoComplete") %>');
            jqGridUtils.searchGrid('#grid', '#pager', '<%= Url.Action("JsonSearch") %>',
                ['Código', 'Nombre', 'Dirección', 'Teléfono', 'Correo electrónico', 'Total apostado', 'Total pagado', ''],
                [{ name: 'Id', width: 60 }, { name: 'Name' }, { name: 'Address' }, { name: 'Phone' }, { name: 'Email' },
                 { name: 'TotalBets', sortable: false }, { name: 'TotalPayments', sortable: false },
                 { name: 'Actions', sortable: false, formatter: function (value, options) {
                     return '<a href="<%= Url.Action("Edit") %>/' + options.rowId + '">Editar</a> | ' +
                            '<a href="<%= Url.Action("Details") %>?id=' + options.rowId + '">Detalles</a> | ' +
                            '<a href="#" onclick="jqGridUtils.deleteRow(\'#grid\', \'<%= Url.Action("Delete") %>\', \'id\', ' + options.rowId + '); return false;">Eliminar</a>';
                 } }],
                { sortname: 'Name' });
        });
    </script>
</asp:Content>
