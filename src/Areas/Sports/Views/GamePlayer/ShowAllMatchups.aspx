<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<IList<Gambling.Models.GamePlayer>>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Enfrentamientos</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Enfrentamientos de hoy</h2>
    <p>Fecha: <input type="text" id="MatchupDate" value="<%= DateTime.Now.ToShortDateString() %>" />
       Deporte: <%= Html.DropDownList("SportId", new SelectList((IEnumerable<KeyValuePair<string, string>>)ViewData["Sports"], "Key", "Value"), "") %>
       División: <select id="DivisionId"></select> <input type="button" id="Filter" value="Filtrar" /></p>
    <div id="matchups"><% Html.RenderPartial("SimpleMatchupsList", Model); %></div>
    <script type="text/javascript">
        $(function () {
            $('#SportId').change(function () {
                $.post('<%= Url.Action("GetDivisionsBySport", "Game") %>', { SportCode: $(this).val() }, function (divisions) {
                    var list = $('#DivisionId').empty();
                    $.each(divisions, function (i, d) { list.append($('<option/>').val(d.Code).text(d.Name)); });
                }, 'json');
            });
            $('#Filter').click(function () {
                $('#matchups').load('<%= Url.Action("FilterMatchups") %>', { date: $('#MatchupDate').val(), sportId: $('#SportId').val(), divisionId: $('#DivisionId').val() });
            });
        });
    </script>
</asp:Content>
