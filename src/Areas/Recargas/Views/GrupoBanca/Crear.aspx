<%@ Page Title="" Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<BrineRia.Model.RechargeBanSportBookGroup>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Nuevo grupo de bancas</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Nuevo grupo de bancas</h2>
    <form id="groupForm" method="post" action="<%= Url.Action("Crear") %>">
        <p><label for="Name">Nombre:</label> <%= Html.TextBox("Name", Model.Name) %></p>
        <p><label for="StoringCenterId">Centro de acopio:</label> <%= Html.DropDownList("StoringCenterId", (SelectList)ViewData["StoringCenterId"], "Seleccione") %></p>
        <fieldset><legend>Bancas</legend><div id="sportbooks"></div></fieldset>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    </form>
    <script type="text/javascript">
        $('#StoringCenterId').change(function () {
            // Each sportbook: {Text, Id: the group it is in (null when free), DetailId: the sportbook}.
            $.post('<%= Url.Action("GetSportBooksByStoringCenter") %>/' + $(this).val(), {}, function (list) {
                $('#sportbooks').html($.map(list, function (s) {
                    return '<label><input type="checkbox" name="sportbooks" value="' + s.DetailId + '"' + (s.Id ? ' disabled="disabled"' : '') + ' /> ' +
                        $('<span/>').text(s.Text).html() + '</label><br />';
                }).join(''));
            }, 'json');
        });
        $('#groupForm').submit(function () {
            $.post(this.action, $(this).serialize(), function (answer) {
                if (answer == 'OK') window.location = '<%= Url.Action("Index") %>';
                else alert(answer);
            }, 'text');
            return false;
        });
    </script>
</asp:Content>
