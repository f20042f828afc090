<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<Gambling.Models.ViewModels.BetTemplatesFieldViewModel>" %>
<%-- One field of a template: the values its bet type uses, posted as templatesFieldViewModels[Index]. --%>
<% var type = Model.BetType;
   string prefix = "templatesFieldViewModels[" + Model.Index + "].";
   var groups = new[] {
       new { Use = type.UseIndividualPrice, Title = "Precio", Names = new[] { "LocalMale", "LocalFemale", "ForeignMale", "ForeignFemale" } },
       new { Use = type.UseIndividualSpread, Title = "Línea", Names = new[] { "LocalValueMale", "LocalValueFemale", "ForeignValueMale", "ForeignValueFemale" } },
       new { Use = type.UseIndividualScore, Title = "Puntaje", Names = new[] { "LocalMaleScore", "LocalFemaleScore", "VisitorMaleScore", "VisitorFemaleScore" } },
       new { Use = type.UseIndividualPriceOver, Title = "Precio over", Names = new[] { "LocalOverMale", "LocalOverFemale", "VisitorOverMale", "VisitorOverFemale" } },
       new { Use = type.UseIndividualPriceUnder, Title = "Precio under", Names = new[] { "LocalUnderMale", "LocalUnderFemale", "VisitorUnderMale", "VisitorUnderFemale" } },
       new { Use = type.UseGlobalScore, Title = "Total", Names = new[] { "GlobalScore" } },
       new { Use = type.UseGlobalPriceOver, Title = "Precio over del total", Names = new[] { "PriceOver" } },
       new { Use = type.UseGlobalPriceUnder, Title = "Precio under del total", Names = new[] { "PriceUnder" } },
       new { Use = type.UsePropositionPrice, Title = "Precio de proposición", Names = new[] { "PropositionPrice" } } };
   string[] sides = { "local macho", "local hembra", "visitante macho", "visitante hembra" }; %>
<fieldset>
    <legend><%= Html.Encode(type.Name) %></legend>
    <input type="hidden" name="templatesFieldViewModels.Index" value="<%= Model.Index %>" />
    <%= Html.Hidden(prefix + "BetTypeId", type.Id) %>
    <% foreach (var group in groups.Where(g => g.Use)) { %>
    <p><%= group.Title %>:
        <% for (int i = 0; i < group.Names.Length; i++) { %>
        <label><%= group.Names.Length > 1 ? sides[i] : "" %> <%= Html.TextBox(prefix + group.Names[i], Model.GetType().GetProperty(group.Names[i]).GetValue(Model, null), new { size = 6 }) %></label>
        <% } %>
    </p>
    <% } %>
</fieldset>
