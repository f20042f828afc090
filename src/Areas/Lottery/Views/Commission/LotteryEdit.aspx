<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.Models.ViewModels.Lottery.CommissionEditViewModel>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Comisiones del perfil</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Comisiones del perfil <%= Html.Encode(Model.ProfileName) %></h2>
    <% using (Html.BeginForm()) { %>
        <%= Html.ValidationSummary("Corrija los errores e inténtelo de nuevo.") %>
        <%= Html.Hidden("ProfileName", Model.ProfileName) %>
        <table>
            <tr><th>Jugada</th><th>Lotería</th><th>Usuario %</th><th>Terminal %</th><th>Banca %</th><th>Centro de acopio %</th><th>Sobre utilidad %</th></tr>
            <% for (int i = 0; i < Model.Details.Count; i++) { var detail = Model.Details[i]; string prefix = "Details[" + i + "]."; %>
            <tr>
                <td><%= Html.Encode(detail.BetTypeName) %><%= Html.Hidden(prefix + "BetTypeId", detail.BetTypeId) %></td>
                <td><%= Html.Encode(detail.LotteryName) %><%= Html.Hidden(prefix + "LotteryId", detail.LotteryId) %></td>
                <td><%= Html.TextBox(prefix + "UserCommission", detail.UserCommission, new { size = 5 }) %></td>
                <td><%= Html.TextBox(prefix + "TerminalCommission", detail.TerminalCommission, new { size = 5 }) %></td>
                <td><%= Html.TextBox(prefix + "SportBookCommission", detail.SportBookCommission, new { size = 5 }) %></td>
                <td><%= Html.TextBox(prefix + "StoringCenterCommission", detail.StoringCenterCommission, new { size = 5 }) %></td>
                <td><%= Html.TextBox(prefix + "OverUtilityCommission", detail.OverUtilityCommission, new { size = 5 }) %></td>
            </tr>
            <% } %>
        </table>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
</asp:Content>
