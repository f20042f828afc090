/*
 * Lets administrators view and change the application settings. The GET action loads the current
 * settings and maps them into a view model with AutoMapper. The POST action maps the posted model
 * back, saves it only when model validation passes, and shows validation rule failures as model
 * errors.
 */
namespace Gambling.Controllers
{
    using System.Web.Mvc;
    using AutoMapper;
    using Gambling.Handlers;
    using Gambling.Models.ViewModels.General;
    using global::Unity;
    using BrineRia.Core.Services.General;
    using xVal.ServerSide;

    [ElmahHandleError]
    public class SettingsController : Controller
    {
        [Dependency]
        public ISettingsService SettingsService { get; set; }
        
        [Authorize(Roles="Administrador Deportivas,Administrador Loterias")]
        public ActionResult Edit()
        {
            var settings = SettingsService.GetCurrentSettings();
            var settingsViewModel = Mapper.Map<BrineRia.Model.Settings, SettingsViewModel>(settings);
            
            return View(settingsViewModel);
        }

        [Authorize(Roles="Administrador Deportivas,Administrador Loterias")]
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Edit(SettingsViewModel SettingsViewModel)
        {
            // Mapping happens before the validity check, so an invalid post is still mapped but
            // never saved.
            var settings = Mapper.Map<SettingsViewModel, BrineRia.Model.Settings>(SettingsViewModel);

            try
            {
                if (ModelState.IsValid)
                    SettingsService.SaveApplicationSettings(settings);
            }
            catch (RulesException ex)
            {
                // Rule failures are added under the SettingsViewModel prefix, which makes
                // ModelState invalid and so picks the error message below.
                ex.AddModelStateErrors(ModelState, "SettingsViewModel");
            }

            if (ModelState.IsValid)
            {
                ViewData["StatusMessage"] = "Los cambios fueron guardados.";
                // Both outcomes redisplay the submitted view model rather than reloading saved
                // settings.
                return View(SettingsViewModel);
            }
            
            ViewData["StatusMessage"] = "Error al guardar los cambios.";
            return View(SettingsViewModel);
        }
    }
}
