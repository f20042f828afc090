<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.Models.ViewModels.Lottery.IncompatibleBetViewModel>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Apuestas incompatibles</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Jugadas incompatibles con <%= Html.Encode(Model.BetName) %></h2>
    <% using (Html.BeginForm()) { %>
        <ul>
        <% foreach (var betType in Model.BetTypes) { %>
            <li><label><input type="checkbox" name="selectedObjects" value="<%= betType.Id %>" <%= Model.IncompatibleBetTypes.Contains(betType.Id) ? "checked=\"checked\"" : "" %> />
                <%= Html.Encode(betType.Name) %></label></li>
        <% } %>
        </ul>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
</asp:Content>
