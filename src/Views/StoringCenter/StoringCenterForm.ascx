<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<Gambling.Models.StoringCenter>" %>
<%-- The fields of a storing center, shared by Create (no model) and Edit; the code and the name
     can't change once created (the service keeps the stored ones). The company and the
     profiles are the select lists SetSelectLists puts in ViewData; the opening and closing
     times go as <Name>_Hours, _Minutes and _Meridian. --%>
<%= Html.ValidationSummary("Corrija los errores e inténtelo de nuevo.") %>
<fieldset>
    <legend>Centro de acopio</legend>
    <% if (Model != null) { %>
    <%= Html.Hidden("Id") %><%= Html.Hidden("Status") %><%= Html.Hidden("StoringCenterId", Model.StoringCenterId) %>
    <p><label>Código:</label> <%= Model.StoringCenterId %></p>
    <p><label>Nombre:</label> <%= Html.Encode(Model.Name) %><%= Html.Hidden("Name") %></p>
    <% } else { %>
    <p><label for="StoringCenterId">Código:</label> <%= Html.TextBox("StoringCenterId") %></p>
    <p><label for="Name">Nombre:</label> <%= Html.TextBox("Name") %></p>
    <% } %>
    <p><label for="Address">Dirección:</label> <%= Html.TextBox("Address") %></p>
    <p><label for="Phone">Teléfono:</label> <%= Html.TextBox("Phone") %></p>
    <p><label for="Contact">Contacto:</label> <%= Html.TextBox("Contact") %></p>
    <p><label for="Email">Correo electrónico:</label> <%= Html.TextBox("Email") %></p>
    <p><label>Hora de apertura<%= Model != null ? " (" + Model.OpenTime + ")" : "" %>:</label> <%= Html.TimeSelector("OpenTime") %></p>
    <p><label>Hora de cierre<%= Model != null ? " (" + Model.CloseTime + ")" : "" %>:</label> <%= Html.TimeSelector("CloseTime") %></p>
    <p><label for="CompanyId">Empresa:</label> <%= Html.DropDownList("CompanyId") %></p>
    <p><label for="CommissionProfileId">Perfil de comisiones:</label> <%= Html.DropDownList("CommissionProfileId") %></p>
    <p><label for="ValuePaymentProfileId">Perfil de valores de pago:</label> <%= Html.DropDownList("ValuePaymentProfileId") %></p>
    <p><label for="LimitBetTypeProfileId">Perfil de límites:</label> <%= Html.DropDownList("LimitBetTypeProfileId") %></p>
</fieldset>
