<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<List<Gambling.Models.Game>>" %>
<%-- The lines of a filter or of a page of today's games (a PagedList when paginated). --%>
<% foreach (var game in Model) { Html.RenderPartial("GameLine", game); } %>
<% var paged = Model as Gambling.Models.Grid.PagedList<Gambling.Models.Game>;
   if (paged != null) { %>
    <p class="pages" data-page="<%= paged.PageIndex %>">
        Página <%= paged.PageIndex + 1 %> de <%= paged.TotalPages %>
        <% if (paged.HasPreviousPage) { %><a href="#" class="page" data-page="<%= paged.PageIndex - 1 %>">Anterior</a><% } %>
        <% if (paged.HasNextPage) { %><a href="#" class="page" data-page="<%= paged.PageIndex + 1 %>">Siguiente</a><% } %>
    </p>
<% } %>
<% if (Model.Count == 0) { %><p>No hay juegos.</p><% } %>
