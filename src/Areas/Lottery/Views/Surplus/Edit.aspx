<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<BrineRia.Model.Surplus>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Editar excedente</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Editar excedente</h2>
    <% using (Html.BeginForm()) { %>
        <% Html.RenderPartial("SurplusForm", Model, new ViewDataDictionary(ViewData) { { "Prefix", "surplusToEdit" } }); %>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
</asp:Content>
