<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.Models.Division>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Editar división</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Editar división</h2>
    <% using (Html.BeginForm()) { %>
        <% Html.RenderPartial("DivisionForm", Model); %>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
</asp:Content>
