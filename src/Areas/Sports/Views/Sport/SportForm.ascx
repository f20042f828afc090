<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<Gambling.Models.Sport>" %>
<%-- The fields of a sport, shared by Create and Edit: goal type and default bet types from the
     select lists, the enabled bet types as check boxes grouped by period. --%>
<%= Html.ValidationSummary("Corrija los errores e inténtelo de nuevo.") %>
<% var selected = (IEnumerable<int>)ViewData["SelectedBetTypes"] ?? new List<int>();
   var betTypes = (IEnumerable<Gambling.Models.BetType>)ViewData["BetTypes"] ?? new List<Gambling.Models.BetType>(); %>
<% if (Model != null && Model.Id != 0) { %><%= Html.Hidden("Status") %><% } %>
<fieldset>
    <legend>Deporte</legend>
    <p><label for="Name">Nombre:</label> <%= Html.TextBox("Name") %></p>
    <p><label for="Maximum">Máximo:</label> <%= Html.TextBox("Maximum") %></p>
    <p><label for="Periods">Periodos:</label> <%= Html.TextBox("Periods") %></p>
    <p><label for="StartCode">Código inicial:</label> <%= Html.TextBox("StartCode") %>
       <label for="FinalCode">Código final:</label> <%= Html.TextBox("FinalCode") %></p>
    <p><label for="SubstituteForPicking">Sustituto para picking:</label> <%= Html.TextBox("SubstituteForPicking") %></p>
    <p><label for="LogoURL">Logo (URL):</label> <%= Html.TextBox("LogoURL") %></p>
    <p><%= Html.CheckBox("AllowsTeasers") %> <label for="AllowsTeasers">Permite teasers</label>
       <%= Html.CheckBox("CalcPointsFromTable") %> <label for="CalcPointsFromTable">Calcular puntos desde tabla</label></p>
    <p><label for="GoalTypeId">Tipo de anotación:</label> <%= Html.DropDownList("GoalTypeId") %></p>
    <p><label for="DefaultBetTypeId">Tipo de apuesta por defecto:</label> <%= Html.DropDownList("DefaultBetTypeId") %></p>
    <p><label for="DefaultBetTypeForTotalsId">Tipo de apuesta por defecto (totales):</label> <%= Html.DropDownList("DefaultBetTypeForTotalsId") %></p>
</fieldset>
<fieldset>
    <legend>Tipos de apuesta habilitados</legend>
    <% foreach (var betType in betTypes) { %>
        <label><input type="checkbox" name="EnabledBetTypes" value="<%= betType.Id %>" <%= selected.Contains(betType.Id) ? "checked=\"checked\"" : "" %> />
        <%= Html.Encode(betType.Name) %></label><br />
    <% } %>
</fieldset>
<script type="text/javascript">
    $(function () { setAutocomplete('#Name', '<%= Url.Action("BySport", "AutoComplete", new { area = "" }) %>'); });
</script>
