<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Anular recarga</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Anular recarga</h2>
    <p><label for="rechargeId">Número de recarga:</label> <input type="text" id="rechargeId" />
       <input type="button" id="find" value="Buscar" /></p>
    <table border="1" id="recharge"></table>
    <p><label for="adminUser">Usuario administrador:</label> <input type="text" id="adminUser" /></p>
    <p><label for="authPassword">Pin o clave OTP:</label> <input type="password" id="authPassword" /></p>
    <p><input type="button" id="void" value="Anular" /></p>
    <script type="text/javascript">
        $('#find').click(function () {
            $.post('<%= Url.Action("GetRecarga") %>/' + $('#rechargeId').val(), {}, function (r) {
                if (r.Error) { $('#recharge').html('<tr><td>Recarga no encontrada</td></tr>'); return; }
                var names = { PhoneNumber: 'Teléfono', Product: 'Producto', Amount: 'Monto', Date: 'Fecha', Time: 'Hora', CreatedOn: 'Creada', CreatedBy: 'Creada por', Status: 'Estado' };
                $('#recharge').html($.map(names, function (label, key) { return '<tr><th>' + label + '</th><td>' + $('<span/>').text(r[key]).html() + '</td></tr>'; }).join(''));
            }, 'json');
        });
        $('#void').click(function () {
            $.post('<%= Url.Action("AnularRecarga") %>', { id: $('#rechargeId').val(), adminUser: $('#adminUser').val(), authPassword: $('#authPassword').val() },
                function (message) { alert(message); }, 'json');
        });
    </script>
</asp:Content>
