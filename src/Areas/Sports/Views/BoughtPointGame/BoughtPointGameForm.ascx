<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<Gambling.Models.BoughtPointGame>" %>
<%-- The fields of a bought point rule for game lines, shared by Create and Edit; divisions follow the sport. --%>
<%= Html.ValidationSummary("Corrija los errores e inténtelo de nuevo.") %>
<fieldset>
    <legend>Compra de puntos (juego)</legend>
    <p><label for="SportCode">Deporte:</label> <%= Html.DropDownList("SportCode", new SelectList((Dictionary<string, string>)ViewData["Sports"], "Key", "Value"), "Seleccione un deporte") %>
       <label for="DivisionCode">Liga:</label> <%= Html.DropDownList("DivisionCode", new SelectList((Dictionary<string, string>)ViewData["Divisions"], "Key", "Value")) %></p>
    <p><label for="InitialSpread">Línea inicial:</label> <%= Html.TextBox("InitialSpread") %></p>
    <p><label for="FinalSpread">Línea final:</label> <%= Html.TextBox("FinalSpread") %></p>
    <p><label for="BoughtPoints">Puntos comprados:</label> <%= Html.TextBox("BoughtPoints") %></p>
    <p><label for="Male">Macho:</label> <%= Html.TextBox("Male") %></p>
    <p><label for="Female">Hembra:</label> <%= Html.TextBox("Female") %></p>
</fieldset>
<script type="text/javascript">
    $(function () {
        $('#SportCode').change(function () {
            $('#DivisionCode').empty();
            $.post('<%= Url.Action("GetDivisionsBySport", "Division") %>', { SportCode: $(this).val() }, function (items) {
                $.each(items, function (i, item) { $('#DivisionCode').append($('<option/>').val(item.Code).text(item.Name)); });
            }, 'json');
        });
    });
</script>
