<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Deshacer escrutinio</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Deshacer escrutinio</h2>
    <p>Devuelve a pendientes los tickets ganadores y perdedores de la fecha.</p>
    <% using (Html.BeginForm("Clean", "Scrutiny", FormMethod.Post, new { id = "CleanForm" })) { %>
        <p>
            <label for="date">Fecha:</label>
            <input type="text" id="date" name="date" class="datePicker" />
            <input type="submit" value="Deshacer" />
        </p>
    <% } %>
    <p id="CleanResult"></p>
    <script type="text/javascript">
        $(function () {
            $('.datePicker').datepicker({ dateFormat: 'yy-mm-dd' });
            $('#CleanForm').submit(function () {
                if (!confirm('¿Desea deshacer el escrutinio de esta fecha?')) return false;
                $.post(this.action, $(this).serialize(), function (answer) {
                    $('#CleanResult').text(answer == 'OK' ? 'Escrutinio deshecho.' : answer);
                });
                return false;
            });
        });
    </script>
</asp:Content>
