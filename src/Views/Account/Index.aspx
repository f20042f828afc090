<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Usuarios</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Usuarios</h2>
    <p><%= Html.ActionLink("Nuevo usuario", "Create") %></p>
    <p>
        <label for="SearchText">Buscar usuario:</label> <input type="text" id="SearchText" />
        <input type="button" id="SearchButton" value="Buscar" />
    </p>
    <table id="grid"></table>
    <div id="pager"></div>

    <h3>Cambiar la contraseña de un usuario</h3>
    <form id="changeUserPassword" action="<%= Url.Action("ChangeUserPassword") %>" method="post">
        <p><label for="UserName">Usuario:</label> <input type="text" id="UserName" name="UserName" /></p>
        <p><label for="NewPassword">Nueva contraseña:</label> <input type="password" id="NewPassword" name="NewPassword" /></p>
        <p><label for="ConfirmPassword">Confirmar contraseña:</label> <input type="password" id="ConfirmPassword" name="ConfirmPassword" /></p>
        <p><input type="submit" value="Cambiar contraseña" /> <span id="changeUserPasswordMessage"></span></p>
    </form>

    <h3>Recuperar la clave fuera de línea de un usuario de loterías</h3>
    <form id="clfl" action="<%= Url.Action("CLFL") %>" method="post">
        <p><label for="clflUserName">Usuario:</label> <input type="text" id="clflUserName" name="userName" /></p>
        <p><label for="adminUser">Usuario administrativo:</label> <input type="text" id="adminUser" name="adminUser" /></p>
        <p><label for="authPassword">PIN u OTP del administrador:</label> <input type="password" id="authPassword" name="authPassword" /></p>
        <p><input type="submit" value="Recuperar clave" /> <span id="clflMessage"></span></p>
    </form>

    <script type="text/javascript">
        var accountUrls = {
            Edit: '<%= Url.Action("Edit") %>', Details: '<%= Url.Action("Details") %>', JsonDelete: '<%= Url.Action("JsonDelete") %>',
            ResetPassword: '<%= Url.Action("ResetPassword") %>', JsonSetUserLock: '<%= Url.Action("JsonSetUserLock") %>',
            JsonRemoveUserPasswordLock: '<%= Url.Action("JsonRemoveUserPasswordLock") %>'
        };
        // Posts to one of the account actions, shows its answer and reloads the grid.
        function accountAction(action, data, done) {
            $.post(accountUrls[action], data, function (answer) {
                answer = jqGridUtils.answer(answer);
                if (done) done(answer); else alert(answer ? 'Operación realizada.' : 'La operación no se pudo realizar.');
                $('#grid').trigger('reloadGrid');
            }, 'text');
        }
        $(function () {
            setAutocomplete('#SearchText', '<%= Url.Action("ByUserName", "AutoComplete") %>');
            jqGridUtils.searchGrid('#grid', '#pager', '<%= Url.Action("JsonSearch") %>',
                ['Usuario', 'Terminal', 'Banca', 'Centro de acopio', 'Aprobado', 'Bloqueado', '', ''],
                [{ name: 'UserName' }, { name: 'Terminal', sortable: false }, { name: 'SportBook', sortable: false }, { name: 'StoringCenter', sortable: false },
                 { name: 'IsApproved', sortable: false, width: 60 }, { name: 'IsLockedOut', sortable: false, width: 60 },
                 { name: 'Actions', sortable: false, formatter: function (value, options) {
                     var user = encodeURIComponent(options.rowId);
                     return '<a href="' + accountUrls.Edit + '/' + user + '">Editar</a> | <a href="' + accountUrls.Details + '/' + user + '">Detalles</a> | ' +
                            '<a href="#" onclick="if (confirm(\'¿Desea eliminar el usuario?\')) accountAction(\'JsonDelete\', { Id: \'' + options.rowId + '\' }); return false;">Eliminar</a>';
                 } },
                 { name: 'Security', sortable: false, width: 220, formatter: function (value, options, row) {
                     var approved = row[4] === 'True', locked = row[5] === 'True';
                     return '<a href="#" onclick="accountAction(\'ResetPassword\', { Username: \'' + options.rowId + '\' }, function (p) { alert(\'Nueva contraseña: \' + p); }); return false;">Restablecer contraseña</a> | ' +
                            '<a href="#" onclick="accountAction(\'JsonSetUserLock\', { Username: \'' + options.rowId + '\', IsApproved: ' + !approved + ' }); return false;">' + (approved ? 'Desactivar' : 'Activar') + '</a>' +
                            (locked ? ' | <a href="#" onclick="accountAction(\'JsonRemoveUserPasswordLock\', { Username: \'' + options.rowId + '\' }); return false;">Desbloquear</a>' : '');
                 } }],
                { sortname: 'UserName' });

            $('#changeUserPassword').submit(function () {
                $.post(this.action, $(this).serialize(), function (answer) { $('#changeUserPasswordMessage').html(answer.Message); }, 'json');
                return false;
            });
            $('#clfl').submit(function () {
                $.post(this.action, $(this).serialize(), function (answer) { $('#clflMessage').text(answer); }, 'json');
                return false;
            });
        });
    </script>
</asp:Content>
