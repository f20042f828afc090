<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<Gambling.Models.Division>" %>
<%-- The fields of a division, shared by Create (no model) and Edit; the lists are ViewData
     SportId, MonthStartSeason and MonthEndSeason. --%>
<%= Html.ValidationSummary("Corrija los errores e inténtelo de nuevo.") %>
<% if (Model != null && Model.Id != 0) { %><%= Html.Hidden("Id") %><%= Html.Hidden("Status") %><% } %>
<fieldset>
    <legend>División</legend>
    <p><label for="SportId">Deporte:</label> <%= Html.DropDownList("SportId") %></p>
    <p><label for="Name">Nombre:</label> <%= Html.TextBox("Name") %></p>
    <p><label for="ShortName">Nombre corto:</label> <%= Html.TextBox("ShortName") %></p>
    <p><label for="MonthStartSeason">Inicio de temporada:</label> <%= Html.DropDownList("MonthStartSeason") %>
       <label for="MonthEndSeason">Fin de temporada:</label> <%= Html.DropDownList("MonthEndSeason") %></p>
    <p><label for="MinimumScore">Puntaje mínimo:</label> <%= Html.TextBox("MinimumScore") %>
       <label for="TopScore">Puntaje máximo:</label> <%= Html.TextBox("TopScore") %></p>
    <p><label for="MinBoughtPoints">Mínimo de puntos comprados:</label> <%= Html.TextBox("MinBoughtPoints") %>
       <label for="MaxBoughtPoints">Máximo de puntos comprados:</label> <%= Html.TextBox("MaxBoughtPoints") %></p>
    <p><label for="DefaultPicking">Picking por defecto:</label> <%= Html.TextBox("DefaultPicking") %></p>
    <p><label for="LogoURL">Logo (URL):</label> <%= Html.TextBox("LogoURL") %></p>
</fieldset>
<script type="text/javascript">
    $(function () { setAutocomplete('#Name', '<%= Url.Action("ByTeamOrDivision", "AutoComplete", new { area = "" }) %>'); });
</script>
