<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.Models.ViewModels.Lottery.ValuePaymentEditViewModel>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Valores de pago del perfil</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Valores de pago del perfil <%= Html.Encode(Model.ProfileName) %></h2>
    <% using (Html.BeginForm()) { %>
        <%= Html.ValidationSummary("Corrija los errores e inténtelo de nuevo.") %>
        <%= Html.Hidden("ProfileName", Model.ProfileName) %>
        <table>
            <tr><th>Jugada</th><th>Lotería</th><th>Premios</th></tr>
            <% for (int i = 0; i < Model.Details.Count; i++) {
                   var detail = Model.Details[i]; string prefix = "Details[" + i + "].";
                   // Each row shows the prizes its bet type uses; the others still go back as hidden fields.
                   Func<string, string, decimal, bool, string> field = (name, label, value, shown) => shown
                       ? "<label>" + label + ": " + Html.TextBox(prefix + name, value, new { size = 7 }) + "</label> "
                       : Html.Hidden(prefix + name, value).ToString(); %>
            <tr>
                <td><%= Html.Encode(detail.BetTypeName) %><%= Html.Hidden(prefix + "BetTypeId", detail.BetTypeId) %>
                    <% if (detail.BetTypeUseAnExchangeUnit) { %><br />(por unidad)<% } %></td>
                <td><%= Html.Encode(detail.LotteryName) %><%= Html.Hidden(prefix + "LotteryId", detail.LotteryId) %></td>
                <td>
                    <%= field("TWinAmountFirst", "Primera", detail.TWinAmountFirst, detail.ShowLotteryPrizes) %>
                    <%= field("TWinAmountSecond", "Segunda", detail.TWinAmountSecond, detail.ShowLotteryPrizes) %>
                    <%= field("TWinAmountThird", "Tercera", detail.TWinAmountThird, detail.ShowLotteryPrizes) %>
                    <%= field("TWinAmount", "Premio", detail.TWinAmount, detail.ShowWinnerAmmount) %>
                    <%= field("TWinDirectBets", "Directas", detail.TWinDirectBets, detail.ShowConditionalPrizes) %>
                    <%= field("TWinCombinedBets", "Combinadas", detail.TWinCombinedBets, detail.ShowConditionalPrizes) %>
                    <%= field("TWinAlterAmount", "Premio alterno", detail.TWinAlterAmount, detail.ShowAlterPrize) %>
                </td>
            </tr>
            <% } %>
        </table>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
</asp:Content>
