<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<BrineRia.Model.RechargeBanSportBookGroup>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Editar grupo de bancas</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Editar grupo de bancas</h2>
    <form id="groupForm" method="post" action="<%= Url.Action("Editar", new { Code = Model.Id }) %>">
        <p><label for="Name">Nombre:</label> <%= Html.TextBox("Name", Model.Name) %></p>
        <p>Centro de acopio: <%= Html.Encode(ViewData["StoringCenterName"]) %></p>
        <fieldset><legend>Bancas</legend>
            <div id="sportbooks">
            <% foreach (var item in (IEnumerable<SelectListItem>)ViewData["SportBooks"]) { %>
                <label><input type="checkbox" name="sportbooks" value="<%= item.Value %>" checked="checked" /> <%= Html.Encode(item.Text) %></label><br />
            <% } %>
            </div>
        </fieldset>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    </form>
    <script type="text/javascript">
        // The center's sportbooks in no group can be added.
        $.post('<%= Url.Action("GetSportBooksByStoringCenter", new { Code = Model.StoringCenterId }) %>', {}, function (list) {
            $('#sportbooks').append($.map($.grep(list, function (s) { return !s.Id; }), function (s) {
                return '<label><input type="checkbox" name="sportbooks" value="' + s.DetailId + '" /> ' + $('<span/>').text(s.Text).html() + '</label><br />';
            }).join(''));
        }, 'json');
        $('#groupForm').submit(function () {
            $.post(this.action, $(this).serialize(), function (answer) {
                if (answer == 'OK') window.location = '<%= Url.Action("Index") %>';
                else alert(answer);
            }, 'text');
            return false;
        });
    </script>
</asp:Content>
