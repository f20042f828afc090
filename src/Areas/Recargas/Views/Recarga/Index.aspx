<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.Areas.Recargas.Models.SumarioRecargaModel>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Recargas</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Sumario de recargas</h2>
    <table border="1">
        <tr><th></th><th>Claro</th><th>Orange</th><th>Viva</th><th>Tricom</th></tr>
        <% foreach (var row in new[] { Model.BalancePendiente, Model.BalanceConsorcio }.Concat(Model.BalanceCentrosAcopio).Concat(Model.BalanceBancas)) { %>
        <tr><td><%= Html.Encode(row.Nombre) %></td><td><%= row.Claro.ToString("#,##0.00") %></td><td><%= row.Orange.ToString("#,##0.00") %></td>
            <td><%= row.Viva.ToString("#,##0.00") %></td><td><%= row.Tricom.ToString("#,##0.00") %></td></tr>
        <% } %>
    </table>
</asp:Content>
