<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<Gambling.ViewModels.BetTypeViewModel>" %>
<%-- The fields of BetTypeViewModel, shared by Create and Edit. --%>
<%= Html.ValidationSummary("Corrija los errores e inténtelo de nuevo.") %>
<%= Html.Hidden("Id") %>
<%= Html.Hidden("Status") %>
<fieldset>
    <legend>Tipo de apuesta</legend>
    <p><label for="Name">Nombre:</label> <%= Html.TextBox("Name") %></p>
    <p><label for="DisplayName">Nombre mostrado:</label> <%= Html.TextBox("DisplayName") %></p>
    <p><label for="Shortcut">Atajo:</label> <%= Html.TextBox("Shortcut") %></p>
    <p><label for="POSCode">Código POS:</label> <%= Html.TextBox("POSCode") %></p>
    <p><label for="DisplayOrder">Orden:</label> <%= Html.TextBox("DisplayOrder") %></p>
    <p><label for="Maximum">Máximo:</label> <%= Html.TextBox("Maximum") %></p>
    <p><label for="PeriodCode">Periodo:</label> <%= Html.DropDownList("PeriodCode", new SelectList(Model.PeriodsList, "Key", "Value")) %></p>
    <p><label for="ParentBetTypeId">Tipo padre:</label> <%= Html.DropDownList("ParentBetTypeId", new SelectList(Model.BetTypesList, "Key", "Value"), "Ninguno") %></p>
    <p><label for="EntityType">Aplica a:</label> <%= Html.DropDownList("EntityType", new SelectList(new Dictionary<string, string> { { "Team", "Equipo" }, { "Player", "Jugador" } }, "Key", "Value")) %></p>
    <p><%= Html.CheckBox("Teasers") %> <label for="Teasers">Teasers</label>
       <%= Html.CheckBox("AppliesToTotals") %> <label for="AppliesToTotals">Aplica a totales</label>
       <%= Html.CheckBox("BoughtPoints") %> <label for="BoughtPoints">Compra de puntos</label>
       <%= Html.CheckBox("IsStandard") %> <label for="IsStandard">Estándar</label></p>
    <p><%= Html.CheckBox("UseIndividualScore") %> <label for="UseIndividualScore">Puntaje individual</label>
       <%= Html.CheckBox("UseIndividualSpread") %> <label for="UseIndividualSpread">Línea individual</label>
       <%= Html.CheckBox("UseIndividualPrice") %> <label for="UseIndividualPrice">Precio individual</label>
       <%= Html.CheckBox("UseIndividualPriceOver") %> <label for="UseIndividualPriceOver">Precio over individual</label>
       <%= Html.CheckBox("UseIndividualPriceUnder") %> <label for="UseIndividualPriceUnder">Precio under individual</label></p>
    <p><%= Html.CheckBox("UseGlobalScore") %> <label for="UseGlobalScore">Total</label>
       <%= Html.CheckBox("UseGlobalPriceOver") %> <label for="UseGlobalPriceOver">Precio over del total</label>
       <%= Html.CheckBox("UseGlobalPriceUnder") %> <label for="UseGlobalPriceUnder">Precio under del total</label>
       <%= Html.CheckBox("UsePropositionPrice") %> <label for="UsePropositionPrice">Precio de proposición</label></p>
</fieldset>
<fieldset>
    <legend>Cálculo</legend>
    <p><label for="CalcBaseScore">Puntaje base:</label> <%= Html.DropDownList("CalcBaseScore", new SelectList(Model.BaseScoreList, "Key", "Value")) %>
       <%= Html.CheckBox("CalcBaseScoreBetModifier") %> <label for="CalcBaseScoreBetModifier">Modificador de la apuesta</label>
       <%= Html.CheckBox("CalcBaseScoreOverScore") %> <label for="CalcBaseScoreOverScore">Sobre el puntaje</label></p>
    <p><label for="CalcOperator">Operador:</label> <%= Html.DropDownList("CalcOperator", new SelectList(Model.BetTypeOperatorList, "Key", "Value")) %></p>
    <p><label for="CalcTargetScore">Puntaje contrario:</label> <%= Html.DropDownList("CalcTargetScore", new SelectList(Model.TargetScoreList, "Key", "Value")) %>
       <%= Html.CheckBox("CalcTargetScoreBetModifier") %> <label for="CalcTargetScoreBetModifier">Modificador de la apuesta</label>
       <%= Html.CheckBox("CalcTargetScoreOverScore") %> <label for="CalcTargetScoreOverScore">Sobre el puntaje</label></p>
    <p><%= Html.CheckBox("CalcVoidOnTied") %> <label for="CalcVoidOnTied">Anular en empate</label></p>
</fieldset>
<fieldset>
    <legend>Tipos de jugador</legend>
    <% foreach (var type in Model.PlayerTypesList) { %>
    <label><input type="checkbox" name="SelectedPlayerTypes" value="<%= type.Key %>" <%= Model.SelectedPlayerTypes != null && Model.SelectedPlayerTypes.Contains(type.Key) ? "checked=\"checked\"" : "" %> /> <%= Html.Encode(type.Value) %></label>
    <% } %>
</fieldset>
