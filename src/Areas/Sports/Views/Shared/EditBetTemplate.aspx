<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.Models.ViewModels.BetTemplateEditViewModel>" %>
<%@ Import Namespace="Gambling.Areas.Sports.Controllers" %>
<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Editar plantilla</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <% bool totals = ViewContext.Controller is BetTemplateForTotalsController; %>
    <h2>Editar plantilla <%= totals ? "de totales" : "de juego" %></h2>
    <%= Html.ValidationSummary("No se pudo guardar la plantilla.") %>
    <% if (Model == null) { %>
        <p>No se pudo guardar la plantilla. <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } else { %>
    <% using (Html.BeginForm("Edit", null, new { Code = Model.Code })) { %>
        <p><label for="SportCode">Deporte:</label>
           <%= Html.DropDownList("SportCode", new SelectList(Model.SportsList, "Key", "Value", Model.SportCode)) %>
           <label for="DivisionCode">Liga:</label>
           <%= Html.DropDownList("DivisionCode", new SelectList(Model.DivisionList, "Key", "Value", Model.DivisionCode)) %></p>
        <% if (Model.DefaultBetTemplatesField != null) Html.RenderPartial("BetTemplateDefaultField", Model.DefaultBetTemplatesField); %>
        <% Html.RenderPartial("BetTemplateFields", Model.BetTemplatesFields); %>
        <% Html.RenderPartial("TemplatePeriods", Model.TemplatePeriodViewModels); %>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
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
    <% } %>
</asp:Content>
