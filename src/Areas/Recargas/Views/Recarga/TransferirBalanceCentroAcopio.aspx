<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.Areas.Recargas.Models.TransferBalanceModel>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Transferir balance a centros de acopio</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Transferir balance del consorcio a los centros de acopio</h2>
    <% ViewData["TransferUrl"] = Url.Action("TransferirBalanceCentroAcopio");
       Html.RenderPartial("TransferForm", Model); %>
</asp:Content>
