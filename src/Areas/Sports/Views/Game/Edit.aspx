<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.Models.Game>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Editar juego</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Editar juego: [<%= Model.TeamAsA.Code %>] <%= Html.Encode(Model.TeamAsA.PrintName) %> vs [<%= Model.TeamAsB.Code %>] <%= Html.Encode(Model.TeamAsB.PrintName) %></h2>
    <% using (Html.BeginForm()) { %>
        <%= Html.Hidden("Id", Model.Id) %>
        <fieldset>
            <legend>Juego</legend>
            <p>División: <%= Html.DropDownList("DivisionCode", (SelectList)ViewData["DivisionCode"], new { disabled = "disabled" }) %></p>
            <% Html.RenderPartial("GameForm", Model); %>
        </fieldset>
        <table id="lines"><thead><% Html.RenderPartial("BetLinesHeader"); %></thead>
            <tbody>
            <% Html.RenderPartial("BetLineFields", ViewData["detfaultBetLineFields"]); %>
            <% Html.RenderPartial("BetLineFields", ViewData["defaultBetLineFieldsForTotals"]); %>
            <% Html.RenderPartial("AvailableBetFields", ViewData["betLineFields"]); %>
            </tbody></table>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
</asp:Content>
