<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<BrineRia.Model.Lottery>" %>
<%-- The fields of a lottery, shared by Create and Edit; each weekday's close time is posted as
     <Day>_Hours, <Day>_Minutes and <Day>_Meridian. --%>
<%= Html.ValidationSummary("Corrija los errores e inténtelo de nuevo.") %>
<fieldset>
    <legend>Lotería</legend>
    <p><label for="Name">Nombre:</label> <%= Html.TextBox("Name") %></p>
    <p><label for="PrintName">Nombre de impresión:</label> <%= Html.TextBox("PrintName") %></p>
    <p><label for="DisplayName">Nombre a mostrar:</label> <%= Html.TextBox("DisplayName") %></p>
    <p><label for="DigitsPerPrize">Dígitos por premio:</label> <%= Html.TextBox("DigitsPerPrize") %></p>
    <p><label for="PrizesNumber">Cantidad de premios:</label> <%= Html.TextBox("PrizesNumber") %></p>
    <p><label for="LogoURL">Logo (URL):</label> <%= Html.TextBox("LogoURL") %></p>
</fieldset>
<fieldset>
    <legend>Hora de cierre</legend>
    <% var days = new[] { new { Day = "Monday", Name = "Lunes", Time = Model == null ? null : Model.CloseTimeMon },
                          new { Day = "Tuesday", Name = "Martes", Time = Model == null ? null : Model.CloseTimeTue },
                          new { Day = "Wednesday", Name = "Miércoles", Time = Model == null ? null : Model.CloseTimeWed },
                          new { Day = "Thursday", Name = "Jueves", Time = Model == null ? null : Model.CloseTimeThu },
                          new { Day = "Friday", Name = "Viernes", Time = Model == null ? null : Model.CloseTimeFri },
                          new { Day = "Saturday", Name = "Sábado", Time = Model == null ? null : Model.CloseTimeSat },
                          new { Day = "Sunday", Name = "Domingo", Time = Model == null ? null : Model.CloseTimeSun } };
       foreach (var day in days) { %>
    <p><label><%= day.Name %>:</label> <%= Html.TimeSelector(day.Day) %></p>
    <% if (day.Time.HasValue) { int hours = day.Time.Value.Hours; %>
    <script type="text/javascript">
        $(function () {
            $('select[name=<%= day.Day %>_Hours]').val('<%= (hours % 12 == 0 ? 12 : hours % 12).ToString("00") %>');
            $('select[name=<%= day.Day %>_Minutes]').val('<%= day.Time.Value.Minutes.ToString("00") %>');
            $('select[name=<%= day.Day %>_Meridian]').val('<%= hours < 12 ? "AM" : "PM" %>');
        });
    </script>
    <% } } %>
</fieldset>
