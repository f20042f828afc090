<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.Areas.Recargas.Models.TransferBalanceModel>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Transferir balance a bancas</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Transferir balance del centro de acopio <%= Html.Encode(ViewData["StoringCenterName"]) %> a sus bancas</h2>
    <%-- An administrator comes with the center's id (TransferirBalanceBancas); a center's user
         transfers from their own center, and the action ignores the code. --%>
    <% ViewData["TransferUrl"] = Url.Action("TransferirBalanceBanca", new { Code = ViewData["StoringCenterId"] ?? 0 });
       Html.RenderPartial("TransferForm", Model); %>
</asp:Content>
