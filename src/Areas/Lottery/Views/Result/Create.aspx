<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<BrineRia.Model.Result>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Nuevo resultado</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Nuevo resultado</h2>
    <% using (Html.BeginForm()) { %>
        <%= Html.ValidationSummary("Corrija los errores e inténtelo de nuevo.") %>
        <p><label for="LottoId">Lotería:</label> <%= Html.DropDownList("LottoId", "-- Seleccione --") %></p>
        <p><label for="Date">Fecha:</label> <input type="text" id="Date" name="Date" class="datePicker"
            value="<%= Model != null && Model.Date != DateTime.MinValue ? Model.Date.ToString("yyyy-MM-dd") : DateTime.Now.ToString("yyyy-MM-dd") %>" /></p>
        <p><label>Premios:</label> <span id="PrizeInputs">
            <% foreach (var prize in (Model != null && Model.Prizes != null ? Model.Prizes.Split(' ') : new[] { "", "", "" })) { %>
            <input type="text" name="Prizes" size="3" value="<%= Html.Encode(prize) %>" />
            <% } %>
        </span></p>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
    <script type="text/javascript">
        $(function () {
            $('.datePicker').datepicker({ dateFormat: 'yy-mm-dd' });
            // One box per prize of the chosen lottery, each as wide as its digits.
            $('#LottoId').change(function () {
                if (!this.value) return;
                $.post('<%= Url.Action("GetLotteryInfo", "Lotto") %>', { lotteryId: this.value }, function (info) {
                    var boxes = '';
                    for (var i = 0; i < info.prizesNumber; i++)
                        boxes += '<input type="text" name="Prizes" size="3" maxlength="' + info.digitsPerPrize + '" /> ';
                    $('#PrizeInputs').html(boxes);
                }, 'json');
            });
        });
    </script>
</asp:Content>
