<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl" %>
<%@ Import Namespace="Gambling.Models.ViewModels" %>
<%-- Yesterday's results that HomeController.Index puts in ViewData for every dashboard. --%>
<% var lotteryResults = ViewData["lotteryResults"] as IEnumerable<BrineRia.Model.Result>;
   var sportsResults = ViewData["sportsResults"] as IEnumerable<SportsResultViewModel>; %>

<h3>Resultados de loterías de ayer (<%= DateTime.Now.AddDays(-1).ToShortDateString() %>)</h3>
<% if (lotteryResults == null || !lotteryResults.Any()) { %>
    <p>No hay resultados de loterías.</p>
<% } else { %>
    <table class="list" id="lotteryResults">
        <tr><th>Lotería</th><th>Fecha</th><th>Premios</th></tr>
        <% foreach (var result in lotteryResults) { %>
        <tr>
            <td><%= Html.Encode(result.Lottery != null ? result.Lottery.Name : "") %></td>
            <td><%= Html.Encode(result.Date.ToShortDateString()) %></td>
            <td><%= Html.Encode(result.Prizes) %></td>
        </tr>
        <% } %>
    </table>
<% } %>

<h3>Resultados deportivos de ayer</h3>
<% if (sportsResults == null || !sportsResults.Any()) { %>
    <p>No hay resultados deportivos.</p>
<% } else { %>
    <table class="list" id="sportsResults">
        <tr><th>División</th><th>Visitante</th><th></th><th>Local</th><th></th></tr>
        <% foreach (var result in sportsResults) { %>
        <tr>
            <td><%= Html.Encode(result.Division != null ? result.Division.Name : "") %></td>
            <td><%= Html.Encode(result.VisitorName) %></td>
            <td><%= result.VisitorScore %></td>
            <td><%= Html.Encode(result.LocalName) %></td>
            <td><%= result.LocalScore %></td>
        </tr>
        <% } %>
    </table>
<% } %>
