<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<Gambling.Models.SportBook>" %>
<%-- The fields of a sportbook, shared by Create (no model) and Edit. The lists are the ones
     SetSelectLists puts in ViewData; the company filters the storing centers and the routes.
     TicketTypes carries the ticket limits as "minimum,maximum,ticketTypeId,name" items joined by ";". --%>
<%= Html.ValidationSummary("Corrija los errores e inténtelo de nuevo.") %>
<fieldset>
    <legend>Banca</legend>
    <% if (Model != null && Model.Id != 0) { %>
    <%= Html.Hidden("Id") %>
    <p><label>Código:</label> <%= Model.SportBookId %></p>
    <% } else { %>
    <p><label for="SportBookId">Código:</label> <%= Html.TextBox("SportBookId") %></p>
    <% } %>
    <p><label for="Name">Nombre:</label> <%= Html.TextBox("Name") %></p>
    <p><label for="Address">Dirección:</label> <%= Html.TextBox("Address") %></p>
    <p><label for="Phone">Teléfono:</label> <%= Html.TextBox("Phone") %></p>
    <p><label for="Contact">Contacto:</label> <%= Html.TextBox("Contact") %></p>
    <p><label for="Email">Correo electrónico:</label> <%= Html.TextBox("Email") %></p>
    <p><label for="StatusId">Estado:</label> <%= Html.DropDownList("StatusId") %></p>
    <p><label for="CompanyId">Empresa:</label> <%= Html.DropDownList("CompanyId") %></p>
    <p><label for="StoringCenterId">Centro de acopio:</label> <%= Html.DropDownList("StoringCenterId") %></p>
    <p><label for="RouteId">Ruta:</label> <%= Html.DropDownList("RouteId") %></p>
    <p><label for="CommissionProfileId">Perfil de comisiones:</label> <%= Html.DropDownList("CommissionProfileId", "Ninguno") %></p>
    <p><label for="ValuePaymentProfileId">Perfil de valores de pago:</label> <%= Html.DropDownList("ValuePaymentProfileId", "Ninguno") %></p>
    <p><label for="LimitBetTypeProfileId">Perfil de límites:</label> <%= Html.DropDownList("LimitBetTypeProfileId", "Ninguno") %></p>
    <p><label for="Maximum">Venta máxima:</label> <%= Html.TextBox("Maximum") %></p>
    <p><label for="LottoMaximum">Máximo de loterías:</label> <%= Html.TextBox("LottoMaximum") %></p>
    <p><label for="SportPercent">Porcentaje deportivas:</label> <%= Html.TextBox("SportPercent") %></p>
    <p><label for="LottoPercent">Porcentaje loterías:</label> <%= Html.TextBox("LottoPercent") %></p>
    <p><label for="ProfitPercent">Porcentaje de ganancia:</label> <%= Html.TextBox("ProfitPercent") %></p>
    <p><label for="LottoExchangeUnit">Unidad de cambio de loterías:</label> <%= Html.TextBox("LottoExchangeUnit") %></p>
</fieldset>
<fieldset>
    <legend>Límites por tipo de ticket</legend>
    <%= Html.Hidden("TicketTypes", ViewData["TicketTypes"] ?? Request.Form["TicketTypes"]) %>
    <table class="list" id="ticketLimits"><tr><th>Tipo de ticket</th><th>Mínimo</th><th>Máximo</th><th></th></tr></table>
    <p>
        <%= Html.DropDownList("TicketType") %>
        Mínimo <input type="text" id="TicketMinimum" size="8" /> Máximo <input type="text" id="TicketMaximum" size="8" />
        <input type="button" id="AddTicketLimit" value="Agregar" />
    </p>
</fieldset>
<script type="text/javascript">
    $(function () {
        $('#StoringCenterId').cascadeSelect('#CompanyId', { url: '<%= Url.Action("FilterByCompany", "StoringCenter", new { area = "" }) %>' });
        $('#RouteId').cascadeSelect('#CompanyId', { url: '<%= Url.Action("FilterRouteByCompany", "SportBook", new { area = "" }) %>' });

        // The ticket limits table is drawn from, and written back to, the TicketTypes field.
        var limits = $('#TicketTypes').val() ? $('#TicketTypes').val().split(';') : [];
        function draw() {
            $('#TicketTypes').val(limits.join(';'));
            $('#ticketLimits tr:gt(0)').remove();
            $.each(limits, function (i, limit) {
                var item = limit.split(',');
                $('#ticketLimits').append($('<tr/>').append($('<td/>').text(item[3]), $('<td/>').text(item[0]), $('<td/>').text(item[1]),
                    $('<td/>').append($('<a href="#">Quitar</a>').click(function () { limits.splice(i, 1); draw(); return false; }))));
            });
        }
        $('#AddTicketLimit').click(function () {
            var type = $('#TicketType option:selected');
            limits = $.grep(limits, function (limit) { return limit.split(',')[2] != type.val(); });
            limits.push([$('#TicketMinimum').val() || '0', $('#TicketMaximum').val() || '0', type.val(), type.text().replace(/[,;]/g, ' ')].join(','));
            draw();
        });
        draw();
    });
</script>
