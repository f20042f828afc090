<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<Gambling.Models.ViewModels.BetLineViewModel>" %>
<%-- The line of the sport's default bet type (Index 0) or default totals type (Index 1). --%>
<% Html.RenderPartial("BetLineFields", Model); %>
