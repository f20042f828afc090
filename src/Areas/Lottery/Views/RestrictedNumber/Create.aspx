<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<BrineRia.Model.RestrictedNumber>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Nuevo número restringido</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Nuevo número restringido</h2>
    <% using (Html.BeginForm()) { %>
        <% Html.RenderPartial("RestrictedNumberForm", Model, new ViewDataDictionary(ViewData) { { "Prefix", "RestrictedNumberToCreate" } }); %>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
</asp:Content>
