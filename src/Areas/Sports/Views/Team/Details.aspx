<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.Models.Team>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Equipo</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Equipo: <%= Html.Encode(Model.Name) %></h2>
    <p>Deporte: <%= Model.Sport != null ? Html.Encode(Model.Sport.Name) : "" %></p>
    <p>División: <%= Model.Division != null ? Html.Encode(Model.Division.Name) : "" %></p>
    <p><%= Html.ActionLink("Editar", "Edit", new { Code = Model.Id }) %> | <%= Html.ActionLink("Volver a la lista", "Index") %></p>
</asp:Content>
