<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.Models.StoringCenter>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Editar centro de acopio</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Editar centro de acopio</h2>
    <% using (Html.BeginForm()) { %>
        <% Html.RenderPartial("StoringCenterForm", Model); %>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
</asp:Content>
