/*
 * Builds HTML strings for a report browser: a list of report folders and reports the current user
 * may open, and a form of controls for one report's parameters. Folders and reports come from
 * ReportsHelper, and each is kept only if AuthorizationHelper allows it. Each parameter becomes a
 * control chosen by its type and, for integers, by its uppercased name. Lookup lists are loaded
 * from data services, some narrowed to the user's storing center, and rendered through one
 * reflection-based dropdown builder. Each control is named after its parameter, and most carry the
 * CSS class "parameter".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using Gambling.Reports;
using System.Collections;
using System.Web;
using Gambling.Models;
using Gambling.Models.Security;
using CommonServiceLocator;
using BrineRia.Model;
using MvcContrib.FluentHtml;
using BrineRia.Model.Security;
using BrineRia.Services.Accounting;
using BrineRia.Services.Lotto;
using BrineRia.Core;
using BetType = BrineRia.Model.BetType;

namespace Gambling.Helpers
{
    public static class UIHelper
    {

        /// <summary>
        /// Walks only the top-level folders under the report root. Each authorized folder yields a
        /// div with an h2 title and a ul of links to ActionName on ControllerName. A folder whose
        /// reports are all denied still renders, with an empty list.
        /// </summary>
        public static string RenderReportsList(this HtmlHelper Helper, string ActionName, string ControllerName)
        {
            StringBuilder HtmlList = new StringBuilder();
            // Por cada carpeta
            foreach (CatalogItem Folder in ReportsHelper.GetReportFolders())
            {
                // Folders are checked by full catalog path, while reports below are checked by
                // folder name and report name.
                if (AuthorizationHelper.ValidateReportPathAuthorization(Folder.Path))
                {
                    StringBuilder InnerHtml = new StringBuilder();

                    TagBuilder Div = new TagBuilder("div");
                    Div.AddCssClass("reports-wrapper");

                    TagBuilder FolderTitle = new TagBuilder("h2");
                    // SetInnerText HTML-encodes the folder name.
                    FolderTitle.SetInnerText(Folder.Name);

                    // Por cada reporte
                    IEnumerable<CatalogItem> Reports = ReportsHelper.GetReports(Folder.Name);

                    TagBuilder ReportList = new TagBuilder("ul");

                    foreach (CatalogItem Report in Reports)
                    {
                        //Si el usuario tiene acceso a este reporte, se muestra en la lista
                        if (AuthorizationHelper.ValidateReportAuthorization(Folder.Name,Report.Name))
                        {
                            // The link text falls back to the report name when it has no
                            // description. rendersHtml is true when HiddenSpecified is false, so
                            // the target action gets reportName, reportFolder and that flag as
                            // route values.
                            TagBuilder ReportAnchor = new TagBuilder("li")
                            {
                                InnerHtml = Helper.ActionLink(Report.Description ?? Report.Name, ActionName, ControllerName, new { reportName = Report.Name, reportFolder = Folder.Name, rendersHtml = !Report.HiddenSpecified }, null).ToString()
                            };

                            InnerHtml.Append(ReportAnchor.ToString());
                        }

                    }
                    // Assigned raw because the li items already hold encoded ActionLink output.
                    ReportList.InnerHtml = InnerHtml.ToString();

                    Div.InnerHtml = FolderTitle.ToString()+ReportList.ToString();
                    // StringBuilder.Append(object) calls TagBuilder.ToString(), which renders the
                    // div with its start and end tags.
                    HtmlList.Append(Div);
                }
            }

            return HtmlList.ToString();
        }
        /// <summary>
        /// Loads the current user first because the sportbook and storing center lists depend on
        /// the user's storing center. For each parameter it emits a label, a control and a br. A
        /// parameter the user may not set instead becomes only a hidden field with value "0", with
        /// no label or line break.
        /// </summary>
        public static string RenderReportParams(this HtmlHelper Helper, ReportParameter[] ReportParameters)
        {
            // Obtengo el usuario que accede
            IMembershipService MembershipService = ServiceLocator.Current.GetInstance<IMembershipService>();
            // User.Data.StoringCenter is null for users tied to no storing center; the branches
            // below treat that as seeing every record.
            UserData User = MembershipService.GetUser(MembershipService.CurrentUser.UserName, MembershipService.CurrentPrincipal);


            StringBuilder Controls = new StringBuilder();
            //Por cada parametro
            foreach (ReportParameter ReportParameter in ReportParameters)
            {
                if (!AuthorizationHelper.ValidateParameterAuthorization(ReportParameter))
                {
                    Controls.Append(RenderHiddenField(ReportParameter.Name));
                    continue;
                }


                // The prompt is set as raw InnerHtml, not encoded, and the label's for attribute
                // names the parameter.
                TagBuilder Label = new TagBuilder("label")
                {
                    InnerHtml = ReportParameter.Prompt + ": "
                };
                Label.MergeAttribute("for", ReportParameter.Name);
                Controls.Append(Label);


                // Date parameters get a text box prefilled with today's date. Integer parameters
                // go through the name switch, and all other types get a plain text box.
                if (ReportParameter.Type == ParameterTypeEnum.DateTime)
                {
                    Controls.Append(RenderDatePicker(Helper, ReportParameter.Name));
                }
                else if (ReportParameter.Type == ParameterTypeEnum.Integer)
                {

                    // Uppercasing makes the match case-insensitive against the ReportsHelper
                    // constants. Only Integer parameters reach it, so a string parameter named
                    // "Month" still gets a text box.
                    switch (ReportParameter.Name.ToUpper())
                    {
                        case ReportsHelper.MonthParameterUpperCase:
                            Controls.Append(RenderMonthPicker(ReportParameter.Name, true));
                            break;
                        case ReportsHelper.YearParameterUpperCase:
                            Controls.Append(RenderYearPicker(ReportParameter.Name));
                            break;
                        case ReportsHelper.SportBookParameterUpperCase:
                            // A user tied to a storing center sees only that center's sportbooks;
                            // other users see all. This list has no "all" entry, so a real
                            // sportbook must be chosen.
                            if (User.Data.StoringCenter != null)
                            {
                                IEnumerable<SportBook> SportBooks = new DBSportBookService().GetSportBooksByStoringCenter(User.Data.StoringCenter.Id);
                                Controls.Append(RenderDataBoundDropDownList(SportBooks, "Id", "Name", string.Empty, ReportParameter.Name));
                            }
                            else
                            {
                                IEnumerable<SportBook> SportBooks = new DBSportBookService().GetSportBooks();
                                Controls.Append(RenderDataBoundDropDownList(SportBooks, "Id", "Name", string.Empty, ReportParameter.Name));
                            }
                            break;
                        case ReportsHelper.OptionalSportBookParameterUpperCase:
                            // The entry with Id 0 stands for every sportbook and is the first
                            // option.
                            List<SportBook> AllSportBooks = new List<SportBook>()
                            {
                                new SportBook()
                                {
                                    Id = 0,
                                    Name = "Todas las bancas"
                                }
                            };
                            if (User.Data.StoringCenter != null)
                            {

                                // When the user's email differs from the storing center's email,
                                // only that center's sportbooks load. When they match, sportbooks
                                // of every center sharing the email load.
                                if (User.User.Email != User.Data.StoringCenter.Email)
                                {
                                    //Si es Sub Supervisor, solo carga sus bancas
                                    AllSportBooks.AddRange(new DBSportBookService().GetSportBooksByStoringCenter(User.Data.StoringCenter.Id));
                                }
                                else
                                {
                                    //Sino carga las bancas que den cabida a su email(incluso aunque tenga mas de un centro de acopeo)
                                    AllSportBooks.AddRange(new DBSportBookService().GetSportBooksByStoringCenterEmail(User.Data.StoringCenter.Email));
                                }
                            }
                            else
                            {
                                //Tipo supervisor
                                AllSportBooks.AddRange(new DBSportBookService().GetSportBooks());
                            }
                            Controls.Append(RenderDataBoundDropDownList(AllSportBooks, "Id", "Name", string.Empty, ReportParameter.Name));
                            break;
                        case ReportsHelper.LotteryParameterUpperCase:
                            // Required lottery: every lottery is listed, with no "all" entry.
                            LottoService lottoService = new LottoService();
                            IEnumerable<Lottery> LotteryList = lottoService.GetLotteries();
                            Controls.Append(RenderDataBoundDropDownList(LotteryList, "Id", "Name", string.Empty, ReportParameter.Name));
                            break;
                        case ReportsHelper.OptionalLotteryParameterUpperCase:
                            // Id 0 heads the list as the "all lotteries" choice.
                            List<Lottery> AllLotteries = new List<Lottery>()
                            {
                                new Lottery()
                                {
                                    Id = 0,
                                    Name = "Todas las loterias"
                                }
                            };
                            AllLotteries.AddRange(new LottoService().GetLotteries());
                            Controls.Append(RenderDataBoundDropDownList(AllLotteries, "Id", "Name", string.Empty, ReportParameter.Name));
                            break;
                        case ReportsHelper.MachineTypeParameterUpperCase:
                            MachineTypeService machineTypeService = new MachineTypeService();
                            IEnumerable<MachineType> MachineTypeList = machineTypeService.GetMachineTypes();
                            Controls.Append(RenderDataBoundDropDownList(MachineTypeList, "Id", "Name", string.Empty, ReportParameter.Name));
                            break;
                        case ReportsHelper.OptionalStoringCenterParameterUpperCase:
                            // Same rule as the optional sportbook list, with an Id 0 entry for all
                            // centers. A user whose email differs from the center's gets only the
                            // center object already on the user. A matching email loads every
                            // center registered to that email.
                            List<StoringCenter> StoringCenters = new List<StoringCenter>()
                            {
                                new StoringCenter()
                                {
                                    Id = 0,
                                    Name = "Todas los centros de acopio"
                                }
                            };
                            if (User.Data.StoringCenter != null)
                            {
                                if (User.User.Email != User.Data.StoringCenter.Email)
                                {
                                    //Si es Sub Supervisor, solo carga su Centro de Acopio
                                    StoringCenters.Add(User.Data.StoringCenter);
                                }
                                else
                                {
                                    //Si no es Sup Sup, carga todos los que correspondan a su mail
                                    StoringCenters.AddRange(new DBStoringCenterService().GetStoringCentersByEmail(User.User.Email));
                                }
                            }
                            else
                            {
                                //Si no esta asociado a ninguno(sup o sup sup) carga todos
                                StoringCenters.AddRange(new DBStoringCenterService().GetStoringCenters());
                            }
                            Controls.Append(RenderDataBoundDropDownList(StoringCenters, "Id", "Name", string.Empty, ReportParameter.Name));
                            break;
                        case ReportsHelper.OptionalCompanySurplusParameterUpperCase:
                            // Id 0 is shown as "Ninguno" and means no company is chosen.
                            List<Company> Companies = new List<Company>()
                            {
                                new Company()
                                {
                                    Id = 0,
                                    Name = "Ninguno"
                                }
                            };
                            Companies.AddRange(new DBCompanyService().GetCompanies());
                            Controls.Append(RenderDataBoundDropDownList(Companies, "Id", "Name", string.Empty, ReportParameter.Name));
                            break;
                        case ReportsHelper.LotteryBetTypeParameterUpperCase:
                            // Required bet type: every bet type, no "all" entry.
                            List<BetType> LotteryBetTypes = new List<BetType>();
                            LotteryBetTypes.AddRange(new BetTypeService().GetBetTypes());
                            Controls.Append(RenderDataBoundDropDownList(LotteryBetTypes, "Id", "Name", string.Empty, ReportParameter.Name));
                            break;
                        case ReportsHelper.OptionalLotteryBetTypeParameterUpperCase:
                            List<BetType> OptionalLotteryBetTypes = new List<BetType>();
                            // The "all" choice here uses Id -1, not the 0 used by the other
                            // optional lists.
                            OptionalLotteryBetTypes.Add(new BetType
                            {
                                Id = -1,
                                Name = "Todos"
                            });
                            OptionalLotteryBetTypes.AddRange(
                                new BetTypeService().GetBetTypes());
                            Controls.Append(RenderDataBoundDropDownList(OptionalLotteryBetTypes, "Id", "Name", string.Empty,
                                                                        ReportParameter.Name));
                            break;

                        case ReportsHelper.OptionalTicketStatusUpperCase:
                            Dictionary<string, string> BetStatuses = Constants.GetBetStatuses();
                            List<SelectListItem> BetItems = new List<SelectListItem>()
                                                                {
                                                                    new SelectListItem()
                                                                        {
                                                                            Text = (-1).ToString(),
                                                                            Value = "Todos",
                                                                        }
                                                                };
                            BetItems.AddRange(BetStatuses.Select(KeyValuePair => new SelectListItem()
                                                                                  {
                                                                                      Text = KeyValuePair.Key,
                                                                                      Value = KeyValuePair.Value,
                                                                                  }));
                            Controls.Append(RenderDataBoundDropDownList(BetItems, "Text", "Value", string.Empty, ReportParameter.Name));
                            break;

                        case ReportsHelper.CensusByNumberSortingStatusUpperCase:
                            // Built like the ticket statuses: the key becomes the option value and
                            // the dictionary value the shown text. There is no "all" entry.
                            IEnumerable<SelectListItem> SortingItems = Constants.GetCensusByNumberSortings().Select(KeyValuePair => new SelectListItem()
                                                                                                                                        {
                                                                                                                                            Text = KeyValuePair.Key,
                                                                                                                                            Value = KeyValuePair.Value,
                                                                                                                                        });
                            Controls.Append(RenderDataBoundDropDownList(SortingItems,
                                                                        "Text",
                                                                        "Value",
                                                                        string.Empty,
                                                                        ReportParameter.Name));
                            break;
                        default:
                            // An integer parameter whose name matches no constant falls back to a
                            // text box.
                            Controls.Append(RenderTextbox(Helper, ReportParameter.Name));
                            break;
                    }

                }
                else // Sino es un parametro que no tiene data-widget por lo que cargamos un textbox comun
                {
                    Controls.Append(RenderTextbox(Helper, ReportParameter.Name));
                }
                TagBuilder Break = new TagBuilder("br");
                // Rendered self-closing as a line break after each visible parameter.
                Controls.Append(Break.ToString(TagRenderMode.SelfClosing));
            }

            return Controls.ToString();
        }

        /// <summary>
        /// Builds three selects from one base name. For example, "Start" yields Start_Hours,
        /// Start_Minutes and Start_Meridian, which the receiving side combines. None of them gets
        /// the "parameter" class.
        /// </summary>
        public static string TimeSelector(this HtmlHelper Helper, string Name)
        {

            return RenderHours(Helper, Name + "_Hours") + RenderMinutes(Helper, Name + "_Minutes") + RenderMeridian(Helper, Name + "_Meridian");
        }
        /// <summary>
        /// Stands in for a parameter the user may not set. It posts "0", the same Id used by the
        /// "all" entries in most optional lists, and keeps the "parameter" class like the visible
        /// controls.
        /// </summary>
        private static string RenderHiddenField(string Name)
        {
            TagBuilder HiddenInput = new TagBuilder("input");
            HiddenInput.MergeAttribute("type", "Hidden");
            HiddenInput.MergeAttribute("name", Name);
            HiddenInput.MergeAttribute("value", "0");
            HiddenInput.AddCssClass("parameter");

            return HiddenInput.ToString();
        }
        /// <summary>
        /// Options run 01 through 12, zero-padded to two digits, so 7 becomes "07". Nothing is
        /// preselected, so the browser shows 01 first.
        /// </summary>
        private static string RenderHours(this HtmlHelper Helper, string Name)
        {
            TagBuilder Select = new TagBuilder("select");
            Select.MergeAttribute("name", Name);
            StringBuilder Options = new StringBuilder();

            for (int i = 1; i <= 12; i++)
            {
                string HourString = (i < 10) ? "0" + i : i.ToString();
                TagBuilder Option = new TagBuilder("option");
                Option.MergeAttribute("value", HourString);
                Option.InnerHtml = HourString;
                Options.Append(Option);
            }
            Select.InnerHtml = Options.ToString();
            return Select.ToString();
        }
        /// <summary>
        /// Options 00 through 59, formatted with "00" so 5 becomes "05".
        /// </summary>
        private static string RenderMinutes(this HtmlHelper Helper, string Name)
        {
            TagBuilder Select = new TagBuilder("select");
            Select.MergeAttribute("name", Name);
            StringBuilder Options = new StringBuilder();

            for (int i = 0; i < 60; i++)
            {
                TagBuilder Option = new TagBuilder("option");
                Option.MergeAttribute("value", i.ToString("00"));
                Option.InnerHtml = i.ToString("00");
                Options.Append(Option);
            }
            Select.InnerHtml = Options.ToString();
            return Select.ToString();
        }
        /// <summary>
        /// Two fixed options, AM then PM, with neither marked selected.
        /// </summary>
        private static string RenderMeridian(this HtmlHelper Helper, string Name)
        {

            TagBuilder Select = new TagBuilder("select");
            Select.MergeAttribute("name", Name);
            StringBuilder Options = new StringBuilder();
            TagBuilder Option = new TagBuilder("option");
            Option.MergeAttribute("value", "AM");
            Option.InnerHtml = "AM";
            Options.Append(Option);
            Option = new TagBuilder("option");
            Option.MergeAttribute("value", "PM");
            Option.InnerHtml = "PM";
            Options.Append(Option);
            Select.InnerHtml = Options.ToString();
            return Select.ToString();
        }
        /// <summary>
        /// Uses the MVC TextBox helper, which can prefill the value from model state or view data
        /// under the same name. It adds no "parameter" class.
        /// </summary>
        private static string RenderTextbox(this HtmlHelper Helper, string Name)
        {
            return Helper.TextBox(Name).ToString();
        }

        private static string RenderDatePicker(this HtmlHelper Helper, string Name)
        {
            // The default date is formatted with the server's current culture. The two classes
            // mark the box for the date picker and as a parameter.
            return Helper.TextBox(Name, DateTime.Now.ToShortDateString(), new { @class = "datePicker parameter" }).ToString();
        }

        private static string RenderYearPicker(string Name)
        {
            TagBuilder Select = new TagBuilder("select");
            Select.MergeAttribute("name", Name);
            StringBuilder Options = new StringBuilder();

            // If the current year is Y, the options run from Y-5 through Y, six years, with Y
            // preselected.
            int FirstYear = DateTime.Now.Year - 5;
            for (int i = 0; i <= 5; i++)
            {
                int Year = FirstYear + i;
                TagBuilder Option = new TagBuilder("option");
                Option.MergeAttribute("value", Year.ToString());
                Option.InnerHtml = Year.ToString();
                if (DateTime.Now.Year == Year)
                {
                    Option.MergeAttribute("selected", "selected");
                }

                Options.Append(Option);
            }
            Select.InnerHtml = Options.ToString();
            Select.AddCssClass("parameter");
            Select.AddCssClass("year");
            return Select.ToString();
        }

        private static string RenderMonthPicker(string Name, bool CurrentMonthSelected)
        {
            TagBuilder Select = new TagBuilder("select");
            Select.MergeAttribute("name", Name);
            StringBuilder Options = new StringBuilder();

            for (int i = 1; i <= 12; i++)
            {
                // Option values are 1 through 12 while the text is the month name in the current
                // culture, title-cased.
                string MonthName = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(i));
                TagBuilder Option = new TagBuilder("option");
                Option.MergeAttribute("value", i.ToString());
                Option.InnerHtml = MonthName;
                // Only the month caller passes true, which preselects the current month.
                if (CurrentMonthSelected)
                {
                    if (DateTime.Now.Month == i)
                    {
                        Option.MergeAttribute("selected", "selected");
                    }
                }
                Options.Append(Option);
            }
            Select.InnerHtml = Options.ToString();
            Select.AddCssClass("parameter");
            return Select.ToString();
        }

        private static string RenderDataBoundDropDownList(object DataSource, string DataValueProperty, string DataTextProperty, string SelectedValue, string Name)
        {
            return CreateDropDownlist(DataSource, DataValueProperty, DataTextProperty, SelectedValue, Name).ToString();
        }
        /// <summary>
        /// Builds a select from any enumerable by reading the named properties of each item through
        /// DataBinder reflection. A misspelled property name or a null property value throws while
        /// rendering.
        /// </summary>
        private static TagBuilder CreateDropDownlist(object DataSource, string DataValueProperty, string DataTextProperty, string SelectedValue, string Name)
        {
            TagBuilder Select = new TagBuilder("select");
            Select.MergeAttribute("name", Name);
            StringBuilder Options = new StringBuilder();

            // The as-cast yields null for a non-enumerable source, so the check below throws
            // before it is used.
            IEnumerable Records = DataSource as IEnumerable;
            if (!(DataSource is IEnumerable))
            {
                throw new Exception("DataSource must implement IEnumerable Interface.");
            }

            IEnumerator Enumerator = Records.GetEnumerator();
            while (Enumerator.MoveNext())
            {
                string ItemText = System.Web.UI.DataBinder.GetPropertyValue(Enumerator.Current, DataTextProperty).ToString();
                string ItemValue = System.Web.UI.DataBinder.GetPropertyValue(Enumerator.Current, DataValueProperty).ToString();
                TagBuilder Option = new TagBuilder("option");
                // MergeAttribute HTML-encodes the value attribute.
                Option.MergeAttribute("value", ItemValue);
                // Item text goes in HTML-encoded.
                Option.SetInnerText(ItemText);
                // Selection is an ordinal string comparison against the item's ToString() value.
                // Every caller here passes an empty string, so no option is marked selected and
                // the browser shows the first one.
                if (ItemValue == SelectedValue)
                {
                    Option.MergeAttribute("selected", "selected");
                }
                Options.Append(Option);
            }
            Select.InnerHtml = Options.ToString();
            // Marks every generated dropdown with the same class as the other parameter controls.
            Select.AddCssClass("parameter");
            return Select;
        }
    }
}
