<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Gráficos</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Gráficos de contabilidad</h2>
    <%  var titles = new Dictionary<string, string> {
            { "SportBookIncomesExpenses", "Ingresos y gastos por banca" },
            { "PlayedAmountByBetType", "Monto apostado por tipo de apuesta" } };
        foreach (string chart in (IEnumerable<string>)ViewData["AvailableCharts"]) { %>
    <div class="chart" id="<%= chart %>">
        <h3><%= titles.ContainsKey(chart) ? titles[chart] : chart %></h3>
        <p>Desde: <input type="text" name="StartDate" value="<%= DateTime.Today.AddDays(-30).ToString("yyyy-MM-dd") %>" />
           Hasta: <input type="text" name="EndDate" value="<%= DateTime.Today.ToString("yyyy-MM-dd") %>" />
           <input type="button" value="Mostrar" onclick="showChart('<%= chart %>');" /></p>
        <table class="data" border="1"></table>
    </div>
    <% } %>
    <script type="text/javascript">
        // The data actions of the root Chart controller answer a Google DataTable, drawn by drawDataTable (chartTable.js).
        function showChart(chart) {
            var box = $('#' + chart);
            $.getJSON('/Chart/Get' + chart, { StartDate: box.find('[name=StartDate]').val(), EndDate: box.find('[name=EndDate]').val() }, function (data) {
                drawDataTable(box.find('table.data'), data);
            });
        }
    </script>
</asp:Content>
