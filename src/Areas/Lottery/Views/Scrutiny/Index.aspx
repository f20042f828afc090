<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Escrutinio</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Escrutinio</h2>
    <% using (Html.BeginForm("Scrutiny", "Scrutiny", FormMethod.Get)) { %>
        <p>
            <label for="date">Fecha:</label>
            <input type="text" id="date" name="date" class="datePicker" value="<%= Html.Encode(ViewData["ScrutinyDate"] ?? DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd")) %>" />
            <input type="submit" value="Escrutar" />
        </p>
    <% } %>
    <p><%= Html.ActionLink("Deshacer un escrutinio", "Clean") %> | <%= Html.ActionLink("Escrutinio de apuestas", "Index", "BetScrutiny") %></p>
    <script type="text/javascript">
        $(function () { $('.datePicker').datepicker({ dateFormat: 'yy-mm-dd' }); });
    </script>
</asp:Content>
