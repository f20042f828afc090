<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.Areas.Recargas.Models.TransferBalanceModel>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Transferir balance a grupos de bancas</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Transferir balance del centro de acopio <%= Html.Encode(ViewData["StoringCenterName"]) %> a sus grupos de bancas</h2>
    <% ViewData["TransferUrl"] = Url.Action("TransferirBalanceGrupoBanca", new { Code = ViewData["StoringCenterId"] ?? 0 });
       Html.RenderPartial("TransferForm", Model); %>
</asp:Content>
