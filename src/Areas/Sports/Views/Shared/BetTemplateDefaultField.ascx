<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<Gambling.Models.ViewModels.BetTemplatesFieldViewModel>" %>
<%-- The field of the sport's default bet type: the base line that keys the template (entry 0). --%>
<h3>Apuesta base</h3>
<% Model.Index = 0; Html.RenderPartial("BetTemplateField", Model); %>
