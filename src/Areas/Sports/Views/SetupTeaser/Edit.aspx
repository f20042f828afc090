<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.Models.SetupTeaser>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Editar teaser</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Editar teaser</h2>
    <% using (Html.BeginForm()) { %>
        <%= Html.Hidden("Id") %>
        <%= Html.Hidden("Status") %>
        <% Html.RenderPartial("SetupTeaserForm", Model); %>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
</asp:Content>
