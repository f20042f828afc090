<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<Gambling.ViewModels.TerminalViewModel>" %>
<%-- The fields of TerminalViewModel, shared by Create and Edit. The maker filters the models and the
     company filters the sportbooks and storing centers. --%>
<%= Html.ValidationSummary("Corrija los errores e inténtelo de nuevo.") %>
<fieldset>
    <legend>Terminal</legend>
    <% if ((string)ViewContext.RouteData.Values["action"] == "Edit") { %>
    <%-- The number and the serial stay as stored once the terminal exists. --%>
    <p><label>Número de terminal:</label> <%= Model.TerminalId.ToString("00000000") %><%= Html.Hidden("TerminalId") %></p>
    <p><label for="Mac">MAC:</label> <%= Html.TextBox("Mac") %></p>
    <p><label>Serie:</label> <%= Html.Encode(Model.Serial) %><%= Html.Hidden("Serial") %></p>
    <% } else { %>
    <p><label for="TerminalId">Número de terminal:</label> <%= Html.TextBox("TerminalId") %></p>
    <p><label for="Mac">MAC:</label> <%= Html.TextBox("Mac") %></p>
    <p><label for="Serial">Serie:</label> <%= Html.TextBox("Serial") %></p>
    <% } %>
    <p><label for="TerminalMakerId">Fabricante:</label> <%= Html.DropDownList("TerminalMakerId", new SelectList(Model.TerminalMakerList, "Key", "Value", Model.TerminalMakerId)) %></p>
    <p><label for="TerminalModelId">Modelo:</label> <%= Html.DropDownList("TerminalModelId", new SelectList(Model.TerminalModelList, "Key", "Value", Model.TerminalModelId)) %></p>
    <p><label for="Status">Estado:</label> <%= Html.DropDownList("Status", new SelectList(Model.TerminalStatusList, "Key", "Value", Model.Status)) %></p>
    <p><label for="CompanyId">Empresa:</label> <%= Html.DropDownList("CompanyId", new SelectList(Model.CompanyList, "Key", "Value", Model.CompanyId)) %></p>
    <p><label for="StoringCenterId">Centro de acopio:</label> <%= Html.DropDownList("StoringCenterId", new SelectList(Model.StoringCenterList, "Key", "Value", Model.StoringCenterId)) %></p>
    <p><label for="SportBookId">Banca:</label> <%= Html.DropDownList("SportBookId", new SelectList(Model.SportBookList, "Key", "Value", Model.SportBookId)) %></p>
    <p><label for="CommissionProfileId">Perfil de comisiones:</label> <%= Html.DropDownList("CommissionProfileId", new SelectList(Model.CommissionProfileList, "Key", "Value", Model.CommissionProfileId), "Ninguno") %></p>
    <p><label for="ValuePaymentProfileId">Perfil de valores de pago:</label> <%= Html.DropDownList("ValuePaymentProfileId", new SelectList(Model.ValuePaymentProfileList, "Key", "Value", Model.ValuePaymentProfileId), "Ninguno") %></p>
    <p><label for="LimitBetTypeProfileId">Perfil de límites:</label> <%= Html.DropDownList("LimitBetTypeProfileId", new SelectList(Model.LimitBetTypeProfileList, "Key", "Value", Model.LimitBetTypeProfileId), "Ninguno") %></p>
    <p><label for="Maximum">Venta máxima:</label> <%= Html.TextBox("Maximum") %></p>
    <p><label for="LottoMaximum">Máximo de loterías:</label> <%= Html.TextBox("LottoMaximum") %></p>
    <p><label for="LottoMaximumOffLine">Máximo de loterías fuera de línea:</label> <%= Html.TextBox("LottoMaximumOffLine") %></p>
    <p><label for="UseDetailedReport">Reporte detallado:</label> <%= Html.CheckBox("UseDetailedReport") %></p>
    <p><label for="ShowReceiptLogo">Logo en el recibo:</label> <%= Html.CheckBox("ShowReceiptLogo") %></p>
    <p><label for="IsIndependent">Independiente:</label> <%= Html.CheckBox("IsIndependent") %></p>
</fieldset>
<script type="text/javascript">
    $(function () {
        $('#TerminalModelId').cascadeSelect('#TerminalMakerId', { url: '<%= Url.Action("FilterModelByMaker", "Terminal", new { area = "" }) %>' });
        $('#SportBookId').cascadeSelect('#CompanyId', { url: '<%= Url.Action("FilterByCompany", "SportBook", new { area = "" }) %>' });
        $('#StoringCenterId').cascadeSelect('#CompanyId', { url: '<%= Url.Action("FilterByCompany", "StoringCenter", new { area = "" }) %>' });
    });
</script>
