<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<BrineRia.Model.RechargeCommissionProfile>" %>
<%-- The profile name and one row of commissions per product, posted as Profile and Comisiones[i]
     (ComisionRow); the actions answer "OK" or the error. Shared by Comision and Cuenta. --%>
<form id="profileForm" method="post" action="<%= Request.Url.AbsolutePath %>">
    <p><label for="Profile">Nombre del perfil:</label> <%= Html.TextBox("Profile", Model.Profile) %></p>
    <table border="1">
        <tr><th>Producto</th><th>Usuario</th><th>Terminal</th><th>Banca</th><th>Centro de acopio</th><th>Usuario sobre utilidad</th></tr>
        <% int i = 0; foreach (var detail in Model.RechargeCommissionProfileDetails.OrderBy(d => d.RechargeProduct.ProductId)) { %>
        <tr>
            <td><%= Html.Encode(detail.RechargeProduct.Name) %><input type="hidden" name="Comisiones[<%= i %>].Id" value="<%= detail.RechargeProduct.ProductId %>" /></td>
            <td><input type="text" name="Comisiones[<%= i %>].User" value="<%= detail.CommisUser %>" /></td>
            <td><input type="text" name="Comisiones[<%= i %>].Terminal" value="<%= detail.CommisTerminal %>" /></td>
            <td><input type="text" name="Comisiones[<%= i %>].Banca" value="<%= detail.CommisSportBook %>" /></td>
            <td><input type="text" name="Comisiones[<%= i %>].Centro" value="<%= detail.CommisStoringCenter %>" /></td>
            <td><input type="text" name="Comisiones[<%= i %>].Utilidad" value="<%= detail.CommisUserOverUtility %>" /></td>
        </tr>
        <% i++; } %>
    </table>
    <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index", "Comision") %></p>
</form>
<script type="text/javascript">
    $('#profileForm').submit(function () {
        $.post(this.action, $(this).serialize(), function (answer) {
            if (answer == 'OK') window.location = '<%= Url.Action("Index", "Comision") %>';
            else alert(answer);
        }, 'text');
        return false;
    });
</script>
