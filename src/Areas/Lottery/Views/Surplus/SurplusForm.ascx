<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<BrineRia.Model.Surplus>" %>
<%-- The fields of a surplus, shared by Create and Edit; ViewData["Prefix"] is the name the action
     binds ("surplusToCreate" or "surplusToEdit"). --%>
<% string prefix = (string)ViewData["Prefix"] + "."; %>
<%= Html.ValidationSummary("Corrija los errores e inténtelo de nuevo.") %>
<fieldset>
    <legend>Excedente</legend>
    <p><label>Consorcio:</label> <%= Html.DropDownList(prefix + "PartnershipId") %></p>
    <p><label>Fecha:</label> <%= Html.TextBox(prefix + "LottoDate", Model != null && Model.LottoDate != DateTime.MinValue ? Model.LottoDate.ToString("yyyy-MM-dd") : "", new { @class = "datePicker" }) %></p>
    <p><label>Orden:</label> <%= Html.TextBox(prefix + "Order", Model != null ? (object)Model.Order : null) %></p>
    <p><label>Máximo:</label> <%= Html.TextBox(prefix + "Maximum", Model != null ? (object)Model.Maximum : null) %></p>
</fieldset>
<script type="text/javascript">
    $(function () { $('.datePicker').datepicker({ dateFormat: 'yy-mm-dd' }); });
</script>
