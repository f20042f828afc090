<%@ Page Language="C#" MasterPageFile="~/Views/Shared/Site.Master" Inherits="System.Web.Mvc.ViewPage<Gambling.Models.ViewModels.BetCompatibilityEditModel>" %>

<asp:Content ContentPlaceHolderID="TitleContent" runat="server">Compatibilidad de apuestas</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Compatibilidad de <%= Model.BaseBetType != null ? Html.Encode(Model.BaseBetType.Name) : "" %>
        <%= Model.BaseSport != null ? "en " + Html.Encode(Model.BaseSport.Name) : "" %></h2>
    <% var compatible = (Model.BetCompatibilities ?? new List<Gambling.Models.BetCompatibility>()).Select(c => c.MasterBetType.Id == Model.BetTypeCode ? c.SlaveBetType.Id : c.MasterBetType.Id).ToList(); %>
    <% using (Html.BeginForm()) { %>
        <%= Html.Hidden("SportCode", Model.BaseSport != null ? Model.BaseSport.Id.ToString() : Request["SportCode"]) %>
        <%= Html.Hidden("BetTypeCode", Model.BetTypeCode) %>
        <p>Tipos de apuesta con los que se puede combinar:</p>
        <% foreach (var betType in Model.BetTypes ?? new List<Gambling.Models.BetType>()) { %>
            <label><input type="checkbox" name="CompatibleBetTypeCodes" value="<%= betType.Id %>" <%= compatible.Contains(betType.Id) ? "checked=\"checked\"" : "" %> />
            <%= Html.Encode(betType.Name) %></label><br />
        <% } %>
        <p><input type="submit" value="Guardar" /> <%= Html.ActionLink("Volver a la lista", "Index") %></p>
    <% } %>
</asp:Content>
