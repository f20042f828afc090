<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.Models.Game>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Línea</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Línea del juego</h2>
    <% Html.RenderPartial("GameLine", Model); %>
    <p><%= Html.ActionLink("Volver a la lista", "Index") %></p>
</asp:Content>
