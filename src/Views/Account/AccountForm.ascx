<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<Gambling.ViewModels.AccountViewModel>" %>
<%-- The fields of AccountViewModel, shared by Create and Edit. Id 0 in the company, storing center,
     sportbook and terminal lists means none; the company filters the storing centers, the storing
     center the sportbooks and the sportbook the terminals. --%>
<% Func<Dictionary<string, string>, object, string, SelectList> list = (items, selected, none) =>
       new SelectList(new Dictionary<string, string> { { "0", none } }.Concat(items ?? new Dictionary<string, string>()), "Key", "Value", selected);
   Func<Dictionary<string, string>, SelectList> profiles = items => new SelectList(items ?? new Dictionary<string, string>(), "Key", "Value"); %>
<%= Html.ValidationSummary("Corrija los errores e inténtelo de nuevo.") %>
<%= Html.Hidden("Id") %><%= Html.Hidden("Status") %>
<fieldset>
    <legend>Usuario</legend>
    <% if (ViewData["NewUser"] != null) { %>
        <p><label for="UserName">Usuario:</label> <%= Html.TextBox("UserName") %></p>
        <p><label for="Password">Contraseña (mínimo <%= Model.PasswordLength %> caracteres):</label> <%= Html.Password("Password") %></p>
        <p><label for="ConfirmPassword">Confirmar contraseña:</label> <%= Html.Password("ConfirmPassword") %></p>
        <p><label for="TokenPin">PIN:</label> <%= Html.Password("TokenPin") %></p>
        <p><label for="ConfirmTokenPin">Confirmar PIN:</label> <%= Html.Password("ConfirmTokenPin") %></p>
    <% } else { %>
        <p><label>Usuario:</label> <%= Html.Encode(Model.UserName) %><%= Html.Hidden("UserName") %></p>
    <% } %>
    <p><label for="Name">Nombre:</label> <%= Html.TextBox("Name") %></p>
    <p><label for="Email">Correo electrónico:</label> <%= Html.TextBox("Email") %></p>
    <p><label for="ForceOTP">Exigir OTP:</label> <%= Html.CheckBox("ForceOTP") %></p>
</fieldset>
<fieldset>
    <legend>Roles</legend>
    <% foreach (var role in Model.AvalaibleRoles ?? new string[0]) { %>
        <p><input type="checkbox" name="SelectedRoles" value="<%= Html.AttributeEncode(role) %>" <%= (Model.SelectedRoles ?? new string[0]).Contains(role) ? "checked=\"checked\"" : "" %> /> <%= Html.Encode(role) %></p>
    <% } %>
</fieldset>
<fieldset>
    <legend>Ubicación</legend>
    <p><label for="CompanyId">Empresa:</label> <%= Html.DropDownList("CompanyId", list(Model.CompaniesList, Model.CompanyId, "Ninguna")) %></p>
    <p><label for="StoringCenterId">Centro de acopio:</label> <%= Html.DropDownList("StoringCenterId", list(Model.StoringCenterList, Model.StoringCenterId, "Ninguno")) %></p>
    <p><label for="SportBookId">Banca:</label> <%= Html.DropDownList("SportBookId", list(Model.SportBooksList, Model.SportBookId, "Ninguna")) %></p>
    <p><label for="TerminalId">Terminal:</label> <%= Html.DropDownList("TerminalId", list(Model.TerminalsList, Model.TerminalId, "Ninguna")) %></p>
</fieldset>
<fieldset>
    <legend>Ventas</legend>
    <p><label for="ForeignSaler">Vendedor externo:</label> <%= Html.CheckBox("ForeignSaler") %></p>
    <p><label for="MaximumSales">Venta máxima:</label> <%= Html.TextBox("MaximumSales") %></p>
    <p><label for="LottoMaximum">Máximo de loterías:</label> <%= Html.TextBox("LottoMaximum") %></p>
    <p><label for="LottoHoldbackPercentage">Porcentaje de retención de loterías:</label> <%= Html.TextBox("LottoHoldbackPercentage") %></p>
    <p><label for="CommissionProfileId">Perfil de comisiones:</label> <%= Html.DropDownList("CommissionProfileId", profiles(Model.CommissionProfileList), "Ninguno") %></p>
    <p><label for="ValuePaymentProfileId">Perfil de valores de pago:</label> <%= Html.DropDownList("ValuePaymentProfileId", profiles(Model.ValuePaymentProfileList), "Ninguno") %></p>
    <p><label for="LimitBetTypeProfileId">Perfil de límites:</label> <%= Html.DropDownList("LimitBetTypeProfileId", profiles(Model.LimitBetTypeProfileList), "Ninguno") %></p>
</fieldset>
<fieldset>
    <legend>Retenciones por tipo de apuesta</legend>
    <% for (int i = 0; i < Model.Retentions.Count; i++) { var retention = Model.Retentions[i]; %>
        <p>
            <label for="Retentions_<%= i %>_Percentage"><%= Html.Encode(retention.BetTypeName) %>:</label>
            <%= Html.Hidden("Retentions[" + i + "].Id", retention.Id) %>
            <%= Html.Hidden("Retentions[" + i + "].BetTypeId", retention.BetTypeId) %>
            <%= Html.Hidden("Retentions[" + i + "].BetTypeName", retention.BetTypeName) %>
            <%= Html.TextBox("Retentions[" + i + "].Percentage", retention.Percentage) %> %
        </p>
    <% } %>
</fieldset>
<script type="text/javascript">
    $(function () {
        $('#StoringCenterId').cascadeSelect('#CompanyId', { url: '<%= Url.Action("FilterByCompany", "StoringCenter", new { area = "" }) %>', emptyText: 'Ninguno', emptyValue: '0' });
        $('#SportBookId').cascadeSelect('#StoringCenterId', { url: '<%= Url.Action("GetSportBooksByStoringCenter", "SportBook", new { area = "" }) %>', param: 'storingCenterId', emptyText: 'Ninguna', emptyValue: '0' });
        $('#TerminalId').cascadeSelect('#SportBookId', { url: '<%= Url.Action("GetTerminalsBySportBook", "Terminal", new { area = "" }) %>', param: 'sportBookId', emptyText: 'Ninguna', emptyValue: '0' });
    });
</script>
