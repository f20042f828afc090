<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.ViewModels.TerminalViewModel>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Editar terminal</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Editar terminal</h2>
    <% using (Html.BeginForm()) { %>
        <% Html.RenderPartial("TerminalForm", Model); %>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
</asp:Content>
