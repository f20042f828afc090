<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.Models.ViewModels.General.SettingsViewModel>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Configuración</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Configuración</h2>
    <% if (ViewData["StatusMessage"] != null) { %><p class="status-message"><%= Html.Encode(ViewData["StatusMessage"]) %></p><% } %>
    <%= Html.ValidationSummary() %>
    <% using (Html.BeginForm("Edit", "Settings", new { area = "" })) { %>
        <fieldset>
            <legend>Parámetros de la aplicación</legend>
            <%-- One field for each simple value the settings carry, named as the view model's property. --%>
            <% foreach (var property in typeof(Gambling.Models.ViewModels.General.SettingsViewModel).GetProperties()) {
                   var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                   if (!property.CanWrite || !(type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime) || type == typeof(TimeSpan))) continue; %>
                <p>
                    <label for="<%= property.Name %>"><%= Html.Encode(property.Name) %>:</label>
                    <%= type == typeof(bool) ? Html.CheckBox(property.Name).ToString() : (property.Name == "Id" ? Html.Hidden(property.Name).ToString() + Html.Encode(ViewData.Eval(property.Name)) : Html.TextBox(property.Name).ToString()) %>
                </p>
            <% } %>
        </fieldset>
        <p><input type="submit" value="Guardar" /></p>
    <% } %>
</asp:Content>
