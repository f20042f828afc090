<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.ViewModels.GamblerViewModel>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Editar apostador</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Editar apostador</h2>
    <% using (Html.BeginForm()) { %>
        <% Html.RenderPartial("GamblerForm", Model); %>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
</asp:Content>
