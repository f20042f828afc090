<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<BrineRia.Model.Surplus>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Nuevo excedente</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Nuevo excedente</h2>
    <% using (Html.BeginForm()) { %>
        <% Html.RenderPartial("SurplusForm", Model, new ViewDataDictionary(ViewData) { { "Prefix", "surplusToCreate" } }); %>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
</asp:Content>
