<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Resultados</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Resultados</h2>
    <p><%= Html.ActionLink("Nuevo resultado", "Create") %></p>
    <% Html.RenderPartial("DeleteResult"); %>
    <table id="grid"></table>
    <div id="pager"></div>
    <script type="text/javascript">
        $(function () {
            jqGridUtils.searchGrid('#grid', '#pager', '<%= Url.Action("Search") %>',
                ['Lotería', 'Fecha', 'Premios', ''],
                [{ name: 'Lottery.Name' }, { name: 'Date' }, { name: 'Prizes' },
                 { name: 'Actions', sortable: false, formatter: function (value, options) {
                     return '<a href="#" onclick="deleteResult(' + options.rowId + '); return false;">Eliminar</a>';
                 } }],
                { sortname: 'Date', sortorder: 'desc' });
        });
    </script>
</asp:Content>
