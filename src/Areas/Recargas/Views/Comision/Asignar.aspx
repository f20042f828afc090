<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<IEnumerable<BrineRia.Model.RechargeCommissionProfileDetail>>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Asignar perfil de comisión</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <% int id = (int)ViewData["id"]; var details = Model.Where(d => d.RechargeCommissionProfileId == id).ToList(); %>
    <h2>Asignar perfil de comisión <%= details.Count > 0 ? Html.Encode(details[0].RechargeCommissionProfile.Profile) : id.ToString() %></h2>
    <table border="1">
        <tr><th>Producto</th><th>Usuario</th><th>Terminal</th><th>Banca</th><th>Centro de acopio</th><th>Usuario sobre utilidad</th></tr>
        <% foreach (var detail in details) { %>
        <tr><td><%= Html.Encode(detail.RechargeProduct.Name) %></td><td><%= detail.CommisUser %></td><td><%= detail.CommisTerminal %></td>
            <td><%= detail.CommisSportBook %></td><td><%= detail.CommisStoringCenter %></td><td><%= detail.CommisUserOverUtility %></td></tr>
        <% } %>
    </table>
    <form id="assignForm" method="post" action="<%= Url.Action("Asignar", new { Code = id }) %>">
        <fieldset>
            <legend>Asignar a (números separados por comas)</legend>
            <p><label for="user">Usuarios:</label> <input type="text" id="user" name="user" /></p>
            <p><label for="terminal">Terminales:</label> <input type="text" id="terminal" name="terminal" /></p>
            <p><label for="banca">Bancas:</label> <input type="text" id="banca" name="banca" /></p>
            <p><label for="centro">Centros de acopio:</label> <input type="text" id="centro" name="centro" /></p>
        </fieldset>
        <p><input type="submit" value="Asignar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    </form>
    <script type="text/javascript">
        $('#assignForm').submit(function () {
            $.post(this.action, $(this).serialize(), function (answer) { alert(answer == 'OK' ? 'Perfil asignado' : answer); }, 'text');
            return false;
        });
    </script>
</asp:Content>
