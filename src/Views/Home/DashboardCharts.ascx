<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl" %>
<%-- The root Chart actions that the user's roles reach, for the last 30 days, each drawn as a table. --%>
<% string range = "?StartDate=" + DateTime.Today.AddDays(-30).ToString("yyyy-MM-dd") + "&EndDate=" + DateTime.Today.ToString("yyyy-MM-dd");
   var charts = new Dictionary<string, string>();
   if (Page.User.IsInRole("Administrador Deportivas")) { charts.Add("GetDailySalesForSportbooks", "Ventas diarias de deportivas"); charts.Add("GetSportBetShares", "Tickets deportivos por deporte"); }
   if (Page.User.IsInRole("Administrador Loterias")) { charts.Add("GetDailySalesForLottery" + range, "Ventas diarias de loterías"); charts.Add("GetLotteryBetShares" + range, "Jugadas por lotería"); }
   foreach (var chart in charts) { %>
<h3><%= chart.Value %> (últimos 30 días)</h3>
<table class="data" border="1" data-url="/Chart/<%= Html.Encode(chart.Key) %>"></table>
<% } %>
<script type="text/javascript">
    $(function () {
        $('table[data-url]').each(function () { var table = this; $.getJSON($(table).attr('data-url'), function (data) { drawDataTable(table, data); }); });
    });
</script>
