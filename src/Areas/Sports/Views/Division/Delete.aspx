<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.Models.Division>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Eliminar división</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Eliminar división</h2>
    <% if (ViewData["ErrorMsg"] != null) { %><p class="error"><%= Html.Encode(ViewData["ErrorMsg"]) %></p><% } %>
    <% if (Model != null) { %>
        <p>¿Desea eliminar la división <b><%= Html.Encode(Model.Name) %></b>?</p>
        <% using (Html.BeginForm()) { %>
            <%= Html.Hidden("Id", Model.Id) %>
            <p><input type="submit" value="Eliminar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
        <% } %>
    <% } else { %>
        <p><%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
</asp:Content>
