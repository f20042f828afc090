<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<Gambling.Models.Game>" %>
<%-- Date, time and publication of a game, shared by Create and Edit. The time posts as Hours (1-12),
     Minutes (ViewData Minutes) and Meridian; ViewData StatusList holds the publication states. --%>
<% int hours = Model.StartTime.Hours % 12 == 0 ? 12 : Model.StartTime.Hours % 12; %>
<p><label for="StartDate">Fecha:</label> <%= Html.TextBox("StartDate", Model.StartDate.ToShortDateString()) %>
   <label for="Hours">Hora:</label>
   <%= Html.DropDownList("Hours", new SelectList(Enumerable.Range(1, 12), hours)) %> :
   <select id="Minutes" name="Minutes"><% foreach (var minute in (IDictionary<int, string>)ViewData["Minutes"]) { %>
       <option value="<%= minute.Key %>"<%= minute.Key == Model.StartTime.Minutes - Model.StartTime.Minutes % 5 ? " selected=\"selected\"" : "" %>><%= minute.Value %></option><% } %></select>
   <%= Html.DropDownList("Meridian", new SelectList(new[] { "AM", "PM" }, Model.StartTime.Hours >= 12 ? "PM" : "AM")) %></p>
<p><label for="PublicationStatus">Publicación:</label>
   <%= Html.DropDownList("PublicationStatus", new SelectList((IDictionary<int, string>)ViewData["StatusList"], "Key", "Value", (int)Model.PublicationStatus)) %></p>
