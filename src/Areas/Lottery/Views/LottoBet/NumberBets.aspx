<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<BrineRia.Model.GetBetsParameters>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Jugadas por número</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Jugadas por número</h2>
    <% using (Html.BeginForm("NumberBets", "LottoBet", FormMethod.Post, new { id = "NumberBetsForm" })) { %>
        <% Html.RenderPartial("NumberBetsForm", Model); %>
    <% } %>
    <table id="grid"></table>
    <div id="pager"></div>
    <script type="text/javascript">
        $(function () {
            $('.datePicker').datepicker({ dateFormat: 'yy-mm-dd' });
            // The grid sends the search fields along with its paging values.
            var postData = {};
            $.each($('#NumberBetsForm').serializeArray(), function (i, field) { postData[field.name] = field.value; });
            jqGridUtils.searchGrid('#grid', '#pager', '<%= Url.Action("NumberBetsSearch") %>',
                ['Centro de acopio', 'Banca', 'Terminal', 'Ticket', 'Auditoría', 'Fecha', 'Hora', 'Monto', 'Fuera de línea', 'Loterías y números'],
                [{ name: 'Bet.StoringCenter.Name' }, { name: 'Bet.SportBook.Name' }, { name: 'Bet.Terminal.TerminalId' },
                 { name: 'BetId' }, { name: 'Bet.AuditNumber' }, { name: 'Bet.Date' }, { name: 'Bet.Time' }, { name: 'Amount' },
                 { name: 'Bet.IsOffLine' }, { name: 'Numbers' }],
                { sortname: 'Id', postData: postData });
        });
    </script>
</asp:Content>
