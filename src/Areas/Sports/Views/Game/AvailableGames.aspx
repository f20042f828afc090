<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.Models.Grid.PagedList<Gambling.Models.Game>>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Líneas publicadas</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Líneas de hoy</h2>
    <p>Deporte: <%= Html.DropDownList("SportId", new SelectList((IDictionary<string, string>)ViewData["Sports"], "Key", "Value"), "") %>
       División: <select id="DivisionId"></select>
       Fecha: <input type="text" id="LineDate" value="<%= DateTime.Now.ToShortDateString() %>" />
       <input type="button" id="Filter" value="Filtrar" /> Juegos: <span id="GamesCount"></span></p>
    <div id="lines"><% Html.RenderPartial("FilteredLines", Model); %></div>
    <script type="text/javascript">
        function filters() { return $('#SportId').val() && $('#DivisionId').val() ? { sportId: $('#SportId').val(), divisionId: $('#DivisionId').val() } : {}; }
        function count() { $.post('<%= Url.Action("GetTodayFilteredGamesCount") %>', filters(), function (n) { $('#GamesCount').text(n); }, 'json'); }
        $(function () {
            $('#SportId').change(function () {
                $.post('<%= Url.Action("GetDivisionsBySport") %>', { SportCode: $(this).val() }, function (divisions) {
                    var list = $('#DivisionId').empty();
                    $.each(divisions, function (i, d) { list.append($('<option/>').val(d.Code).text(d.Name)); });
                }, 'json');
            });
            $('#Filter').click(function () {
                $('#lines').load('<%= Url.Action("FilterBetLines") %>', $.extend({ date: $('#LineDate').val() }, filters()));
                count();
            });
            $('#lines').delegate('a.page', 'click', function () {
                $('#lines').load('<%= Url.Action("PaginateGames") %>', $.extend({ pageIndex: $(this).attr('data-page') }, filters()));
                return false;
            });
            count();
        });
    </script>
</asp:Content>
