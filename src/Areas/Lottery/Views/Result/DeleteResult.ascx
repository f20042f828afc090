<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl" %>
<%-- Deleting a result needs a lottery administrator and their PIN or one-time password. --%>
<fieldset>
    <legend>Autorización para eliminar</legend>
    <label>Usuario administrativo: <input type="text" id="adminUser" /></label>
    <label>Clave o token: <input type="password" id="authPassword" /></label>
</fieldset>
<script type="text/javascript">
    function deleteResult(id) {
        if (!confirm('¿Desea eliminar el resultado seleccionado?')) return;
        $.post('<%= Url.Action("Delete", "Result", new { Code = "" }) %>', { id: id, adminUser: $('#adminUser').val(), authPassword: $('#authPassword').val() },
            function (message) { alert(message); $('#grid').trigger('reloadGrid'); }, 'json');
    }
</script>
