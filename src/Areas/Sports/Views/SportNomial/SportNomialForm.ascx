<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<Gambling.ViewModels.SportNomialViewModel>" %>
<%-- The fields of a sport nomial (male/female line pair) and the latest ones of the sport. --%>
<%= Html.ValidationSummary("Corrija los errores e inténtelo de nuevo.") %>
<fieldset>
    <legend>Nominal</legend>
    <p><label for="SportCode">Deporte:</label>
       <%= Html.DropDownList("SportCode", new SelectList(Model.Sports ?? new Dictionary<string, string>(), "Key", "Value", Model.SportCode.ToString())) %></p>
    <p><label for="DivisionCode">División:</label>
       <%= Html.DropDownList("DivisionCode", new SelectList(Model.Divisions ?? new Dictionary<string, string>(), "Key", "Value", Model.DivisionCode.ToString())) %></p>
    <p><label for="Male">Macho:</label> <%= Html.TextBox("Male") %>
       <label for="Female">Hembra:</label> <%= Html.TextBox("Female") %></p>
</fieldset>
<h3>Últimos nominales</h3>
<ul>
<% foreach (var nomial in Model.LatestInserted ?? new List<Gambling.Models.SportNomial>()) { %>
    <li><%= nomial.Male %> / <%= nomial.Female %></li>
<% } %>
</ul>
<script type="text/javascript">
    $(function () {
        $('#SportCode').change(function () {
            $.post('<%= Url.Action("GetDivisionsBySport", "Division") %>', { SportCode: $(this).val() }, function (list) {
                var select = $('#DivisionCode').empty();
                $.each(list, function (i, d) { select.append($('<option/>').val(d.Code).text(d.Name)); });
            }, 'json');
        });
        if ($('#DivisionCode option').length == 0) $('#SportCode').change();
    });
</script>
