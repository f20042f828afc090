<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.Models.Player>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Editar jugador</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Editar jugador</h2>
    <% using (Html.BeginForm()) { %>
        <% Html.RenderPartial("PlayerForm", Model); %>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
</asp:Content>
