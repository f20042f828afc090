<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Centros de acopio</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Centros de acopio</h2>
    <p><%= Html.ActionLink("Nuevo centro de acopio", "Create") %></p>
    <p>
        <label for="SearchText">Buscar:</label> <input type="text" id="SearchText" />
        <input type="button" id="SearchButton" value="Buscar" />
    </p>
    <table id="grid"></table>
    <div id="pager"></div>
    <script type="text/javascript">
        $(function () {
            setAutocomplete('#SearchText', '<%= Url.Action("ByStoringCenter", "AutoComplete") %>');
            jqGridUtils.searchGrid('#grid', '#pager', '<%= Url.Action("JsonSearch") %>',
                ['Código', 'Nombre', 'Dirección', 'Teléfono', 'Contacto', 'Apertura', 'Cierre', '', ''],
                [{ name: 'StoringCenterId', width: 60 }, { name: 'Name' }, { name: 'Address' }, { name: 'Phone' }, { name: 'Contact' },
                 { name: 'OpenTime', width: 70 }, { name: 'CloseTime', width: 70 }, { name: 'Empty', sortable: false, hidden: true },
                 { name: 'Actions', sortable: false, formatter: function (value, options) {
                     return '<a href="<%= Url.Action("Edit") %>/' + options.rowId + '">Editar</a> | ' +
                            '<a href="#" onclick="jqGridUtils.deleteRow(\'#grid\', \'<%= Url.Action("JsonDelete") %>\', \'id\', ' + options.rowId + '); return false;">Eliminar</a>';
                 } }],
                { sortname: 'Name' });
        });
    </script>
</asp:Content>
