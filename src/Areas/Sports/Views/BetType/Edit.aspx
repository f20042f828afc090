<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.ViewModels.BetTypeViewModel>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Editar tipo de apuesta</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Editar tipo de apuesta</h2>
    <% using (Html.BeginForm()) { %>
        <% Html.RenderPartial("BetTypeForm", Model); %>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
</asp:Content>
