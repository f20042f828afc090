<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<Gambling.Models.ViewModels.BetLineViewModel>" %>
<%-- One bet line as a table row; its inputs post as betTemplateViewModels[Model.Index].* --%>
<% string p = "betTemplateViewModels[" + Model.Index + "]."; %>
<tr class="line">
    <td><%= Html.Encode(Model.BetType != null ? Model.BetType.Name : "") %>
        <%= Html.Hidden(p + "BetTypeId", Model.BetType != null ? Model.BetType.Id : Model.BetTypeId) %>
        <%= Html.Hidden(p + "Index", Model.Index) %><%= Html.Hidden(p + "IsCalculated", Model.IsCalculated) %></td>
    <td><%= Html.TextBox(p + "Visitor", Model.Visitor, new { size = 4 }) %></td>
    <td><%= Html.TextBox(p + "Local", Model.Local, new { size = 4 }) %></td>
    <td><%= Html.TextBox(p + "SpreadVisitor", Model.SpreadVisitor, new { size = 4 }) %></td>
    <td><%= Html.TextBox(p + "SpreadLocal", Model.SpreadLocal, new { size = 4 }) %></td>
    <td><%= Html.TextBox(p + "Score", Model.Score, new { size = 4 }) %></td>
    <td><%= Html.TextBox(p + "ScoreVisitor", Model.ScoreVisitor, new { size = 4 }) %></td>
    <td><%= Html.TextBox(p + "ScoreLocal", Model.ScoreLocal, new { size = 4 }) %></td>
    <td><%= Html.TextBox(p + "PriceOver", Model.PriceOver, new { size = 4 }) %></td>
    <td><%= Html.TextBox(p + "PriceUnder", Model.PriceUnder, new { size = 4 }) %></td>
    <td><%= Html.TextBox(p + "OverVisitor", Model.OverVisitor, new { size = 4 }) %></td>
    <td><%= Html.TextBox(p + "OverLocal", Model.OverLocal, new { size = 4 }) %></td>
    <td><%= Html.TextBox(p + "UnderVisitor", Model.UnderVisitor, new { size = 4 }) %></td>
    <td><%= Html.TextBox(p + "UnderLocal", Model.UnderLocal, new { size = 4 }) %></td>
    <td><%= Html.TextBox(p + "PropositionPrice", Model.PropositionPrice, new { size = 4 }) %></td>
    <td><%= Html.CheckBox(p + "IsActive", Model.IsActive) %></td>
</tr>
