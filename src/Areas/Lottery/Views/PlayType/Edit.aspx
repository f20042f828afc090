<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<BrineRia.Model.BetType>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Editar jugada</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Editar jugada</h2>
    <% using (Html.BeginForm()) { %>
        <% Html.RenderPartial("PlayTypeForm", Model); %>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
</asp:Content>
