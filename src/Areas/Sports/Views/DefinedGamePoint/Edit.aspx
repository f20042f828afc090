<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.Models.DefinedGamePointViewModel>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Editar total por periodo</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Editar total por periodo</h2>
    <% using (Html.BeginForm()) { %>
        <%= Html.Hidden("DefinedGamePoint.Id", Model.Id) %>
        <%= Html.Hidden("DefinedGamePoint.Status", Model.Status) %>
        <% Html.RenderPartial("DefinedGamePointForm", Model); %>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
</asp:Content>
