<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.Models.Division>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">División</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>División: <%= Html.Encode(Model.Name) %> (<%= Html.Encode(Model.ShortName) %>)</h2>
    <p>Deporte: <%= Model.Sport != null ? Html.Encode(Model.Sport.Name) : "" %></p>
    <p>Temporada: mes <%= Model.MonthStartSeason %> a mes <%= Model.MonthEndSeason %></p>
    <p>Puntaje: <%= Model.MinimumScore %> - <%= Model.TopScore %></p>
    <p>Puntos comprados: <%= Model.MinBoughtPoints %> - <%= Model.MaxBoughtPoints %></p>
    <p>Picking por defecto: <%= Model.DefaultPicking %></p>
    <p><%= Html.ActionLink("Editar", "Edit", new { Code = Model.Id }) %> | <%= Html.ActionLink("Volver a la lista", "Index") %></p>
</asp:Content>
