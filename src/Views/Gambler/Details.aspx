<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Apostador</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Apostador <%= Html.Encode(Request["id"]) %></h2>
    <p>
        <%= Html.ActionLink("Editar", "Edit", new { Code = Request["id"] }) %> |
        <%= Html.ActionLink("Volver a la lista", "Index") %>
    </p>
</asp:Content>
