<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.ViewModels.ResultViewModel>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Resultados de la lotería</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Resultados de <%= Html.Encode(Model.Lottery.Name) %></h2>
    <p><%= Html.ActionLink("Nuevo resultado", "Create", new { Code = "" }) %> | <%= Html.ActionLink("Todos los resultados", "Index", new { Code = "" }) %></p>
    <% Html.RenderPartial("DeleteResult"); %>
    <table id="grid"></table>
    <div id="pager"></div>
    <script type="text/javascript">
        $(function () {
            jqGridUtils.searchGrid('#grid', '#pager', '<%= Url.Action("GetDynamicResultDataByLotto", new { Code = "", id = Model.Lottery.Id }) %>',
                ['Id', 'Fecha', 'Premios', ''],
                [{ name: 'Id', width: 40 }, { name: 'Date' }, { name: 'Prizes' },
                 { name: 'Actions', sortable: false, formatter: function (value, options) {
                     return '<a href="#" onclick="deleteResult(' + options.rowId + '); return false;">Eliminar</a>';
                 } }],
                { sortname: 'Date', sortorder: 'desc' });
        });
    </script>
</asp:Content>
