<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Divisiones</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Divisiones</h2>
    <p><%= Html.ActionLink("Nueva división", "Create") %></p>
    <p>
        <label for="SearchText">Buscar:</label> <input type="text" id="SearchText" />
        <input type="button" id="SearchButton" value="Buscar" />
    </p>
    <table id="grid"></table>
    <div id="pager"></div>
    <script type="text/javascript">
        $(function () {
            setAutocomplete('#SearchText', '<%= Url.Action("BySportAndDivision", "AutoComplete", new { area = "" }) %>');
            jqGridUtils.searchGrid('#grid', '#pager', '<%= Url.Action("JsonSearch") %>',
                ['Nombre', 'Inicio de temporada', 'Fin de temporada', 'Deporte', '', ''],
                [{ name: 'Name' }, { name: 'MonthStartSeason' }, { name: 'MonthEndSeason' }, { name: 'Sport', sortable: false },
                 { name: 'Empty', sortable: false, hidden: true },
                 { name: 'Actions', sortable: false, formatter: function (value, options) {
                     return '<a href="<%= Url.Action("Details") %>/' + options.rowId + '">Ver</a> | ' +
                            '<a href="<%= Url.Action("Edit") %>/' + options.rowId + '">Editar</a> | ' +
                            '<a href="<%= Url.Action("Delete") %>/' + options.rowId + '">Eliminar</a>';
                 } }],
                { sortname: 'Name' });
        });
    </script>
</asp:Content>
