<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.Models.SportNomial>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Nominal</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Nominal <%= Model.Id %></h2>
    <p>Deporte: <%= Model.Sport != null ? Html.Encode(Model.Sport.Name) : "" %></p>
    <p>División: <%= Model.Division != null ? Html.Encode(Model.Division.Name) : "Ninguna" %></p>
    <p>Macho: <%= Model.Male %> Hembra: <%= Model.Female %></p>
    <p><%= Html.ActionLink("Editar", "Edit", new { Code = Model.Id }) %> | <%= Html.ActionLink("Volver a la lista", "Index") %></p>
</asp:Content>
