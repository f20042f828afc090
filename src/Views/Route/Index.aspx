<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Rutas</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Rutas</h2>
    <p><%= Html.ActionLink("Nueva ruta", "Create") %></p>
    <p>
        <label for="SearchText">Buscar:</label> <input type="text" id="SearchText" />
        <input type="button" id="SearchButton" value="Buscar" />
    </p>
    <table id="grid"></table>
    <div id="pager"></div>
    <script type="text/javascript">
        $(function () {
            setAutocomplete('#SearchText', '<%= Url.Action("ByRouteName", "AutoComplete") %>');
            jqGridUtils.searchGrid('#grid', '#pager', '<%= Url.Action("JsonSearch") %>',
                ['Código', 'Nombre', 'Persona 1', 'Persona 2', 'Empresa', '', ''],
                [{ name: 'Id', width: 60 }, { name: 'Name' }, { name: 'Person1' }, { name: 'Person2' }, { name: 'Company', index: 'Company.Name' },
                 { name: 'Empty', sortable: false, hidden: true },
                 { name: 'Actions', sortable: false, formatter: function (value, options) {
                     return '<a href="<%= Url.Action("Edit") %>/' + options.rowId + '">Editar</a> | ' +
                            '<a href="#" onclick="jqGridUtils.deleteRow(\'#grid\', \'<%= Url.Action("JsonDelete") %>\', \'Id\', ' + options.rowId + '); return false;">Eliminar</a>';
                 } }],
                { sortname: 'Name' });
        });
    </script>
</asp:Content>
