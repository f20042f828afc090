<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Cuentas de recargas</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Cuentas de recargas</h2>
    <p>
        <label for="SearchText">Buscar:</label> <input type="text" id="SearchText" />
        <input type="button" id="SearchButton" value="Buscar" />
    </p>
    <table id="grid"></table>
    <div id="pager"></div>
    <div id="revert" style="display: none">
        <h3>Revertir balance de la cuenta <span id="revertAccount"></span></h3>
        <p><label for="adminUser">Usuario administrador:</label> <input type="text" id="adminUser" /></p>
        <p><label for="authPassword">Pin o clave OTP:</label> <input type="password" id="authPassword" /></p>
        <p><label for="option">Devolver a:</label>
           <select id="option"><option value="1">El centro de acopio</option><option value="2">El consorcio</option></select></p>
        <p><input type="button" id="revertButton" value="Revertir" /></p>
    </div>
    <script type="text/javascript">
        function deleteRow(id) {
            if (!confirm('¿Desea eliminar el registro seleccionado?')) return;
            $.post('<%= Url.Action("JsonDelete") %>', { id: id }, function (answer) {
                if (answer != 'True') alert('La cuenta no pudo ser eliminada (debe tener balance cero).');
                $('#grid').trigger('reloadGrid');
            }, 'text');
        }
        function showRevert(id) { $('#revertAccount').text(id); $('#revert').show(); }
        $(function () {
            jqGridUtils.searchGrid('#grid', '#pager', '<%= Url.Action("JsonSearch") %>',
                ['Número', 'Cuenta', 'Tipo', 'Titular', 'Producto', 'Balance', 'Actualizada', 'Creada', ''],
                [{ name: 'RechargeAccountId' }, { name: 'AccountName' }, { name: 'AccountType' }, { name: 'AccountId' }, { name: 'ProductId' },
                 { name: 'Balance' }, { name: 'LastUpdate' }, { name: 'CreationDate' },
                 { name: 'Actions', sortable: false, formatter: function (value, options) {
                     return '<a href="#" onclick="showRevert(' + options.rowId + '); return false;">Revertir balance</a> | ' +
                            '<a href="#" onclick="deleteRow(' + options.rowId + '); return false;">Eliminar</a>';
                 } }],
                { sortname: 'AccountName' });
            $('#revertButton').click(function () {
                $.post('<%= Url.Action("CambiarBalance") %>', { id: $('#revertAccount').text(), adminUser: $('#adminUser').val(),
                    authPassword: $('#authPassword').val(), option: $('#option').val() }, function (answer) {
                    alert(answer == 'OK' ? 'Balance revertido' : answer);
                    $('#revert').hide();
                    $('#grid').trigger('reloadGrid');
                }, 'text');
            });
        });
    </script>
</asp:Content>
