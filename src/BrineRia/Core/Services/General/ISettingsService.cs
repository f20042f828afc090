using System;
using BrineRia.Model;

namespace BrineRia.Core.Services.General
{
    /// <summary>
    /// Application-wide settings (one row).
    /// </summary>
    public interface ISettingsService
    {
        Settings GetCurrentSettings();
        Boolean SaveApplicationSettings(Settings SettingsToSave);
    }
}
