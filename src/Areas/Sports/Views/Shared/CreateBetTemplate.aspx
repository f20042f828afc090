<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.ViewModels.BetTemplateViewModel>" %>
<%@ Import Namespace="Gambling.Areas.Sports.Controllers" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Nueva plantilla</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <% bool totals = ViewContext.Controller is BetTemplateForTotalsController; %>
    <h2>Nueva plantilla <%= totals ? "de totales" : "de juego" %></h2>
    <%= Html.ValidationSummary("No se pudo guardar la plantilla.") %>
    <% if (Model == null) { %>
        <p>No se pudo guardar la plantilla. <%= Html.ActionLink("Intentar de nuevo", "Create") %></p>
    <% } else { %>
    <% using (Html.BeginForm("Create", null)) { %>
        <p><label for="SportCode">Deporte:</label>
           <%= Html.DropDownList("SportCode", new SelectList(Model.SportsList, "Value", "Key"), "Seleccione un deporte") %>
           <label for="DivisionCode">Liga:</label> <select id="DivisionCode" name="DivisionCode"></select></p>
        <div id="defaultField"></div>
        <div id="fields"></div>
        <div id="periods"></div>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
    <script type="text/javascript">
        $(function () {
            $('#SportCode').change(function () {
                var sport = $(this).val();
                $('#defaultField, #fields, #periods, #DivisionCode').empty();
                if (!sport) return;
                $.post('<%= Url.Action("GetDivisionsBySport", "Division") %>', { SportCode: sport }, function (items) {
                    $.each(items, function (i, item) { $('#DivisionCode').append($('<option/>').val(item.Code).text(item.Name)); });
                }, 'json');
                // The other fields list the base bet type too: its entry is dropped, the base field stands for it.
                $('#defaultField').load('<%= Url.Action("ShowDefaultBetTemplateField") %>', { SportCode: sport }, function () {
                    var baseType = $('#defaultField input[name$=".BetTypeId"]').val();
                    $('#fields').load('<%= Url.Action("ShowBetTemplateFields") %>', { SportCode: sport, AppliesToTotals: <%= totals ? "true" : "false" %> }, function () {
                        $('#fields input[name$=".BetTypeId"][value="' + baseType + '"]').closest('fieldset').remove();
                    });
                });
                $('#periods').load('<%= Url.Action("ShowTemplatePeriod") %>', { SportId: sport });
            });
        });
    </script>
    <% } %>
</asp:Content>
