<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.Models.Sport>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Deporte</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Deporte: <%= Html.Encode(Model.Name) %></h2>
    <p>Máximo: <%= Model.Maximum.ToString("C") %></p>
    <p>Periodos: <%= Model.Periods %></p>
    <p>Códigos: <%= Model.StartCode %> - <%= Model.FinalCode %></p>
    <p>Sustituto para picking: <%= Model.SubstituteForPicking %></p>
    <p>Tipo de anotación: <%= Model.GoalType != null ? Html.Encode(Model.GoalType.Type) : "" %></p>
    <p>Tipo de apuesta por defecto: <%= Model.DefaultBetType != null ? Html.Encode(Model.DefaultBetType.Name) : "" %></p>
    <p>Tipo de apuesta por defecto (totales): <%= Model.DefaultBetTypeForTotals != null ? Html.Encode(Model.DefaultBetTypeForTotals.Name) : "" %></p>
    <p>Tipos de apuesta: <%= Html.Encode(string.Join(", ", Model.BetTypes.Select(t => t.Name).ToArray())) %></p>
    <p><%= Html.ActionLink("Editar", "Edit", new { Code = Model.Id }) %> | <%= Html.ActionLink("Volver a la lista", "Index") %></p>
</asp:Content>
