<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.Models.ViewModels.Lottery.RelatedEntitiesViewModel>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Asignaciones del perfil</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Asignaciones del perfil <%= Html.Encode(Model.ProfileName) %></h2>
    <h3>Centros de acopio</h3>
    <ul><% foreach (var center in Model.StoringCenters) { %><li><%= Html.Encode(center.Name) %></li><% } %></ul>
    <h3>Bancas</h3>
    <ul><% foreach (var book in Model.SportBooks) { %><li><%= Html.Encode(book.Name) %></li><% } %></ul>
    <h3>Terminales</h3>
    <ul><% foreach (var terminal in Model.Terminals) { %><li><%= terminal.TerminalId %></li><% } %></ul>
    <h3>Usuarios</h3>
    <ul><% foreach (var user in Model.Users.Where(user => user != null && user.User != null)) { %><li><%= Html.Encode(user.User.UserName) %></li><% } %></ul>
    <p><%= Html.ActionLink("Volver a la lista", "Index") %></p>
</asp:Content>
