<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<BrineRia.Model.BetType>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Nueva jugada</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Nueva jugada</h2>
    <% using (Html.BeginForm()) { %>
        <% Html.RenderPartial("PlayTypeForm", Model); %>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
</asp:Content>
