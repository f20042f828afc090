<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.Models.ViewModels.Lottery.BetTypeCompatibleLotteriesViewModel>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Loterías de la jugada</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Loterías de la jugada <%= Html.Encode(Model.BetTypeName) %></h2>
    <% using (Html.BeginForm()) { %>
        <table>
            <tr><th>Lotería</th><th>Se puede jugar</th><th>Obligatoria</th></tr>
            <% foreach (var lottery in Model.Lotteries) { %>
            <tr>
                <td><%= Html.Encode(lottery.Name) %></td>
                <td><input type="checkbox" name="CompatibleLotteries" value="<%= lottery.Id %>" <%= Model.CompatibleLotteries.Contains(lottery.Id) ? "checked=\"checked\"" : "" %> /></td>
                <td><input type="checkbox" name="MandatoryLotteries" value="<%= lottery.Id %>" <%= Model.MandatoryLotteries.Contains(lottery.Id) ? "checked=\"checked\"" : "" %> /></td>
            </tr>
            <% } %>
        </table>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
</asp:Content>
