<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<BrineRia.Model.RestrictedNumber>" %>
<%-- The fields of a restricted number, shared by Create and Edit, named after the action's
     parameter (ViewData["Prefix"]) so they stay apart from the hidden field "numbers", which carries
     the chosen lotteries ("id,name;id,name"); "associations" carries the storing center / sportbook /
     terminal triples ("center,book,terminal[,names];", 0 = all). --%>
<% string prefix = (string)ViewData["Prefix"] + "."; %>
<%= Html.ValidationSummary("Corrija los errores e inténtelo de nuevo.") %>
<fieldset>
    <legend>Número restringido</legend>
    <p><label for="BetTypeId">Jugada:</label> <%= Html.DropDownList("BetTypeId") %></p>
    <% if (Model != null && Model.Id > 0) { %><%= Html.Hidden(prefix + "Id", Model.Id) %><% } %>
    <p><label>Números:</label> <%= Html.TextBox(prefix + "Numbers", Model != null ? Model.Numbers : "") %></p>
    <p><label>Desde:</label> <%= Html.TextBox(prefix + "Date", Model != null && Model.Date != DateTime.MinValue ? Model.Date.ToString("yyyy-MM-dd") : "", new { @class = "datePicker" }) %>
       <label>Hasta:</label> <%= Html.TextBox(prefix + "FinalDate", Model != null && Model.FinalDate != DateTime.MinValue ? Model.FinalDate.ToString("yyyy-MM-dd") : "", new { @class = "datePicker" }) %></p>
    <p><label><%= Html.CheckBox(prefix + "ActionToTake", Model != null && Model.ActionToTake) %> Bloquear el número (si no, se limita al monto máximo)</label></p>
    <p><label>Monto máximo:</label> <%= Html.TextBox(prefix + "MaxAmount", Model != null ? (object)Model.MaxAmount : null) %></p>
</fieldset>
<fieldset>
    <legend>Loterías</legend>
    <select id="LotterySelect">
        <% foreach (var lottery in (SelectList)ViewData["LottoId"]) { %><option value="<%= lottery.Value %>"><%= Html.Encode(lottery.Text) %></option><% } %>
    </select>
    <input type="button" id="AddLottery" value="Agregar" />
    <ul id="LotteryList"></ul>
    <input type="hidden" id="numbers" name="numbers" value="<%= Html.Encode(ViewData["numbers"]) %>" />
</fieldset>
<fieldset>
    <legend>Aplica a (vacío = todos)</legend>
    <select id="StoringCenterSelect"><option value="0">Todos los centros de acopio</option>
        <% foreach (var center in (IDictionary<string, string>)ViewData["StoringCenterId"]) { %>
        <option value="<%= center.Key %>"><%= Html.Encode(center.Value) %></option>
        <% } %>
    </select>
    <select id="SportBookSelect"><option value="0">Todas las bancas</option></select>
    <select id="TerminalSelect"><option value="0">Todas las terminales</option></select>
    <input type="button" id="AddAssociation" value="Agregar" />
    <ul id="AssociationList"></ul>
    <input type="hidden" id="associations" name="associations" value="<%= Html.Encode(ViewData["associations"]) %>" />
</fieldset>
<script type="text/javascript">
    $(function () {
        $('.datePicker').datepicker({ dateFormat: 'yy-mm-dd' });
        // Shows the entries of a hidden "a;b;" list, each with a link that takes it out again.
        function showList(hidden, list, label) {
            var items = $.grep($(hidden).val().split(';'), function (item) { return item != ''; });
            $(list).empty();
            $.each(items, function (i, item) {
                $('<li>').text(label(item.split(',')) + ' ').append($('<a href="#">Quitar</a>').click(function () {
                    items.splice(i, 1); $(hidden).val(items.join(';')); showList(hidden, list, label); return false;
                })).appendTo(list);
            });
        }
        function add(hidden, value) { $(hidden).val($.grep([$(hidden).val(), value], function (v) { return v != ''; }).join(';')); }
        var lotteryLabel = function (parts) { return parts[1]; };
        var associationLabel = function (parts) { return parts.length >= 6 ? parts.slice(3, 6).join(' / ') : parts.slice(0, 3).join(' / '); };
        showList('#numbers', '#LotteryList', lotteryLabel);
        showList('#associations', '#AssociationList', associationLabel);
        $('#AddLottery').click(function () {
            var option = $('#LotterySelect option:selected');
            add('#numbers', option.val() + ',' + option.text());
            showList('#numbers', '#LotteryList', lotteryLabel);
        });
        $('#StoringCenterSelect').change(function () {
            $('#SportBookSelect').html('<option value="0">Todas las bancas</option>').change();
            if (this.value == '0') return;
            $.post('<%= Url.Action("GetSportBooksByStoringCenter", "SportBook", new { area = "", Code = "" }) %>', { storingCenterId: this.value }, function (books) {
                $.each(books, function (i, book) { $('<option>').val(book.value).text(book.label).appendTo('#SportBookSelect'); });
            }, 'json');
        });
        $('#SportBookSelect').change(function () {
            $('#TerminalSelect').html('<option value="0">Todas las terminales</option>');
            if (this.value == '0') return;
            $.post('<%= Url.Action("GetTerminalsBySportBook", "Terminal", new { area = "", Code = "" }) %>', { sportBookId: this.value }, function (terminals) {
                $.each(terminals, function (i, terminal) { $('<option>').val(terminal.Value).text(terminal.Name).appendTo('#TerminalSelect'); });
            }, 'json');
        });
        $('#AddAssociation').click(function () {
            var selects = $('#StoringCenterSelect, #SportBookSelect, #TerminalSelect');
            var ids = selects.map(function () { return this.value; }).get();
            var names = selects.map(function () { return $(this).find('option:selected').text().replace(/[,;]/g, ' '); }).get();
            add('#associations', ids.concat(names).join(','));
            showList('#associations', '#AssociationList', associationLabel);
        });
    });
</script>
