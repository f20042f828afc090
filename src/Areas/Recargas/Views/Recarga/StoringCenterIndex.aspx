<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.Areas.Recargas.Models.RechargeBalanceModel>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Recargas</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Balance de recargas del centro de acopio <%= Html.Encode(ViewData["StoringCenterName"]) %></h2>
    <% Html.RenderPartial("BalanceTable", Model.CurrentBalance); %>
    <p><%= Html.ActionLink("Transferir balance a bancas", "TransferirBalanceBanca") %></p>
</asp:Content>
