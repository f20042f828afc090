<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.Models.ViewModels.Lottery.LimitBetTypeEditViewModel>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Límites del perfil</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Límites del perfil <%= Html.Encode(Model.ProfileName) %></h2>
    <% using (Html.BeginForm()) { %>
        <%= Html.ValidationSummary("Corrija los errores e inténtelo de nuevo.") %>
        <%= Html.Hidden("ProfileName", Model.ProfileName) %>
        <table>
            <tr><th>Jugada</th><th>Loterías</th><th>Máximo en línea</th><th>Máximo fuera de línea</th></tr>
            <% for (int i = 0; i < Model.Details.Count; i++) { var detail = Model.Details[i]; string prefix = "Details[" + i + "]."; %>
            <tr>
                <td><%= Html.Encode(detail.BetTypeName) %><%= Html.Hidden(prefix + "BetTypeId", detail.BetTypeId) %></td>
                <td><%= detail.LotteriesNames %><%= Html.Hidden(prefix + "Lottos", detail.Lottos) %></td>
                <td><%= Html.TextBox(prefix + "MaxValueOnLine", detail.MaxValueOnLine, new { size = 8 }) %></td>
                <td><%= Html.TextBox(prefix + "MaxValueOffLine", detail.MaxValueOffLine, new { size = 8 }) %></td>
            </tr>
            <% } %>
        </table>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
</asp:Content>
