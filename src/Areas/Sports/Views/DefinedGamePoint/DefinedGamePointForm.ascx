<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<Gambling.Models.DefinedGamePointViewModel>" %>
<%-- The fields of DefinedGamePointViewModel (posted as DefinedGamePoint.*), shared by Create and Edit. --%>
<%= Html.ValidationSummary("Corrija los errores e inténtelo de nuevo.") %>
<% var divisions = ViewData["DivisionsList"] as Dictionary<int, string> ?? new Dictionary<int, string>(); %>
<fieldset>
    <legend>Total por periodo</legend>
    <p><label for="SportId">Deporte:</label> <%= Html.DropDownList("SportId", new SelectList((Dictionary<int, string>)ViewData["SportsList"], "Key", "Value"), "Seleccione un deporte") %>
       <label for="DefinedGamePoint_DivisionId">Liga:</label> <%= Html.DropDownList("DefinedGamePoint.DivisionId", new SelectList(divisions, "Key", "Value", ViewData["DivisionId"])) %></p>
    <p><label for="DefinedGamePoint_BetTypePeriodId">Periodo:</label> <%= Html.DropDownList("DefinedGamePoint.BetTypePeriodId", new SelectList((Dictionary<string, string>)ViewData["Periods"], "Key", "Value")) %></p>
    <p><label for="DefinedGamePoint_BasePoints">Puntos base:</label> <%= Html.TextBox("DefinedGamePoint.BasePoints", Model == null ? null : (object)Model.BasePoints) %></p>
    <p><label for="DefinedGamePoint_BasePrice">Precio base:</label> <%= Html.TextBox("DefinedGamePoint.BasePrice", Model == null ? null : (object)Model.BasePrice) %></p>
    <p><label for="DefinedGamePoint_Type">Dirección:</label> <%= Html.DropDownList("DefinedGamePoint.Type", new SelectList((Dictionary<string, string>)ViewData["DefineGamePointTypes"], "Key", "Value")) %></p>
    <p><label for="DefinedGamePoint_PointsTotal">Total de puntos:</label> <%= Html.TextBox("DefinedGamePoint.PointsTotal", Model == null ? null : (object)Model.PointsTotal) %></p>
    <p><label for="DefinedGamePoint_PriceOver">Precio over:</label> <%= Html.TextBox("DefinedGamePoint.PriceOver", Model == null ? null : (object)Model.PriceOver) %></p>
    <p><label for="DefinedGamePoint_PriceUnder">Precio under:</label> <%= Html.TextBox("DefinedGamePoint.PriceUnder", Model == null ? null : (object)Model.PriceUnder) %></p>
</fieldset>
<script type="text/javascript">
    $(function () {
        $('#SportId').change(function () {
            var divisions = $('#DefinedGamePoint_DivisionId').empty();
            $.post('<%= Url.Action("GetDivisionsBySport", "Division") %>', { SportCode: $(this).val() }, function (items) {
                $.each(items, function (i, item) { divisions.append($('<option/>').val(item.Code).text(item.Name)); });
            }, 'json');
        });
    });
</script>
