<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<BrineRia.Model.Lottery>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Nueva lotería</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Nueva lotería</h2>
    <% using (Html.BeginForm()) { %>
        <% Html.RenderPartial("LottoForm", Model); %>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
</asp:Content>
